/*
 * Holds the option set for an order export: mostly boolean switches that start off, a few integer
 * and string settings, nullable ids where null means no value, and lists of source shops, cached
 * ERP dictionary entries, order numbers and order ids. The types only carry data; nothing here
 * reads or acts on them. Zam's constructor runs after the property initializers, so where both set
 * a value the constructor's assignment is the one that stays. SourceShop and SKUStatus are plain
 * records referenced from Zam, and atrybutyRedcart is an internal record of four strings.
 */
using System.Collections.Generic;


namespace ixraLio.Eksport.Interface.Zamowienia
{
   public class Zam
   {
        public bool AdditionalFeesToOrderLines { get; set; } = false;
        public bool UOM2Option { get; set; } = false;
        public bool PresentmentCurrency { get; set; } = false;
        public bool VoucherToAdditionalFields { get; set; } = false;
        public bool ReceiptCurrencyFromOrder { get; set; } = false;
        public int PriceProductForShop { get; set; } = 0;
        public bool PriceProductForShopNet { get; set; } = false;
        public bool WithCorrecting { get; set; } = false;
        public bool DownloadAllPackage { get; set; } = false;
        public bool Zaliczkowe { get; set; } = false;
        public bool Name2Description { get; set; } = false;
        public bool SKUforSylisus { get; set; } = false;
        public bool GroupByMail { get; set; } = false;
        public bool EnableUrlEncode { get; set; } = false;
        public int SeriesCorrecting { get; set; } = 0;
        /// <summary>
        /// Series has no initializer, so it starts at the int default 0, the same value
        /// SeriesCorrecting gets explicitly.
        /// </summary>
        public int Series { get; set; }
        public bool AllInvoice { get; set; } = false;
        public bool OrderSourceId { get; set; } = false;
        public bool OneOrder { get; set; } = false;
        /// <summary>
        /// OneOrderID stays null unless a caller sets it; the separate OneOrderIDs list starts
        /// empty rather than null.
        /// </summary>
        public int? OneOrderID { get; set; } = null;
        public bool AddDeliveryTimeandProducer { get; set; } = false;
        public bool Attribut2Description { get; set; } = false;
        public bool Attribut2Uwaga { get; set; } = false;
        public bool SellyPersonalComment { get; set; } = false;
        public bool GetPurchasePrice { get; set; } = false;
        public bool KompletPlus { get; set; } = false;
        public bool KompletGrosz { get; set; } = false;
        /* Dodajemy pozycje, nawet jeśli wartość 0 zł. Ma to znaczenie w komplementacji kompletnych worksetów. */
        public bool KompletZaZero { get; set; } = false;
        /* Definiowanie cen produktów jako cen zakupu */
        public bool SetPurchasePrice { get; set; } = false;
        public bool ZamDataRealizacji { get; set; } = false;
        public bool OrderPaymentsHistory { get; set; } = false;
        public bool OrderTransactionData { get; set; } = false;
        public bool OrderAddShipnameToPaymentIfIsCOD { get; set; } = false;
        public bool AddPlatnik { get; set; } = false;
        public bool OrderAdditionalPaymentFields { get; set; } = false;
        public bool PaymentAsPaymentWithDeliveryMethod { get; set; } = false;
        /// <summary>
        /// SelectedOrderSource has no initializer and the constructor does not touch it, so it
        /// stays null until set.
        /// </summary>
        public string SelectedOrderSource { get; set; }
        /// <summary>
        /// The lists start as empty instances, so callers can add to them without a null check,
        /// though a setter can still replace them with null.
        /// </summary>
        public List<SourceShop> Sources { get; set; } = new List<SourceShop>();
        public List<Eksport.Interface.Produkt.DictionaryShop> CacheFromERP { get; set; } = new List<Produkt.DictionaryShop>();
        public bool AlwaysOrderId { get; set; } = false;
        public bool ShopNumber { get; set; } = false;
        public bool DostawaZero { get; set; } = false;
        /// <summary>
        /// ZamowieniaZPrzed starts at 1, set both here and again in the constructor.
        /// </summary>
        public int ZamowieniaZPrzed { get; set; } = 1;
        /// <summary>
        /// Data, OtherJM and OtherSKU start as the text "0", not as empty or null strings.
        /// </summary>
        public string Data { get; set; } = "0";
        public string OtherJM { get; set; } = "0";
        public string OtherSKU { get; set; } = "0";
        public List<string> OrderNumbers { get; set; } = new List<string>();
        /// <summary>
        /// Status is null after its initializer but the constructor sets it to an empty string.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// StatusSKU is never created here, so it is null until assigned.
        /// </summary>
        public SKUStatus StatusSKU { get; set; }

