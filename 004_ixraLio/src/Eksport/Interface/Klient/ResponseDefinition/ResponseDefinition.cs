/*
 * Classes for XmlSerializer that describe the customer XML reply. The root koperta element holds a
 * webserwis string and a Klienci list of Klient elements, and each Klient carries scalar fields,
 * an Adresy list of Adres elements and one Pracownik element. Each property is a plain get/set
 * over a private backing field, so these classes only hold data and do no checking.
 * Webserwis.ParsujKlientow deserializes a reply into koperta, and Pobierz maps each kopertaKlient
 * into its Klient model. Apart from the array items, element names are the property names as
 * written, since no attribute renames them.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Klient.ResponseDefinition
{    
    /// <summary>
    /// AnonymousType keeps this type from appearing as a named schema type. XmlRoot with an empty
    /// namespace means the document's root must be koperta with no namespace, or Deserialize throws
    /// InvalidOperationException.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class koperta {
        
        private string webserwisField;
        
        private kopertaKlient[] klienciField;
        
        public string webserwis {
            get {
                return this.webserwisField;
            }
            set {
                this.webserwisField = value;
            }
        }
        
        /// <summary>
        /// The Klienci wrapper element holds repeated Klient children, and each becomes one
        /// kopertaKlient in document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Klient", IsNullable=false)]
        public kopertaKlient[] Klienci {
            get {
                return this.klienciField;
            }
            set {
                this.klienciField = value;
            }
        }
    }

    /// <summary>
    /// Every scalar member maps to a child element named exactly like its property.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]    
    public class kopertaKlient {
        
        /// <summary>
        /// The element text must parse as an int. Otherwise Deserialize throws, and Pobierz records
        /// the exception text in ErrMsg.
        /// </summary>
        private int idField;
        
        /// <summary>
        /// A byte, so the text must be a number from 0 to 255. Pobierz turns 1 into true and any
        /// other value, such as 0 or 2, into false.
        /// </summary>
        private byte czyFirmaField;
        
        private string firmaField;
        
        private string telefonField;
        
        private string imieField;
        
        private string mailField;
        
        private string nazwiskoField;
        
        private string nIPField;
        
        private string pESELField;
        
        private string rEGONField;
        
        private string symbolField;
        
        private kopertaKlientAdres[] adresyField;
        
        private kopertaKlientPracownik pracownikField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public byte CzyFirma {
            get {
                return this.czyFirmaField;
            }
            set {
                this.czyFirmaField = value;
            }
        }
        
        /// <summary>
        /// As with the other string members, a missing element leaves null and an empty element
        /// gives an empty string.
        /// </summary>
        public string Firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
             
        
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        public string Imie {
            get {
                return this.imieField;
            }
            set {
                this.imieField = value;
            }
        }
        
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        public string Nazwisko {
            get {
                return this.nazwiskoField;
            }
            set {
                this.nazwiskoField = value;
            }
        }
        
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
        
        public string PESEL {
            get {
                return this.pESELField;
            }
            set {
                this.pESELField = value;
            }
        }
        
        /// <summary>
        /// When the reply has no Pracownik element this stays null, and Pobierz then fills in
        /// default employee values.
        /// </summary>
        public kopertaKlientPracownik Pracownik {
            get {
                return this.pracownikField;
            }
            set {
                this.pracownikField = value;
            }
        }
        
        public string REGON {
            get {
                return this.rEGONField;
            }
            set {
                this.rEGONField = value;
            }
        }
        
        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        /// <summary>
        /// Address items are Adres elements inside an Adresy wrapper. Pobierz enumerates this array
        /// twice per client: once to look for a Typ 1 address and once to copy every address.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Adres", IsNullable=false)]
        public kopertaKlientAdres[] Adresy {
            get {
                return this.adresyField;
            }
            set {
                this.adresyField = value;
            }
        }
    }
   
    /// <summary>
    /// Follows the same pattern as kopertaKlient: one child element per property, with Id and Typ
    /// numeric and the rest strings.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]    
    public class kopertaKlientAdres {
        
        private int idField;
        
        private string kodPocztowyField;
        
        private string krajField;
        
        private string miastoField;
        
        private string nazwaField;
        
        private string nIPField;
        
        private string nrDomuField;
        
        private string nrLokaluField;
        
        private string pelnaNazwaField;
        
        private string symbolField;
        
        private string telefonField;
        
        private byte typField;
        
        private string ulicaField;
        
        /// <summary>
        /// Pobierz copies this Id unchanged into each Adres.
        /// </summary>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string KodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
            }
        }
        
        public string Kraj {
            get {
                return this.krajField;
            }
            set {
                this.krajField = value;
            }
        }
        
        public string Miasto {
            get {
                return this.miastoField;
            }
            set {
                this.miastoField = value;
            }
        }
        
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
        
        public string NrDomu {
            get {
                return this.nrDomuField;
            }
            set {
                this.nrDomuField = value;
            }
        }
        
        public string NrLokalu {
            get {
                return this.nrLokaluField;
            }
            set {
                this.nrLokaluField = value;
            }
        }
        
        public string PelnaNazwa {
            get {
                return this.pelnaNazwaField;
            }
            set {
                this.pelnaNazwaField = value;
            }
        }
        
        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
       
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        /// <summary>
        /// A byte that Pobierz casts straight to TypAdresu, so a number with no matching enum
        /// member still passes through unchanged. Typ 1 is what sets CzyAdresDostawy on the client
        /// in Pobierz.
        /// </summary>
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }
    }
    
    /// <summary>
    /// Pobierz replaces an empty Imie with "Domyślny" and an empty Mail with the client's own Mail.
    /// An empty Nazwisko or Telefon becomes an empty string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]    
    public class kopertaKlientPracownik {
        
        private string imieField;
        
        private string mailField;
        
        private string nazwiskoField;
        
        private string telefonField;
        
        public string Imie {
            get {
                return this.imieField;
            }
            set {
                this.imieField = value;
            }
        }
        
        public string Mail {
            get {
                return this.mailField;
            }
            set {
                this.mailField = value;
            }
        }
        
        public string Nazwisko {
            get {
                return this.nazwiskoField;
            }
            set {
                this.nazwiskoField = value;
            }
        }
        
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
    }
}
