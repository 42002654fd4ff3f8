/*
 * Holds one product entry of the Unimet DuzyXML file. PrzetworzDuzyXML in UnimetConnector
 * deserializes that file into DuzyXML.items and returns its item entries as a list of these
 * objects. XmlSerializer fills each public property from the child element of the same name, and
 * each property is backed by one private field. Every value except PICTURES stays a string exactly
 * as written in the XML, so prices, quantities, flags and dates are neither parsed nor checked
 * here. The nested PICTURES element becomes an itemsItemPICTURES object. The properties only store
 * and return their fields, so instances enforce no rules of their own.
 */
namespace ixraLio.objekty.online.Unimet.DuzyXML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable lets the runtime serializers handle the class, and DesignerCategory("code")
    /// keeps design tools from opening it in a visual designer. AnonymousType=true means the class
    /// has no XML type name of its own, so its element name comes from the member that holds it,
    /// here the item entries of DuzyXML.items.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class itemsItem {
        
        /// <summary>
        /// XmlSerializer never touches these private fields directly. It reads and writes only the
        /// public properties, so a field without a matching public read/write property would be
        /// skipped on load.
        /// </summary>
        private string iNDEKSField;
        
        private string mAIN_PICTUREField;
        
        /// <summary>
        /// The only field that is not a string. It holds the parsed PICTURES child element and
        /// stays null when an item has no such element.
        /// </summary>
        private itemsItemPICTURES pICTURESField;
        
        private string iD_KARTOTEKIField;
        
        private string nAZWAField;
        
        private string kATEGORIEField;
        
        private string eANField;
        
        private string pRODUCENTField;
        
        private string nA_MAGAZYNIEField;
        
        private string sTAN_NA_MAGAZYNIEField;
        
        private string nA_ZAMField;
        
        private string nA_PROMOCJIField;
        
        private string zAMIENNIKIField;
        
        private string cENA_KATALOGOWAField;
        
        private string cENA_KLIENTField;
        
        private string wALUTAField;
        
        private string vATField;
        
        private string vAT_ODWRField;
        
        private string rABAT_KLIENTAField;
        
        private string wAGAField;
        
        private string oPAKOWANIEField;
        
        private string jEDNOSTKA_MIARYField;
        
        private string oPISField;
        
        private string sYMBOL_KATEGORIIField;
        
        private string dODANOField;
        
        private string zAKTUALIZOWANOField;
        
        private string mIN_ZAMField;
        
        private string cENA_KATALOGOWA_MINField;
        
        private string jEDNOSTKA_MIARY_MINField;
        
        private string tYP_KURIERAField;
        
        private string kURIERZY_NAZWAField;
        
        private string kURIERZY_IDField;
        
        private string iD_KATField;
        
        private string mAIN_PICTURE_REPLACEField;
        
        private string pICTURES_REPLACEField;
        
        private string pOZWOL_ZAMOWIC_BEZ_STANUField;
        
        private string kROTKI_OPISField;
        
        private string cENA_KLIENT1Field;
        
        private string cENA_KLIENTA_MINField;
        
        private string kOD_PRODUCENTAField;
        
        private string aCTIVEField;
        
        private string cENA_ZA_JMField;
        
        private string cENA_JMField;
        
        private string sTAN_NA_MAGAZYNIE_MINField;
        
        /// <summary>
        /// Element names are matched case-sensitively against the property name, so the XML must
        /// spell INDEKS exactly. An absent element leaves the property null, while an empty element
        /// such as &lt;INDEKS/&gt; gives an empty string.
        /// </summary>
        public string INDEKS {
            get {
                return this.iNDEKSField;
            }
            set {
                this.iNDEKSField = value;
            }
        }
        
        /// <summary>
        /// MAIN_PICTURE and the PICTURES element are separate members, and nothing in this class
        /// keeps them consistent with each other.
        /// </summary>
        public string MAIN_PICTURE {
            get {
                return this.mAIN_PICTUREField;
            }
            set {
                this.mAIN_PICTUREField = value;
            }
        }
        
        public itemsItemPICTURES PICTURES {
            get {
                return this.pICTURESField;
            }
            set {
                this.pICTURESField = value;
            }
        }
        
        /// <summary>
        /// The getter returns the instance the deserializer stored, so changes made through it
        /// alter this item itself.
        /// </summary>
        public string ID_KARTOTEKI {
            get {
                return this.iD_KARTOTEKIField;
            }
            set {
                this.iD_KARTOTEKIField = value;
            }
        }
        
        public string NAZWA {
            get {
                return this.nAZWAField;
            }
            set {
                this.nAZWAField = value;
            }
        }
        
        public string KATEGORIE {
            get {
                return this.kATEGORIEField;
            }
            set {
                this.kATEGORIEField = value;
            }
        }
        
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        public string PRODUCENT {
            get {
                return this.pRODUCENTField;
            }
            set {
                this.pRODUCENTField = value;
            }
        }
        
        public string NA_MAGAZYNIE {
            get {
                return this.nA_MAGAZYNIEField;
            }
            set {
                this.nA_MAGAZYNIEField = value;
            }
        }
        
        /// <summary>
        /// STAN_NA_MAGAZYNIE and STAN_NA_MAGAZYNIE_MIN are separate elements. The MalyXML itemsItem
        /// also carries STAN_NA_MAGAZYNIE_MIN, so that element name can be read from either file.
        /// </summary>
        public string STAN_NA_MAGAZYNIE {
            get {
                return this.sTAN_NA_MAGAZYNIEField;
            }
            set {
                this.sTAN_NA_MAGAZYNIEField = value;
            }
        }
        
        public string NA_ZAM {
            get {
                return this.nA_ZAMField;
            }
            set {
                this.nA_ZAMField = value;
            }
        }
        
        public string NA_PROMOCJI {
            get {
                return this.nA_PROMOCJIField;
            }
            set {
                this.nA_PROMOCJIField = value;
            }
        }
        
        public string ZAMIENNIKI {
            get {
                return this.zAMIENNIKIField;
            }
            set {
                this.zAMIENNIKIField = value;
            }
        }
        
        /// <summary>
        /// Prices are kept as text, so a value such as 12,50 with a decimal comma loads without
        /// error here. Converting it to a number, and choosing the culture for that, is left to
        /// whoever reads the property.
        /// </summary>
        public string CENA_KATALOGOWA {
            get {
                return this.cENA_KATALOGOWAField;
            }
            set {
                this.cENA_KATALOGOWAField = value;
            }
        }
        
        public string CENA_KLIENT {
            get {
                return this.cENA_KLIENTField;
            }
            set {
                this.cENA_KLIENTField = value;
            }
        }
        
        public string WALUTA {
            get {
                return this.wALUTAField;
            }
            set {
                this.wALUTAField = value;
            }
        }
        
        /// <summary>
        /// VAT and VAT_ODWR are likewise raw strings, and no rate range or format is enforced on
        /// load.
        /// </summary>
        public string VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
        
        public string VAT_ODWR {
            get {
                return this.vAT_ODWRField;
            }
            set {
                this.vAT_ODWRField = value;
            }
        }
        
        public string RABAT_KLIENTA {
            get {
                return this.rABAT_KLIENTAField;
            }
            set {
                this.rABAT_KLIENTAField = value;
            }
        }
        
        public string WAGA {
            get {
                return this.wAGAField;
            }
            set {
                this.wAGAField = value;
            }
        }
        
        public string OPAKOWANIE {
            get {
                return this.oPAKOWANIEField;
            }
            set {
                this.oPAKOWANIEField = value;
            }
        }
        
        public string JEDNOSTKA_MIARY {
            get {
                return this.jEDNOSTKA_MIARYField;
            }
            set {
                this.jEDNOSTKA_MIARYField = value;
            }
        }
        
        public string OPIS {
            get {
                return this.oPISField;
            }
            set {
                this.oPISField = value;
            }
        }
        
        public string SYMBOL_KATEGORII {
            get {
                return this.sYMBOL_KATEGORIIField;
            }
            set {
                this.sYMBOL_KATEGORIIField = value;
            }
        }
        
        /// <summary>
        /// DODANO and ZAKTUALIZOWANO are plain strings rather than DateTime, so any date layout in
        /// the file is accepted and kept verbatim. A malformed value only surfaces when a caller
        /// parses it.
        /// </summary>
        public string DODANO {
            get {
                return this.dODANOField;
            }
            set {
                this.dODANOField = value;
            }
        }
        
        public string ZAKTUALIZOWANO {
            get {
                return this.zAKTUALIZOWANOField;
            }
            set {
                this.zAKTUALIZOWANOField = value;
            }
        }
        
        /// <summary>
        /// MIN_ZAM also exists on the MalyXML itemsItem, so this quantity arrives from either file
        /// as the same kind of raw string.
        /// </summary>
        public string MIN_ZAM {
            get {
                return this.mIN_ZAMField;
            }
            set {
                this.mIN_ZAMField = value;
            }
        }
        
        public string CENA_KATALOGOWA_MIN {
            get {
                return this.cENA_KATALOGOWA_MINField;
            }
            set {
                this.cENA_KATALOGOWA_MINField = value;
            }
        }
        
        public string JEDNOSTKA_MIARY_MIN {
            get {
                return this.jEDNOSTKA_MIARY_MINField;
            }
            set {
                this.jEDNOSTKA_MIARY_MINField = value;
            }
        }
        
        public string TYP_KURIERA {
            get {
                return this.tYP_KURIERAField;
            }
            set {
                this.tYP_KURIERAField = value;
            }
        }
        
        public string KURIERZY_NAZWA {
            get {
                return this.kURIERZY_NAZWAField;
            }
            set {
                this.kURIERZY_NAZWAField = value;
            }
        }
        
        public string KURIERZY_ID {
            get {
                return this.kURIERZY_IDField;
            }
            set {
                this.kURIERZY_IDField = value;
            }
        }
        
        /// <summary>
        /// ID_KAT is a separate element from KATEGORIE and SYMBOL_KATEGORII. Each is stored
        /// independently and none is derived from another.
        /// </summary>
        public string ID_KAT {
            get {
                return this.iD_KATField;
            }
            set {
                this.iD_KATField = value;
            }
        }
        
        public string MAIN_PICTURE_REPLACE {
            get {
                return this.mAIN_PICTURE_REPLACEField;
            }
            set {
                this.mAIN_PICTURE_REPLACEField = value;
            }
        }
        
        public string PICTURES_REPLACE {
            get {
                return this.pICTURES_REPLACEField;
            }
            set {
                this.pICTURES_REPLACEField = value;
            }
        }
        
        /// <summary>
        /// Flags such as this one and ACTIVE are strings, not bool. Whatever token the file uses is
        /// kept as written, and the caller decides what counts as set.
        /// </summary>
        public string POZWOL_ZAMOWIC_BEZ_STANU {
            get {
                return this.pOZWOL_ZAMOWIC_BEZ_STANUField;
            }
            set {
                this.pOZWOL_ZAMOWIC_BEZ_STANUField = value;
            }
        }
        
        public string KROTKI_OPIS {
            get {
                return this.kROTKI_OPISField;
            }
            set {
                this.kROTKI_OPISField = value;
            }
        }
        
        /// <summary>
        /// CENA_KLIENT1 is a distinct element from CENA_KLIENT. The trailing digit is part of the
        /// XML name and must match it exactly.
        /// </summary>
        public string CENA_KLIENT1 {
            get {
                return this.cENA_KLIENT1Field;
            }
            set {
                this.cENA_KLIENT1Field = value;
            }
        }
        
        public string CENA_KLIENTA_MIN {
            get {
                return this.cENA_KLIENTA_MINField;
            }
            set {
                this.cENA_KLIENTA_MINField = value;
            }
        }
        
        public string KOD_PRODUCENTA {
            get {
                return this.kOD_PRODUCENTAField;
            }
            set {
                this.kOD_PRODUCENTAField = value;
            }
        }
        
        public string ACTIVE {
            get {
                return this.aCTIVEField;
            }
            set {
                this.aCTIVEField = value;
            }
        }
        
        public string CENA_ZA_JM {
            get {
                return this.cENA_ZA_JMField;
            }
            set {
                this.cENA_ZA_JMField = value;
            }
        }
        
        public string CENA_JM {
            get {
                return this.cENA_JMField;
            }
            set {
                this.cENA_JMField = value;
            }
        }
        
        /// <summary>
        /// This is the last mapped element. When serializing, XmlSerializer writes elements in
        /// declaration order, so moving properties changes the output order.
        /// </summary>
        public string STAN_NA_MAGAZYNIE_MIN {
            get {
                return this.sTAN_NA_MAGAZYNIE_MINField;
            }
            set {
                this.sTAN_NA_MAGAZYNIE_MINField = value;
            }
        }
    }
}