        public string Wyroznik { get; set; }
        public string SeparatorAtrybutu { get; set; }
        public bool ExpAtrybut { get; set; } = false;
        public bool SymbolToId { get; set; } = false;

        /// <summary>
        /// Zamowienie starts null, both by initializer and in the constructor.
        /// </summary>
        public bralaVik.zam.Eksport.zamowienie Zamowienie { get; set; } = null;
        public bool CheckERPNumber { get; set; } = false;
        public List<int> OneOrderIDs { get; set; } = new List<int>();
        public string OrderPrefix { get; set; } = string.Empty;
        public bool TranslacjaJednostekMiar { get; set; } = false;
        public bool RozbijSkladniki { get; set; } = false;
        public bool KrajDoAmazonPodWyroznikRedCart { get; set; } = false;
        public bool SzukajPoEAN { get; set; } = false;
        public bool ZamLastId{ get; set; } = false;
        public bool VATDostawa { get; set; } = false;
        /// <summary>
        /// LastId is a nullable long that stays null until set.
        /// </summary>
        public long? LastId { get; set; } = null;
        public bool OnlyInvoice { get; set; } = false;
        public bool OnlyPaid { get; set; } = false;
        public bool SkipDiscount { get; set; } = false;
        public bool CzyZamienicNIPNaPusty { get; set; } = false;
        /// <summary>
        /// Apart from Status and Wyroznik, every value assigned here equals its initializer, so a
        /// changed default must be changed in both places or the constructor's value wins.
        /// </summary>
        public Zam()
      {
         AllInvoice = false;
         OneOrder = false;
         OneOrderID = null;
         ZamowieniaZPrzed = 1;
         // The chained assignment gives both Status and Wyroznik the same empty string.
         Status = Wyroznik = string.Empty;
         Data = "0";
         Zamowienie = null;
         ExpAtrybut = false;
         SymbolToId = false;
         DostawaZero = false;
         CheckERPNumber = false;
         OrderPrefix = string.Empty;
         TranslacjaJednostekMiar = false;
         RozbijSkladniki = false;
         KrajDoAmazonPodWyroznikRedCart = false;
         SzukajPoEAN = false;
         ZamLastId = false;
         OnlyPaid = OnlyInvoice = false;
            SkipDiscount = false;
            GetPurchasePrice = false;
         OrderAdditionalPaymentFields = false;
            CzyZamienicNIPNaPusty = false;
            PaymentAsPaymentWithDeliveryMethod = false;
            VoucherToAdditionalFields = false;
      }
   }

   /// <summary>
   /// ShopId and Name start as empty strings, while Id and LevelPrice start at 0.
   /// </summary>
   public class SourceShop
   {
      public string ShopId { get; set; } = string.Empty;
      public string Name { get; set; } = string.Empty;
      public int Id { get; set; }
      public int LevelPrice { get; set; }
   }

   /// <summary>
   /// SKU has no initializer, so a new SKUStatus has Id 0 and SKU null.
   /// </summary>
   public class SKUStatus
    {
        public int Id { get; set; }
        public string SKU { get; set; }
    }
    /// <summary>
    /// With no access modifier this class is internal, and all four of its string properties start
    /// null.
    /// </summary>
    class atrybutyRedcart
    {
        public string produkt { get; set; }
        public string atrybut { get; set; }
        public string wartosc { get; set; }
        public string povid { get; set; }
    }   
}
