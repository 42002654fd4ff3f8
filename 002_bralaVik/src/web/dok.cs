/*
 * Carries one order between a shop and the ERP as a plain data object. XmlSerializer writes it
 * with "dok_" element names, while Newtonsoft.Json writes it with the C# property names. The text
 * properties of dok start as empty strings and its lists as empty lists, and amounts and dates
 * that may be unknown are nullable. The three single addresses, the nested lists and Action have
 * no XML attributes, so they keep their property names. CalculateMD5Hash and Clone both work on
 * the JSON form, so they see CustomFields, which the XML skips. TranslateToEnglish rewrites names
 * and addresses in place through Transliteration.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace bralaVik.web
{
    /// <summary>
    /// An order as the program carries it from a shop to the ERP: header, buyer (F_ fields),
    /// delivery and payment, addresses, lines and what the automatic actions did to it. Element
    /// names prefixed "dok_".
    /// </summary>
    [Serializable]
    public class dok
    {
        /// <summary>
        /// Id of the order in the shop.
        /// </summary>
        [XmlElement("dok_Id")]
        public long Id { get; set; }

        [XmlElement("dok_Numer")]
        public string Numer { get; set; } = string.Empty;

        [XmlElement("dok_Prefix")]
        public string Prefix { get; set; } = string.Empty;

        [XmlElement("dok_Suffix")]
        public string Suffix { get; set; } = string.Empty;

        [XmlElement("dok_NumerReplace")]
        public string NumerReplace { get; set; } = string.Empty;

        [XmlElement("dok_ReplaceNumer")]
        public bool ReplaceNumer { get; set; }

        [XmlElement("dok_NumerZewnetrzny")]
        public string NumerZewnetrzny { get; set; } = string.Empty;

        [XmlElement("dok_NumerFaktury")]
        public string NumerFaktury { get; set; } = string.Empty;

        [XmlElement("dok_NumerTransakcji")]
        public string NumerTransakcji { get; set; } = string.Empty;

        [XmlElement("dok_KluczObcy")]
        public string KluczObcy { get; set; } = string.Empty;

        [XmlElement("dok_GUID")]
        public string GUID { get; set; } = string.Empty;

        [XmlElement("dok_Referencja")]
        public string Referencja { get; set; } = string.Empty;

        [XmlElement("dok_Licznik")]
        public string Licznik { get; set; } = string.Empty;

        [XmlElement("dok_Typ")]
        public string Typ { get; set; } = string.Empty;

        /// <summary>
        /// A number with its name kept apart in StatusName. Nothing here keeps the two in step.
        /// </summary>
        [XmlElement("dok_Status")]
        public int Status { get; set; }

        [XmlElement("dok_StatusName")]
        public string StatusName { get; set; } = string.Empty;

        [XmlElement("dok_StatusERP")]
        public string StatusERP { get; set; } = string.Empty;

        [XmlElement("dok_StatusERP2")]
        public string StatusERP2 { get; set; } = string.Empty;

        [XmlElement("dok_Widok")]
        public int Widok { get; set; }

        [XmlElement("dok_Realizacja")]
        public int Realizacja { get; set; }

        /// <summary>
        /// Header dates are held as text, so no format is checked here. The delivery and shipping
        /// windows further down are DateTime? instead.
        /// </summary>
        [XmlElement("dok_Data")]
        public string Data { get; set; } = string.Empty;

        [XmlElement("dok_DataRz")]
        public string DataRz { get; set; } = string.Empty;

        [XmlElement("dok_DataTransakcji")]
        public string DataTransakcji { get; set; } = string.Empty;

        [XmlElement("dok_DataRealizacji")]
        public string DataRealizacji { get; set; } = string.Empty;

        [XmlElement("dok_Klient")]
        public long Klient { get; set; }

        [XmlElement("dok_User")]
        public long User { get; set; }

        /// <summary>
        /// Starts as a new usr, so a freshly made order has a non-null user object.
        /// </summary>
        [XmlElement("dok_Uzytkownik")]
        public usr Uzytkownik { get; set; } = new usr();

        [XmlElement("dok_Host")]
        public string Host { get; set; } = string.Empty;

        [XmlElement("dok_Zasob")]
        public string Zasob { get; set; } = string.Empty;

        [XmlElement("dok_ZrodloDokumentu")]
        public string ZrodloDokumentu { get; set; } = string.Empty;

        [XmlElement("dok_ZrodloDokumentuId")]
        public string ZrodloDokumentuId { get; set; } = string.Empty;

        [XmlElement("dok_PlatformaZrodlaId")]
        public string PlatformaZrodlaId { get; set; } = string.Empty;

        [XmlElement("dok_SourceID")]
        public string SourceID { get; set; } = string.Empty;

        [XmlElement("dok_MarketId")]
        public int MarketId { get; set; }

        [XmlElement("dok_MarketPlace")]
        public int MarketPlace { get; set; }

        [XmlElement("dok_ChannelId")]
        public string ChannelId { get; set; } = string.Empty;

        [XmlElement("dok_IdKontaSprzedajacego")]
        public long IdKontaSprzedajacego { get; set; }

        [XmlElement("dok_SellerId")]
        public long SellerId { get; set; }

        [XmlElement("dok_SellerInfo")]
        public string SellerInfo { get; set; } = string.Empty;

        [XmlElement("dok_Allegro_nick")]
        public string Allegro_nick { get; set; } = string.Empty;

        [XmlElement("dok_Ebay_nick")]
        public string Ebay_nick { get; set; } = string.Empty;

        [XmlElement("dok_Ebay_kraj")]
        public string Ebay_kraj { get; set; } = string.Empty;

        /// <summary>
        /// A long, so it is 0 when the auction number is not given.
        /// </summary>
        [XmlElement("dok_Nr_aukcji")]
        public long Nr_aukcji { get; set; }

        /// <summary>
        /// The F_ fields describe the buyer as flat header values beside the address objects. Of
        /// these, only F_Nazwa is transliterated by TranslateToEnglish.
        /// </summary>
        [XmlElement("dok_F_Id")]
        public long F_Id { get; set; }

        [XmlElement("dok_F_Nazwa")]
        public string F_Nazwa { get; set; } = string.Empty;

        [XmlElement("dok_F_NIP")]
        public string F_NIP { get; set; } = string.Empty;

        [XmlElement("dok_F_REGON")]
        public string F_REGON { get; set; } = string.Empty;

        [XmlElement("dok_F_Mail")]
        public string F_Mail { get; set; } = string.Empty;

        [XmlElement("dok_F_Telefon")]
        public string F_Telefon { get; set; } = string.Empty;

        [XmlElement("dok_F_Telefon2")]
        public string F_Telefon2 { get; set; } = string.Empty;

        [XmlElement("dok_F_Faks")]
        public string F_Faks { get; set; } = string.Empty;

        [XmlElement("dok_F_Symbol")]
        public string F_Symbol { get; set; } = string.Empty;

        [XmlElement("dok_F_Subiekt")]
        public string F_Subiekt { get; set; } = string.Empty;

        [XmlElement("dok_F_KluczObcy")]
        public string F_KluczObcy { get; set; } = string.Empty;

        [XmlElement("dok_F_Zrodlo")]
        public string F_Zrodlo { get; set; } = string.Empty;

        [XmlElement("dok_F_Dodanie")]
        public string F_Dodanie { get; set; } = string.Empty;

        [XmlElement("dok_F_Modyfikacja")]
        public string F_Modyfikacja { get; set; } = string.Empty;

        [XmlElement("dok_Bank")]
        public string Bank { get; set; } = string.Empty;

        [XmlElement("dok_Konto")]
        public string Konto { get; set; } = string.Empty;

        [XmlElement("dok_KGO")]
        public string KGO { get; set; } = string.Empty;

        [XmlElement("dok_KodKreskowy")]
        public string KodKreskowy { get; set; } = string.Empty;

        /// <summary>
        /// From here the C# names carry a Dok_ prefix while the elements keep plain dok_ names. For
        /// example, JSON shows Dok_Dokument where XML shows dok_Dokument.
        /// </summary>
        [XmlElement("dok_Dokument")]
        public string Dok_Dokument { get; set; } = string.Empty;

        [XmlElement("dok_Magazyn")]
        public string Dok_Magazyn { get; set; } = string.Empty;

        [XmlElement("dok_CenyPoziom")]
        public string Dok_CenyPoziom { get; set; } = string.Empty;

        [XmlElement("dok_Dieta")]
        public string Dok_Dieta { get; set; } = string.Empty;

        [XmlElement("dok_Kraj")]
        public string Dok_Kraj { get; set; } = string.Empty;

        [XmlElement("dok_NIPUE")]
        public string Dok_NIPUE { get; set; } = string.Empty;

        [XmlElement("dok_PrefixNIP")]
        public string Dok_PrefixNIP { get; set; } = string.Empty;

        [XmlElement("dok_Dostawa")]
        public string Dok_Dostawa { get; set; } = string.Empty;

        [XmlElement("dok_DostawaId")]
        public int Dok_DostawaId { get; set; }

        [XmlElement("dok_DostawaTekst")]
        public string Dok_DostawaTekst { get; set; } = string.Empty;

        [XmlElement("dok_Paczkomat")]
        public string Dok_Paczkomat { get; set; } = string.Empty;

        [XmlElement("dok_PunktOdbioru")]
        public string Dok_PunktOdbioru { get; set; } = string.Empty;

        /// <summary>
        /// Unlike its neighbours, this property has no Dok_ prefix in C#, but its element follows
        /// the same dok_ pattern.
        /// </summary>
        [XmlElement("dok_PunktOdbioruNazwa")]
        public string PunktOdbioruNazwa { get; set; } = string.Empty;

        [XmlElement("dok_AllegroOneBox")]
        public string Dok_AllegroOneBox { get; set; } = string.Empty;

        [XmlElement("dok_AllegroOnePunkt")]
        public string Dok_AllegroOnePunkt { get; set; } = string.Empty;

        [XmlElement("dok_NumerPrzesylki")]
        public string Dok_NumerPrzesylki { get; set; } = string.Empty;

        [XmlElement("dok_IloscPaczek")]
        public int Dok_IloscPaczek { get; set; }

        /// <summary>
        /// Cash-on-delivery amount.
        /// </summary>
        [XmlElement("dok_KwotaPobrania")]
        public decimal? Dok_KwotaPobrania { get; set; }

        /// <summary>
        /// Amount paid.
        /// </summary>
        [XmlElement("dok_Zaplacono")]
        public decimal? Dok_Zaplacono { get; set; }

        /// <summary>
        /// Held as text, apart from the nullable amount Dok_KwotaPobrania. Nothing here derives one
        /// from the other.
        /// </summary>
        [XmlElement("dok_CzyDostawaPobranie")]
        public string CzyDostawaPobranie { get; set; } = string.Empty;

        /// <summary>
        /// Null means no shipping cost was given, which stays distinct from a cost of 0.
        /// </summary>
        [XmlElement("dok_KosztyDostawy")]
        public decimal? KosztyDostawy { get; set; }

        /// <summary>
        /// Nullable, so an order without a window carries no value instead of DateTime.MinValue.
        /// </summary>
        [XmlElement("dok_DeliveryDateFrom")]
        public DateTime? DeliveryDateFrom { get; set; }

        [XmlElement("dok_DeliveryDateTo")]
        public DateTime? DeliveryDateTo { get; set; }

        [XmlElement("dok_ShipDateFrom")]
        public DateTime? ShipDateFrom { get; set; }

        [XmlElement("dok_ShipDateTo")]
        public DateTime? ShipDateTo { get; set; }

        [XmlElement("dok_ShippingDateDelayed")]
        public DateTime? ShippingDateDelayed { get; set; }

        [XmlElement("dok_CompanyOpenHours")]
        public string CompanyOpenHours { get; set; } = string.Empty;

        [XmlElement("dok_Platnosc")]
        public int Platnosc { get; set; }

        [XmlElement("dok_PlatnoscTekst")]
        public string PlatnoscTekst { get; set; } = string.Empty;

        [XmlElement("dok_PlatnoscDni")]
        public int PlatnoscDni { get; set; }

        [XmlElement("dok_PlatnoscStatus")]
        public string PlatnoscStatus { get; set; } = string.Empty;

        [XmlElement("dok_PlatnoscTransakcja")]
        public string PlatnoscTransakcja { get; set; } = string.Empty;

        [XmlElement("dok_PayGiftCard")]
        public decimal? PayGiftCard { get; set; }

        [XmlElement("dok_PayGiftCardNumber")]
        public string PayGiftCardNumber { get; set; } = string.Empty;

        [XmlElement("dok_DiscountCode")]
        public string DiscountCode { get; set; } = string.Empty;

        [XmlElement("dok_Vouchers")]
        public string Vouchers { get; set; } = string.Empty;

        [XmlElement("dok_Waluta")]
        public string Waluta { get; set; } = string.Empty;

        /// <summary>
        /// An unset exchange rate is 0, not 1.
        /// </summary>
        [XmlElement("dok_Kurs")]
        public decimal Kurs { get; set; }

        /// <summary>
        /// Gross total of the order.
        /// </summary>
        [XmlElement("dok_Suma")]
        public decimal Suma { get; set; }

        /// <summary>
        /// The net and VAT totals are strings, while Suma, WartoscBrutto and WartoscPoRabacieBrutto
        /// are decimals. Nothing here computes one from another.
        /// </summary>
        [XmlElement("dok_SumaNetto")]
        public string SumaNetto { get; set; } = string.Empty;

        [XmlElement("dok_SumaVat")]
        public string SumaVat { get; set; } = string.Empty;

        [XmlElement("dok_WartoscBrutto")]
        public decimal WartoscBrutto { get; set; }

        [XmlElement("dok_WartoscPoRabacieBrutto")]
        public decimal WartoscPoRabacieBrutto { get; set; }

        /// <summary>
        /// Converted with F_Nazwa by TranslateToEnglish. UwagaHandlowiec, UwagaShipping and
        /// UwagaStatus are left as they are.
        /// </summary>
        [XmlElement("dok_Uwaga")]
        public string Uwaga { get; set; } = string.Empty;

        [XmlElement("dok_UwagaHandlowiec")]
        public string UwagaHandlowiec { get; set; } = string.Empty;

        [XmlElement("dok_UwagaShipping")]
        public string UwagaShipping { get; set; } = string.Empty;

        [XmlElement("dok_UwagaStatus")]
        public string UwagaStatus { get; set; } = string.Empty;

        [XmlElement("dok_PoleDodatkowe1")]
        public string PoleDodatkowe1 { get; set; } = string.Empty;

        [XmlElement("dok_PoleDodatkowe2")]
        public string PoleDodatkowe2 { get; set; } = string.Empty;

        [XmlElement("dok_FieldFromName")]
        public string FieldFromName { get; set; } = string.Empty;

        [XmlElement("dok_VIESIdentifier")]
        public string VIESIdentifier { get; set; } = string.Empty;

        [XmlElement("dok_VATVIES")]
        public string VATVIES { get; set; } = string.Empty;

        /// <summary>
        /// Three-valued: null when no result is held, apart from true and false.
        /// </summary>
        [XmlElement("dok_VerifiedVIES")]
        public bool? VerifiedVIES { get; set; }

        [XmlElement("dok_VIESDeliverytoPoland")]
        public bool? VIESDeliverytoPoland { get; set; }

        [XmlElement("dok_ExternalVIESVerification")]
        public string ExternalVIESVerification { get; set; } = string.Empty;

        [XmlElement("dok_IsAutomatAction")]
        public bool IsAutomatAction { get; set; }

        [XmlElement("dok_IsCompanySymbolForced")]
        public bool IsCompanySymbolForced { get; set; }

        [XmlElement("dok_IsSendOrderFile")]
        public bool IsSendOrderFile { get; set; }

        [XmlElement("dok_Merged")]
        public bool Merged { get; set; }

        [XmlElement("dok_Module2Sklep")]
        public bool Module2Sklep { get; set; }

        [XmlElement("dok_ServiceTension")]
        public bool ServiceTension { get; set; }

        [XmlElement("dok_FlagaWejscie")]
        public int FlagaWejscie { get; set; }

        [XmlElement("dok_FlagaPriorytet")]
        public int FlagaPriorytet { get; set; }

        [XmlElement("dok_NazwaOdbiorcySklep")]
        public string NazwaOdbiorcySklep { get; set; } = string.Empty;

        /// <summary>
        /// Connection string of the ERP database the order goes to when it is split to a linked server.
        /// </summary>
        [XmlElement("dok_ConnString")]
        public string ConnString { get; set; } = string.Empty;

        /// <summary>
        /// DBHost, DBName, DBUser and DBPwd are ordinary properties. They appear in the XML, in the
        /// JSON that CalculateMD5Hash hashes, and in every Clone.
        /// </summary>
        [XmlElement("dok_DBHost")]
        public string DBHost { get; set; } = string.Empty;

        [XmlElement("dok_DBName")]
        public string DBName { get; set; } = string.Empty;

        [XmlElement("dok_DBUser")]
        public string DBUser { get; set; } = string.Empty;

        [XmlElement("dok_DBPwd")]
        public string DBPwd { get; set; } = string.Empty;

        /// <summary>
        /// Written as an adresy element with one adres per entry. It must not be null when
        /// TranslateToEnglish runs, because that method calls Concat on it.
        /// </summary>
        [XmlArray("adresy")]
        [XmlArrayItem("adres", typeof(adres))]
        public List<adres> Adresy { get; set; } = new List<adres>();

        /// <summary>
        /// Written as a linie element with one linia per line.
        /// </summary>
        [XmlArray("linie")]
        [XmlArrayItem("linia", typeof(dok_line))]
        public List<dok_line> Linie { get; set; } = new List<dok_line>();

        /// <summary>
        /// The buyer, recipient and payer are held apart from Adresy and start as null. Having no
        /// attributes, they use their property names as XML elements.
        /// </summary>
        public adres Nabywca { get; set; }
        /// <summary>
        /// If one adres object sits both here and in Adresy, TranslateToEnglish converts it twice.
        /// The second pass changes nothing, since Latin output has no table entries.
        /// </summary>
        public adres Odbiorca { get; set; }
        public adres Platnik { get; set; }

        /// <summary>
        /// With no attributes, XmlSerializer writes this as a Payments element holding one Payment
        /// element per entry.
        /// </summary>
        public List<Payment> Payments { get; set; } = new List<Payment>();
        public List<Fields> AdditionalFields { get; set; } = new List<Fields>();
        /// <summary>
        /// Each entry names a shop order by ID, Number and GUID.
        /// </summary>
        public List<GroupNumber> ManyOrders { get; set; } = new List<GroupNumber>();

        /// <summary>
        /// What the automatic actions changed in the order, one sentence each.
        /// </summary>
        public List<string> AutomatActions { get; set; } = new List<string>();

        /// <summary>
        /// XmlIgnore is needed because XmlSerializer cannot write a Dictionary. Newtonsoft.Json
        /// still writes it, so it counts in CalculateMD5Hash and is copied by Clone. It is null on
        /// a new order.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// Null on a new order, unlike the lists above.
        /// </summary>
        public ExtendedData ExtData { get; set; }

        /// <summary>
        /// Defaults to Nowy, since every name of TypAction has the value 0.
        /// </summary>
        public TypAction Action { get; set; }

        /// <summary>
        /// MD5 of the order's JSON as 32 lower-case hex digits: two orders with the same content
        /// give the same hash.
        /// </summary>
        public string CalculateMD5Hash()
        {
            // A fresh hasher is made for each call and disposed afterwards.
            using (var md5 = MD5.Create())
            {
                // Serialises the whole order with default Newtonsoft settings, so every public
                // property counts, including CustomFields and the connection fields. A change to
                // any of them, even one more AutomatActions sentence, gives a different hash.
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
                // Each of the 16 hash bytes becomes two lower-case hex digits (for example 0x0A
                // gives "0a"), making 32 characters in all.
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// A deep copy made through JSON.
        /// </summary>
        public static T Clone<T>(T source)
        {
            // A null source returns default(T) without serialising anything.
            if (source == null) return default(T);
            // Only what JSON carries is copied. Public properties with setters come back, and
            // nested objects and lists are new instances, so editing the copy's Adresy leaves the
            // source's unchanged.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }

        /// <summary>
        /// Writes the buyer's data and the addresses in Latin letters when they are in Cyrillic
        /// ("ua", "ru", "bg", "cy") or Greek ("gr"); any other language leaves the order as it is.
        /// </summary>
        public void TranslateToEnglish(string language)
        {
            // Any code that Supports rejects, null included, returns before any field is touched.
            if (!Transliteration.Supports(language)) return;
            // Of the header, only F_Nazwa and Uwaga are converted. Fields such as F_Mail are left
            // as they are.
            F_Nazwa = Transliteration.ToLatin(F_Nazwa, language);
            Uwaga = Transliteration.ToLatin(Uwaga, language);
            // Adresy and the three single addresses are walked together, with null ones dropped.
            // For example, when Odbiorca is unset, only Nabywca and Platnik join the list entries.
            foreach (var a in Adresy.Concat(new[] { Nabywca, Odbiorca, Platnik }).Where(a => a != null))
            {
                // ToLatin returns null or empty input unchanged, so empty fields stay empty.
                a.Nazwa = Transliteration.ToLatin(a.Nazwa, language);
                a.Imie = Transliteration.ToLatin(a.Imie, language);
                a.Nazwisko = Transliteration.ToLatin(a.Nazwisko, language);
                a.Ulica = Transliteration.ToLatin(a.Ulica, language);
                a.Numer = Transliteration.ToLatin(a.Numer, language);
                a.Lokal = Transliteration.ToLatin(a.Lokal, language);
                a.Miasto = Transliteration.ToLatin(a.Miasto, language);
                a.Wojewodztwo = Transliteration.ToLatin(a.Wojewodztwo, language);
                a.Kraj = Transliteration.ToLatin(a.Kraj, language);
            }
        }

        /// <summary>
        /// What the program does with the order; every name stands for a new order.
        /// </summary>
        public enum TypAction
        {
            /// <summary>
            /// Every member is 0, so parsing "Add" or "Dodawanie" gives the same value as
            /// default(TypAction).
            /// </summary>
            Nowy = 0,
            Nowe = Nowy,
            Dodaj = Nowy,
            Add = Nowy,
            Create = Nowy,
            Dodawanie = Nowy,
        }

        /// <summary>
        /// A field the shop sends beside the order, bound to a product SKU.
        /// </summary>
        [Serializable]
        public class Fields
        {
            /// <summary>
            /// Both strings start as null, unlike dok's own text properties.
            /// </summary>
            public string SKU { get; set; }
            public string ValueField { get; set; }
        }

        /// <summary>
        /// A payment of the order (several for split payments).
        /// </summary>
        [Serializable]
        public class Payment
        {
            /// <summary>
            /// A payment's text properties start as null. Date is a non-nullable DateTime, so an
            /// unset one equals DateTime.MinValue.
            /// </summary>
            public string ID { get; set; }
            public string OrderID { get; set; }
            public DateTime Date { get; set; }
            public decimal Total { get; set; }
            public decimal Before { get; set; }
            public decimal After { get; set; }
            public string Currency { get; set; }
            public string Comment { get; set; }
            public bool External { get; set; }
        }

        /// <summary>
        /// One of the shop orders merged into this one.
        /// </summary>
        [Serializable]
        public class GroupNumber
        {
            /// <summary>
            /// A long, so it is 0 when not given. Number and GUID start as null.
            /// </summary>
            public long ID { get; set; }
            public string Number { get; set; }
            public string GUID { get; set; }
        }

        /// <summary>
        /// Order data that some shops send apart from the header: the field holding the order
        /// number and the suffix added to it.
        /// </summary>
        [Serializable]
        public class ExtendedData
        {
            /// <summary>
            /// Both start as null, and ExtData itself is null on a new dok.
            /// </summary>
            public string NumberInField { get; set; }
            public string Suffix { get; set; }
        }
    }
}
