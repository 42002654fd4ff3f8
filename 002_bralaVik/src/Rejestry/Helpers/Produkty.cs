using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The product and order settings of a shop: what the export sends, how orders, invoices and receipts are taken into the ERP and what the log keeps.
    /// </summary>
    public class Produkty
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "AddFieldToWZ", DBName = "AddFieldToWZ", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AddInvoice", DBName = "AddInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AdditionalPaymentFields", DBName = "AdditionalPaymentFields", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AddNameToAddDescription1", DBName = "AddNameToAddDescription1", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AddOnlyNewProduct", DBName = "AddOnlyNewProduct", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AddQty1000", DBName = "AddQty1000", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Aktualizacja", DBName = "Aktualizacja", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "Aktualizacja_produkty_sklep", DBName = "Aktualizacja_produkty_sklep", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AktualizujTelefon", DBName = "AktualizujTelefon", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AllOrdersIsInvoice", DBName = "AllOrdersIsInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AllowChangeEmail", DBName = "AllowChangeEmail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AlwaysItem", DBName = "AlwaysItem", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Attribut2Description", DBName = "Attribut2Description", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AvailabilityField", DBName = "AvailabilityField", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "B2BCustomer", DBName = "B2BCustomer", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "B2Bdb", DBName = "B2Bdb", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "B2BDebug", DBName = "B2BDebug", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "B2BEnable", DBName = "B2BEnable", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "B2BFirmaId", DBName = "B2BFirmaId", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "B2Bone2one", DBName = "B2Bone2one", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "B2BOutputDocument", DBName = "B2BOutputDocument", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "B2BPaymentCustomer", DBName = "B2BPaymentCustomer", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "B2BPaymentReseller", DBName = "B2BPaymentReseller", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "B2BPurchasePrice", DBName = "B2BPurchasePrice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "B2BPwd", DBName = "B2BPwd", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "B2BReseller", DBName = "B2BReseller", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "B2BUser", DBName = "B2BUser", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "bezCenyZakupu", DBName = "bezCenyZakupu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BezStatusu", DBName = "BezStatusu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BezSymbolu", DBName = "BezSymbolu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BlokujZamProdukt", DBName = "BlokujZamProdukt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWBlockInvoice", DBName = "BSWBlockInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWBlockOrder", DBName = "BSWBlockOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWBlockReceipt", DBName = "BSWBlockReceipt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWBlockState", DBName = "BSWBlockState", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWBlockToCount", DBName = "BSWBlockToCount", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "BSWUpdateQueue", DBName = "BSWUpdateQueue", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWUpdateToMinQueue", DBName = "BSWUpdateToMinQueue", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "CacheProduct", DBName = "CacheProduct", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CacheVariantProduct", DBName = "CacheVariantProduct", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "cbProdDostCzas", DBName = "cbProdDostCzas", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "cbProdNieCzas", DBName = "cbProdNieCzas", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CechyFTP", DBName = "CechyFTP", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CechyHTTP", DBName = "CechyHTTP", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CechyPolaDodatkowe", DBName = "CechyPolaDodatkowe", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CechyTabeleDodatkowe", DBName = "CechyTabeleDodatkowe", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CennikB2B", DBName = "CennikB2B", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CennikKontrahenta", DBName = "CennikKontrahenta", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CennikLEO", DBName = "CennikLEO", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CenyProd", DBName = "CenyProd", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "CheckERPNumber", DBName = "CheckERPNumber", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CompanyShopId", DBName = "CompanyShopId", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "CustomerField", DBName = "CustomerField", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CustomerFirstName", DBName = "CustomerFirstName", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzasPostoju", DBName = "CzasPostoju", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "CzyCena", DBName = "CzyCena", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyCenaSRP", DBName = "CzyCenaSRP", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyCenaSzybka", DBName = "CzyCenaSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyCzasDostepnosci", DBName = "CzyCzasDostepnosci", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyCzasSzybka", DBName = "CzyCzasSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyDodatkoweOpcjeProduktu", DBName = "CzyDodatkoweOpcjeProduktu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyDomyslnaWartoscWidocznosc", DBName = "CzyDomyslnaWartoscWidocznosc", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyDostepnosc", DBName = "CzyDostepnosc", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyEAN", DBName = "CzyEAN", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyJM", DBName = "CzyJM", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyKategoria", DBName = "CzyKategoria", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyKodKreskowyZamowienia", DBName = "CzyKodKreskowyZamowienia", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyKrotkiOpis", DBName = "CzyKrotkiOpis", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyNazwa", DBName = "CzyNazwa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyNieZmieniacAdresuDlaWymuszonegoKontr", DBName = "CzyNieZmieniacAdresuDlaWymuszonegoKontr", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyOpis", DBName = "CzyOpis", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyPolecany", DBName = "CzyPolecany", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyPorownanieCache", DBName = "CzyPorownanieCache", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyPriorytety", DBName = "CzyPriorytety", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyProducent", DBName = "CzyProducent", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyRabatZawyzajacyCene", DBName = "CzyRabatZawyzajacyCene", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzySEO", DBName = "CzySEO", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzySEOERP", DBName = "CzySEOERP", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzySRPSzybka", DBName = "CzySRPSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyStan", DBName = "CzyStan", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyStanSzybka", DBName = "CzyStanSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyStanWieleBaz", DBName = "CzyStanWieleBaz", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyStanWieleFirm", DBName = "CzyStanWieleFirm", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyStatusSzybka", DBName = "CzyStatusSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyVAT", DBName = "CzyVAT", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyVATSzybka", DBName = "CzyVATSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyWaga", DBName = "CzyWaga", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyWidocznosc", DBName = "CzyWidocznosc", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyWidokSzybka", DBName = "CzyWidokSzybka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyWymiary", DBName = "CzyWymiary", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyWymusicSymbolBezNip", DBName = "CzyWymusicSymbolBezNip", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyWymusicSymbolKontrahenta", DBName = "CzyWymusicSymbolKontrahenta", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "CzyZamienicNIPNaPusty", DBName = "CzyZamienicNIPNaPusty", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DataPrzetwarzaniaAtrybutow", DBName = "DataPrzetwarzaniaAtrybutow", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "DebugBSW", DBName = "DebugBSW", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DebugMode", DBName = "DebugMode", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DebugPrintInvoice", DBName = "DebugPrintInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Dieta", DBName = "Dieta", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "DiffrentPromotionInShoper", DBName = "DiffrentPromotionInShoper", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DodajAktualizujOpisyAlternatywne", DBName = "DodajAktualizujOpisyAlternatywne", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DomyslnaJednostka", DBName = "DomyslnaJednostka", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "DomyslnaWartoscWidocznosc", DBName = "DomyslnaWartoscWidocznosc", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DoNotSendAgain", DBName = "DoNotSendAgain", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DostawaZero", DBName = "DostawaZero", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DostawcaOdbiorca", DBName = "DostawcaOdbiorca", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DostepnoscCechaPoleBaza", DBName = "DostepnoscCechaPoleBaza", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "DownloadInvoicesFromOrders", DBName = "DownloadInvoicesFromOrders", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DropShippingEnable", DBName = "DropShippingEnable", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DropShippingOne2One", DBName = "DropShippingOne2One", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ebayNick", DBName = "ebayNick", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ebayPochodzenie", DBName = "ebayPochodzenie", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "EdycjaKontr", DBName = "EdycjaKontr", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "EksportujPKWIU", DBName = "EksportujPKWIU", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "EnableUrlEncode", DBName = "EnableUrlEncode", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "errDB", DBName = "errDB", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ErrorLogCmd", DBName = "ErrorLogCmd", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "errSystem", DBName = "errSystem", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ExceededSymbol", DBName = "ExceededSymbol", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ExpAtrybut", DBName = "ExpAtrybut", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ExpAtrybutMagazyn", DBName = "ExpAtrybutMagazyn", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ExpAtrybutPola", DBName = "ExpAtrybutPola", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ExpAtrybutWaga", DBName = "ExpAtrybutWaga", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ExportCustomersDiscount", DBName = "ExportCustomersDiscount", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ExportDomyslnyKanalSprzedazy", DBName = "ExportDomyslnyKanalSprzedazy", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "FiltrCena", DBName = "FiltrCena", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "FiltrDostawca", DBName = "FiltrDostawca", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "FiltrDostepnosc", DBName = "FiltrDostepnosc", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "FiltrGrupa", DBName = "FiltrGrupa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "FiltrProducent", DBName = "FiltrProducent", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ForeignKey_Enable", DBName = "ForeignKey_Enable", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ForeignKey_ID", DBName = "ForeignKey_ID", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "FormOnlyInvoice", DBName = "FormOnlyInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "FormOnlyInvoiceEmail", DBName = "FormOnlyInvoiceEmail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "FormOnlyReceipt", DBName = "FormOnlyReceipt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "FormOnlyReceiptEmail", DBName = "FormOnlyReceiptEmail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "GroupCheck", DBName = "GroupCheck", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "GroupOrders", DBName = "GroupOrders", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "GroupPrices", DBName = "GroupPrices", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "GrupaKontrahenta", DBName = "GrupaKontrahenta", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "GUSCheckNIP", DBName = "GUSCheckNIP", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IleSzybka", DBName = "IleSzybka", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "IMPE_ART_EXTRA", DBName = "IMPE_ART_EXTRA", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IndeksProducentaJakoLokalizacja", DBName = "IndeksProducentaJakoLokalizacja", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceCategory", DBName = "InvoiceCategory", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceChangeStatus", DBName = "InvoiceChangeStatus", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceCheckOrderLinesCount", DBName = "InvoiceCheckOrderLinesCount", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceDefaultPayment", DBName = "InvoiceDefaultPayment", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceDepartament", DBName = "InvoiceDepartament", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceDownload", DBName = "InvoiceDownload", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceErpStatus", DBName = "InvoiceErpStatus", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceFiltrSeries", DBName = "InvoiceFiltrSeries", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceFiskalBrand", DBName = "InvoiceFiskalBrand", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceInERPOrder", DBName = "InvoiceInERPOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceKrajowawWalucie", DBName = "InvoiceKrajowawWalucie", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceNetto", DBName = "InvoiceNetto", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceOnly", DBName = "InvoiceOnly", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceOnlyOrderExist", DBName = "InvoiceOnlyOrderExist", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceOnlyPaid", DBName = "InvoiceOnlyPaid", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceOrginalData", DBName = "InvoiceOrginalData", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceOrRecieptIfTaxNumberCompanyEmpty", DBName = "InvoiceOrRecieptIfTaxNumberCompanyEmpty", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceOrRecieptOnlyPoland", DBName = "InvoiceOrRecieptOnlyPoland", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoicePayFromOrder", DBName = "InvoicePayFromOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoicePostponeEffect", DBName = "InvoicePostponeEffect", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoicePriceId", DBName = "InvoicePriceId", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoicePrinter", DBName = "InvoicePrinter", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "InvoicePrintTypes", DBName = "InvoicePrintTypes", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceReplaceCustomer", DBName = "InvoiceReplaceCustomer", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceSendMail", DBName = "InvoiceSendMail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceSeries", DBName = "InvoiceSeries", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoicesFromBefore", DBName = "InvoicesFromBefore", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceStatus", DBName = "InvoiceStatus", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceSU2WZ", DBName = "InvoiceSU2WZ", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceType", DBName = "InvoiceType", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceUrzadzenieFiskalne", DBName = "InvoiceUrzadzenieFiskalne", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceWarehouse", DBName = "InvoiceWarehouse", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceWithCorrecting", DBName = "InvoiceWithCorrecting", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceWZPrinter", DBName = "InvoiceWZPrinter", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "IsIndependentInvoice", DBName = "IsIndependentInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IsIndependentReceipt", DBName = "IsIndependentReceipt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IsReceiptOnline", DBName = "IsReceiptOnline", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IsRecznaNumeracjaInvoice", DBName = "IsRecznaNumeracjaInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IsSendShopInvoice", DBName = "IsSendShopInvoice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "IsSendShopReceipt", DBName = "IsSendShopReceipt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "JednorazowaSymboldoOpisu", DBName = "JednorazowaSymboldoOpisu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "JMzSubiekt", DBName = "JMzSubiekt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KategoriaDomyslna", DBName = "KategoriaDomyslna", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "KatProd", DBName = "KatProd", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "KlasyfikacjaKontrahenta", DBName = "KlasyfikacjaKontrahenta", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "KompletacjaZawsze", DBName = "KompletacjaZawsze", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentFirmaImieNazwisko", DBName = "KontrahentFirmaImieNazwisko", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentJednorazowy", DBName = "KontrahentJednorazowy", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentNIPmail", DBName = "KontrahentNIPmail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentNIPName", DBName = "KontrahentNIPName", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentPlatnosc", DBName = "KontrahentPlatnosc", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentPoziom", DBName = "KontrahentPoziom", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "KrajDoAmazonPodWyroznikRedCart", DBName = "KrajDoAmazonPodWyroznikRedCart", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KursSubiekt", DBName = "KursSubiekt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "MagazynB2B", DBName = "MagazynB2B", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "MagDoSklepu", DBName = "MagDoSklepu", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "MagProd", DBName = "MagProd", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "MakeTheProductionOrder", DBName = "MakeTheProductionOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "MapKatAsort", DBName = "MapKatAsort", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Marza", DBName = "Marza", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "MaxQty", DBName = "MaxQty", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "MaxSendAttemptstoKsef", DBName = "MaxSendAttemptstoKsef", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "MistralDesc", DBName = "MistralDesc", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "MM", DBName = "MM", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "MontazKompletow", DBName = "MontazKompletow", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "MontazKompletowPodKonfig", DBName = "MontazKompletowPodKonfig", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "mTxtProdDostIle", DBName = "mTxtProdDostIle", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "mTxtProdNieIle", DBName = "mTxtProdNieIle", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "NazwaProducenta", DBName = "NazwaProducenta", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "NazwaWopisie", DBName = "NazwaWopisie", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NiedodawajProZam", DBName = "NiedodawajProZam", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NieUsuwajPlikow", DBName = "NieUsuwajPlikow", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NieWysylajZamowieniaJesliBrakTowaruNaMagazynie", DBName = "NieWysylajZamowieniaJesliBrakTowaruNaMagazynie", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Niezaktualizowane", DBName = "Niezaktualizowane", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NL2BR", DBName = "NL2BR", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NoCheckOryginal", DBName = "NoCheckOryginal", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NotSent", DBName = "NotSent", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NowaInstalacja", DBName = "NowaInstalacja", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NowaKategoria", DBName = "NowaKategoria", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NowaMetodaEksportuParametrow", DBName = "NowaMetodaEksportuParametrow", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NowyAlgorytmProdukty", DBName = "NowyAlgorytmProdukty", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NowyDetal", DBName = "NowyDetal", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NumeracjaNaMagazyn", DBName = "NumeracjaNaMagazyn", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "OrderAddShipnameToPaymentIfIsCOD", DBName = "OrderAddShipnameToPaymentIfIsCOD", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "OrderPaymentsHistory", DBName = "OrderPaymentsHistory", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "OrdersOnlyUpdatePackage", DBName = "OrdersOnlyUpdatePackage", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "OrderUpdatePurchasePrice", DBName = "OrderUpdatePurchasePrice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "OstatniaKategoria", DBName = "OstatniaKategoria", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PackedFlagChange", DBName = "PackedFlagChange", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "PaczkomatAdres", DBName = "PaczkomatAdres", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ParameterDeleteOnUpdate", DBName = "ParameterDeleteOnUpdate", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PobierzProduktyNieaktualizowaneSprzedDni", DBName = "PobierzProduktyNieaktualizowaneSprzedDni", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "PodmienMagazyn", DBName = "PodmienMagazyn", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PoleKategoria", DBName = "PoleKategoria", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PolePaczki", DBName = "PolePaczki", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PolePlatnosc", DBName = "PolePlatnosc", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "PoleSpedytor", DBName = "PoleSpedytor", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PoliczSkladnikizeWszystkichMagazynow", DBName = "PoliczSkladnikizeWszystkichMagazynow", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PowiazaneAllSettings", DBName = "PowiazaneAllSettings", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PowiazanieAtrybutowPoIdArtykulu", DBName = "PowiazanieAtrybutowPoIdArtykulu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PowiazanyNavi", DBName = "PowiazanyNavi", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PoziomCenKontrahenta", DBName = "PoziomCenKontrahenta", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "PoziomCenowy", DBName = "PoziomCenowy", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Pracownik", DBName = "Pracownik", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "PracownikName", DBName = "PracownikName", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PrefixProdukt", DBName = "PrefixProdukt", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ProducentGrupa", DBName = "ProducentGrupa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ProductCheckSlave", DBName = "ProductCheckSlave", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ProductRemoveSlave", DBName = "ProductRemoveSlave", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ProductReserve", DBName = "ProductReserve", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ProductsWithOutVerificationEAN", DBName = "ProductsWithOutVerificationEAN", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ProduktyPoleNumerAukcji", DBName = "ProduktyPoleNumerAukcji", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ProduktyRoznicaAktualizacji", DBName = "ProduktyRoznicaAktualizacji", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ProduktyRoznicaCzas", DBName = "ProduktyRoznicaCzas", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ProduktyRoznicaJednostka", DBName = "ProduktyRoznicaJednostka", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PromocjaBezGlownej", DBName = "PromocjaBezGlownej", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PromocjaHurt", DBName = "PromocjaHurt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PromocjaSubiekt", DBName = "PromocjaSubiekt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PrzeliczajDomyslnaJM", DBName = "PrzeliczajDomyslnaJM", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PrzeliczajNaGlownaJM", DBName = "PrzeliczajNaGlownaJM", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PrzeliczajOdBrutto", DBName = "PrzeliczajOdBrutto", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PustyNipDetal", DBName = "PustyNipDetal", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PwBestseller", DBName = "PwBestseller", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwDostawa", DBName = "PwDostawa", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwGabaryt", DBName = "PwGabaryt", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwGaugeProductWeight", DBName = "PwGaugeProductWeight", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwMinimalna", DBName = "PwMinimalna", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwNegocjacja", DBName = "PwNegocjacja", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwNowosc", DBName = "PwNowosc", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwPole1", DBName = "PwPole1", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwPole2", DBName = "PwPole2", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwPole3", DBName = "PwPole3", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwPole4", DBName = "PwPole4", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwPromocja", DBName = "PwPromocja", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwSpedytor", DBName = "PwSpedytor", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwStart", DBName = "PwStart", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwWyprzedaz", DBName = "PwWyprzedaz", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "PwZapowiedz", DBName = "PwZapowiedz", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "QtyGreaterThanZero", DBName = "QtyGreaterThanZero", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "RabatyLEO", DBName = "RabatyLEO", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "RaportUsunPo3Dni", DBName = "RaportUsunPo3Dni", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptCategory", DBName = "ReceiptCategory", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptChangeStatus", DBName = "ReceiptChangeStatus", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptDefaultPayment", DBName = "ReceiptDefaultPayment", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptDepartament", DBName = "ReceiptDepartament", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptDownload", DBName = "ReceiptDownload", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptFiltrSeries", DBName = "ReceiptFiltrSeries", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptFiscalBrand", DBName = "ReceiptFiscalBrand", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptHeaders", DBName = "ReceiptHeaders", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptOnlyOrderExist", DBName = "ReceiptOnlyOrderExist", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptOnlyPaid", DBName = "ReceiptOnlyPaid", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptPayFromOrder", DBName = "ReceiptPayFromOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptPostponeEffect", DBName = "ReceiptPostponeEffect", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptPriceId", DBName = "ReceiptPriceId", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptPrinter", DBName = "ReceiptPrinter", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptsfromOrders", DBName = "ReceiptsfromOrders", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptStatus", DBName = "ReceiptStatus", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptType", DBName = "ReceiptType", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptUrzadzenieFiskalne", DBName = "ReceiptUrzadzenieFiskalne", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptWarehouse", DBName = "ReceiptWarehouse", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "RemoveLinkedProduct", DBName = "RemoveLinkedProduct", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReplaceCompanyName", DBName = "ReplaceCompanyName", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReplaceLines", DBName = "ReplaceLines", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReplaceLokalizacja", DBName = "ReplaceLokalizacja", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReplaceMaxQty", DBName = "ReplaceMaxQty", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ReprocessIncompleteOrders", DBName = "ReprocessIncompleteOrders", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReservationType", DBName = "ReservationType", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "RodzajFakturyKsef", DBName = "RodzajFakturyKsef", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "RozbijKosztyTransportu", DBName = "RozbijKosztyTransportu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "RozbijSkladniki", DBName = "RozbijSkladniki", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "RozbijZamNaPodstawieZaawansRotacji", DBName = "RozbijZamNaPodstawieZaawansRotacji", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SearchHandlowy", DBName = "SearchHandlowy", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Sello", DBName = "Sello", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SelloDB", DBName = "SelloDB", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SellyStanDostawcyJakoNull", DBName = "SellyStanDostawcyJakoNull", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendCNAsDimension", DBName = "SendCNAsDimension", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendDetalToKsef", DBName = "SendDetalToKsef", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendDocOnlyCurrentWarehouse", DBName = "SendDocOnlyCurrentWarehouse", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendDocOnlyRelatedToOrders", DBName = "SendDocOnlyRelatedToOrders", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendDocOnlyShopStatus", DBName = "SendDocOnlyShopStatus", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendInvoicePayment", DBName = "SendInvoicePayment", Koduj = false, TypeValue = "List<string>" },
            new HelpersRejestry.MapRegistry() { Name = "SendIvoiceReport", DBName = "SendIvoiceReport", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendMail", DBName = "SendMail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendMailRaport", DBName = "SendMailRaport", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendOrdersErrorReport", DBName = "SendOrdersErrorReport", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendOrdersReport", DBName = "SendOrdersReport", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendReceiptReport", DBName = "SendReceiptReport", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendShortDescriptionBaseLinker", DBName = "SendShortDescriptionBaseLinker", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SendToKsef", DBName = "SendToKsef", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SEOERP", DBName = "SEOERP", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SeparatorAtrybutu", DBName = "SeparatorAtrybutu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SkipProduction", DBName = "SkipProduction", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_ChangeStatus", DBName = "Sklep_ChangeStatus", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_ChannelId", DBName = "Sklep_ChannelId", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_COD", DBName = "Sklep_COD", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_OnlyOrder", DBName = "Sklep_OnlyOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_OrderSuffix", DBName = "Sklep_OrderSuffix", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_Source", DBName = "Sklep_Source", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_UpdateOrder", DBName = "Sklep_UpdateOrder", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepBezPromocji", DBName = "SklepBezPromocji", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepBezZestawu", DBName = "SklepBezZestawu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCecha", DBName = "SklepCecha", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCechaWartosc", DBName = "SklepCechaWartosc", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaDetal", DBName = "SklepCenaDetal", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaHurt", DBName = "SklepCenaHurt", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto3", DBName = "SklepCenaNetto3", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto4", DBName = "SklepCenaNetto4", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto5", DBName = "SklepCenaNetto5", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto6", DBName = "SklepCenaNetto6", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto7", DBName = "SklepCenaNetto7", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto8", DBName = "SklepCenaNetto8", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaNetto9", DBName = "SklepCenaNetto9", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaPromo", DBName = "SklepCenaPromo", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepCenaSRP", DBName = "SklepCenaSRP", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepEksportBrutto", DBName = "SklepEksportBrutto", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepEksportZdjecia", DBName = "SklepEksportZdjecia", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepNazwaProduktu", DBName = "SklepNazwaProduktu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepObsluga", DBName = "SklepObsluga", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepOpisProduktu", DBName = "SklepOpisProduktu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepOpisW2S", DBName = "SklepOpisW2S", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepSkroconyProduktu", DBName = "SklepSkroconyProduktu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepSymbolFK", DBName = "SklepSymbolFK", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepSymbolProduktu", DBName = "SklepSymbolProduktu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SklepTylkoStan", DBName = "SklepTylkoStan", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SklepUpdateSameSKU", DBName = "SklepUpdateSameSKU", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Stan", DBName = "Stan", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "StanBezRezerwacji", DBName = "StanBezRezerwacji", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "StanBezRezerwacjiZUwzglednieniemOdbiorcow", DBName = "StanBezRezerwacjiZUwzglednieniemOdbiorcow", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "StanWieleBaz", DBName = "StanWieleBaz", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "StanyProdukty", DBName = "StanyProdukty", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "StatusAktualizacjiProgram", DBName = "StatusAktualizacjiProgram", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "StatusPrzyjecia", DBName = "StatusPrzyjecia", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "StatusRemove", DBName = "StatusRemove", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "StatusZakonczenia", DBName = "StatusZakonczenia", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "SubCenaUpdate", DBName = "SubCenaUpdate", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SubMagazyn", DBName = "SubMagazyn", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "SubMiejsce", DBName = "SubMiejsce", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SubOddzial", DBName = "SubOddzial", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "SubPlatnosc", DBName = "SubPlatnosc", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "SubPrefix", DBName = "SubPrefix", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SubPrefixNazwa", DBName = "SubPrefixNazwa", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SubProduktUpdate", DBName = "SubProduktUpdate", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SubRabatKlienta", DBName = "SubRabatKlienta", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SubZamBrutto", DBName = "SubZamBrutto", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SymbolAutoSubiekt", DBName = "SymbolAutoSubiekt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SymbolKosztowDostawy", DBName = "SymbolKosztowDostawy", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SymbolToId", DBName = "SymbolToId", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SymbolWymuszonegoKontrahenta", DBName = "SymbolWymuszonegoKontrahenta", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "szukajPoKodzieEAN", DBName = "szukajPoKodzieEAN", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SzukajPoKodzieKreskowymProdukty", DBName = "SzukajPoKodzieKreskowymProdukty", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "TagCompany", DBName = "TagCompany", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "TagCustomer", DBName = "TagCustomer", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "TagInStock", DBName = "TagInStock", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "TagOutOfStock", DBName = "TagOutOfStock", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "TaxVIES", DBName = "TaxVIES", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "TimeReceipt", DBName = "TimeReceipt", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "TranslacjaJednostekMiar", DBName = "TranslacjaJednostekMiar", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "TylkoAdresGlowny", DBName = "TylkoAdresGlowny", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoCena", DBName = "tylkoCena", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoEAN", DBName = "tylkoEAN", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoKategorie", DBName = "tylkoKategorie", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoNazwa", DBName = "tylkoNazwa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoNumerAukcji", DBName = "tylkoNumerAukcji", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoOpis", DBName = "tylkoOpis", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoWage", DBName = "tylkoWage", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "TylkoZaktualizowane", DBName = "TylkoZaktualizowane", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "tylkoZdjecia", DBName = "tylkoZdjecia", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UkryjProdukty", DBName = "UkryjProdukty", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UslugaJednorazowaJezeliNieMa", DBName = "UslugaJednorazowaJezeliNieMa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UsunAtrybutyBaza", DBName = "UsunAtrybutyBaza", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UsunKategorie", DBName = "UsunKategorie", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UsunOpisZBazyW2S", DBName = "UsunOpisZBazyW2S", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UwagiNaWyjsciu", DBName = "UwagiNaWyjsciu", Koduj = false, TypeValue = "List<string>" },
            new HelpersRejestry.MapRegistry() { Name = "UzytkownikId", DBName = "UzytkownikId", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ValidateTAXNumber", DBName = "ValidateTAXNumber", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "VATzSubiekt", DBName = "VATzSubiekt", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ViesIdentifier", DBName = "ViesIdentifier", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ViesKey", DBName = "ViesKey", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "VIESOffAndTrust", DBName = "VIESOffAndTrust", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "VoucherToAdditionalFields", DBName = "VoucherToAdditionalFields", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "wagaProduktu", DBName = "wagaProduktu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "WithOutComponents", DBName = "WithOutComponents", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WithOutPhone", DBName = "WithOutPhone", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WithOutVATzSubiektGT", DBName = "WithOutVATzSubiektGT", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WlaczMapowanieStatusow", DBName = "WlaczMapowanieStatusow", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WlaczMapowanieStatusowNextStep", DBName = "WlaczMapowanieStatusowNextStep", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WyborZnacznika", DBName = "WyborZnacznika", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "WykluczeniaSkladnikow", DBName = "WykluczeniaSkladnikow", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "WylaczRaportDokumentowFaktur", DBName = "WylaczRaportDokumentowFaktur", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WylaczRaportZamowien", DBName = "WylaczRaportZamowien", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WysylajPowiadomieniaKSEFEmail", DBName = "WysylajPowiadomieniaKSEFEmail", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "wysylajTylkozeSklepZamoCheckBox", DBName = "wysylajTylkozeSklepZamoCheckBox", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WzorFaktur", DBName = "WzorFaktur", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ZamBezPlatnosci", DBName = "ZamBezPlatnosci", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZamienWariantyJakoProduktyProste", DBName = "ZamienWariantyJakoProduktyProste", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZamKategoria", DBName = "ZamKategoria", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ZamowieniaZPrzed", DBName = "ZamowieniaZPrzed", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "ZamSklepInternetowy", DBName = "ZamSklepInternetowy", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZamUpdate", DBName = "ZamUpdate", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZamUpdateBSW", DBName = "ZamUpdateBSW", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZamWyroznik", DBName = "ZamWyroznik", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ZamZaliczka", DBName = "ZamZaliczka", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZeroPrice", DBName = "ZeroPrice", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ZestawJezeliNieMa", DBName = "ZestawJezeliNieMa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AktualizujZamowieniaTylkoZeStatusem", DBName = "AktualizujZamowieniaTylkoZeStatusem", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "AlwaysOrderId", DBName = "AlwaysOrderId", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BSWBlockOrderState", DBName = "BSWBlockOrderState", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ChangeOrdersDataToEnglishChars", DBName = "ChangeOrdersDataToEnglishChars", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ChangeShopStatus", DBName = "ChangeShopStatus", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "CheckQtyInWarehouse", DBName = "CheckQtyInWarehouse", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "DeleteStatus", DBName = "DeleteStatus", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "EnableUsers", DBName = "EnableUsers", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "KontrahentSymbol", DBName = "KontrahentSymbol", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "NoInfiniteRequest", DBName = "NoInfiniteRequest", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "OrderSourceId", DBName = "OrderSourceId", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "PackageLastDays", DBName = "PackageLastDays", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "PaidOrdersOnly", DBName = "PaidOrdersOnly", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "ReceiptWithCorrecting", DBName = "ReceiptWithCorrecting", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SelectedOrderSource", DBName = "SelectedOrderSource", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SellyPersonalComment", DBName = "SellyPersonalComment", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Sklep_PaymentAsPaymentWithDeliveryMethod", DBName = "Sklep_PaymentAsPaymentWithDeliveryMethod", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "StatusAktualizacji", DBName = "StatusAktualizacji", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "StatusPobrania", DBName = "StatusPobrania", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "TagNaWyjsciu", DBName = "TagNaWyjsciu", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "UpdateOrderOnlyWithStatus", DBName = "UpdateOrderOnlyWithStatus", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "UpdateSoft", DBName = "UpdateSoft", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "VATDostawa", DBName = "VATDostawa", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WieleBazStanUwagi", DBName = "WieleBazStanUwagi", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "WithOutDeliveryCost", DBName = "WithOutDeliveryCost", Koduj = false, TypeValue = "bool" },
        };

        /// <summary>
        /// Loads the "Produkty" settings of programName for the shop idUstawienia.
        /// </summary>
        public Produkty(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Produkty");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Loads the "Produkty" settings of programName for one marketplace; as with Delivery,
        /// these are kept per marketplace and not per shop.
        /// </summary>
        public Produkty(string connStr, string programName, int idUstawienia, int marketPlace)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Produkty", marketPlace);
            this.IdUstawienia = null;
            this.ConnStr = connStr;
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Writes the properties back to the settings they were loaded from.
        /// </summary>
        public void Save()
        {
            HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        public bool AddFieldToWZ { get; set; }
        public bool AddInvoice { get; set; }
        public bool AdditionalPaymentFields { get; set; }
        public bool AddNameToAddDescription1 { get; set; }
        public bool AddOnlyNewProduct { get; set; }
        public bool AddQty1000 { get; set; }
        public int Aktualizacja { get; set; }
        public bool Aktualizacja_produkty_sklep { get; set; }
        public bool AktualizujTelefon { get; set; }
        public bool AllOrdersIsInvoice { get; set; }
        public bool AllowChangeEmail { get; set; }
        public bool AlwaysItem { get; set; }
        public bool Attribut2Description { get; set; }
        public bool AvailabilityField { get; set; }
        public string B2BCustomer { get; set; }
        public string B2Bdb { get; set; }
        public bool B2BDebug { get; set; }
        public bool B2BEnable { get; set; }
        public int B2BFirmaId { get; set; }
        public bool B2Bone2one { get; set; }
        public int B2BOutputDocument { get; set; }
        public int B2BPaymentCustomer { get; set; }
        public int B2BPaymentReseller { get; set; }
        public bool B2BPurchasePrice { get; set; }
        public string B2BPwd { get; set; }
        public string B2BReseller { get; set; }
        public string B2BUser { get; set; }
        public bool bezCenyZakupu { get; set; }
        public bool BezStatusu { get; set; }
        public bool BezSymbolu { get; set; }
        public bool BlokujZamProdukt { get; set; }
        public bool BSWBlockInvoice { get; set; }
        public bool BSWBlockOrder { get; set; }
        public bool BSWBlockReceipt { get; set; }
        public bool BSWBlockState { get; set; }
        public int BSWBlockToCount { get; set; }
        public bool BSWUpdateQueue { get; set; }
        public int BSWUpdateToMinQueue { get; set; }
        public bool CacheProduct { get; set; }
        public bool CacheVariantProduct { get; set; }
        public string cbProdDostCzas { get; set; }
        public string cbProdNieCzas { get; set; }
        public string CechyFTP { get; set; }
        public string CechyHTTP { get; set; }
        public bool CechyPolaDodatkowe { get; set; }
        public bool CechyTabeleDodatkowe { get; set; }
        public string CennikB2B { get; set; }
        public string CennikKontrahenta { get; set; }
        public string CennikLEO { get; set; }
        public int CenyProd { get; set; }
        public bool CheckERPNumber { get; set; }
        public int CompanyShopId { get; set; }
        public bool CustomerField { get; set; }
        public bool CustomerFirstName { get; set; }
        public int CzasPostoju { get; set; }
        public bool CzyCena { get; set; }
        public bool CzyCenaSRP { get; set; }
        public bool CzyCenaSzybka { get; set; }
        public bool CzyCzasDostepnosci { get; set; }
        public bool CzyCzasSzybka { get; set; }
        public bool CzyDodatkoweOpcjeProduktu { get; set; }
        public bool CzyDomyslnaWartoscWidocznosc { get; set; }
        public bool CzyDostepnosc { get; set; }
        public bool CzyEAN { get; set; }
        public bool CzyJM { get; set; }
        public bool CzyKategoria { get; set; }
        public bool CzyKodKreskowyZamowienia { get; set; }
        public bool CzyKrotkiOpis { get; set; }
        public bool CzyNazwa { get; set; }
        public bool CzyNieZmieniacAdresuDlaWymuszonegoKontr { get; set; }
        public bool CzyOpis { get; set; }
        public bool CzyPolecany { get; set; }
        public bool CzyPorownanieCache { get; set; }
        public bool CzyPriorytety { get; set; }
        public bool CzyProducent { get; set; }
        public bool CzyRabatZawyzajacyCene { get; set; }
        public bool CzySEO { get; set; }
        public bool CzySEOERP { get; set; }
        public bool CzySRPSzybka { get; set; }
        public bool CzyStan { get; set; }
        public bool CzyStanSzybka { get; set; }
        public bool CzyStanWieleBaz { get; set; }
        public bool CzyStanWieleFirm { get; set; }
        public bool CzyStatusSzybka { get; set; }
        public bool CzyVAT { get; set; }
        public bool CzyVATSzybka { get; set; }
        public bool CzyWaga { get; set; }
        public bool CzyWidocznosc { get; set; }
        public bool CzyWidokSzybka { get; set; }
        public bool CzyWymiary { get; set; }
        public bool CzyWymusicSymbolBezNip { get; set; }
        public bool CzyWymusicSymbolKontrahenta { get; set; }
        public bool CzyZamienicNIPNaPusty { get; set; }
        public string DataPrzetwarzaniaAtrybutow { get; set; }
        public bool DebugBSW { get; set; }
        public bool DebugMode { get; set; }
        public bool DebugPrintInvoice { get; set; }
        public string Dieta { get; set; }
        public bool DiffrentPromotionInShoper { get; set; }
        public bool DodajAktualizujOpisyAlternatywne { get; set; }
        public string DomyslnaJednostka { get; set; }
        public bool DomyslnaWartoscWidocznosc { get; set; }
        public bool DoNotSendAgain { get; set; }
        public bool DostawaZero { get; set; }
        public bool DostawcaOdbiorca { get; set; }
        public string DostepnoscCechaPoleBaza { get; set; }
        public bool DownloadInvoicesFromOrders { get; set; }
        public bool DropShippingEnable { get; set; }
        public bool DropShippingOne2One { get; set; }
        public string ebayNick { get; set; }
        public string ebayPochodzenie { get; set; }
        public bool EdycjaKontr { get; set; }
        public bool EksportujPKWIU { get; set; }
        public bool EnableUrlEncode { get; set; }
        public bool errDB { get; set; }
        public bool ErrorLogCmd { get; set; }
        public bool errSystem { get; set; }
        public bool ExceededSymbol { get; set; }
        public bool ExpAtrybut { get; set; }
        public bool ExpAtrybutMagazyn { get; set; }
        public bool ExpAtrybutPola { get; set; }
        public bool ExpAtrybutWaga { get; set; }
        public string ExportCustomersDiscount { get; set; }
        public int ExportDomyslnyKanalSprzedazy { get; set; }
        public string FiltrCena { get; set; }
        public bool FiltrDostawca { get; set; }
        public string FiltrDostepnosc { get; set; }
        public bool FiltrGrupa { get; set; }
        public bool FiltrProducent { get; set; }
        public bool ForeignKey_Enable { get; set; }
        public List<int> ForeignKey_ID { get; set; }
        public bool FormOnlyInvoice { get; set; }
        public bool FormOnlyInvoiceEmail { get; set; }
        public bool FormOnlyReceipt { get; set; }
        public bool FormOnlyReceiptEmail { get; set; }
        public string GroupCheck { get; set; }
        public bool GroupOrders { get; set; }
        public bool GroupPrices { get; set; }
        public int GrupaKontrahenta { get; set; }
        public bool GUSCheckNIP { get; set; }
        public int IleSzybka { get; set; }
        public bool IMPE_ART_EXTRA { get; set; }
        public bool IndeksProducentaJakoLokalizacja { get; set; }
        public int InvoiceCategory { get; set; }
        public int InvoiceChangeStatus { get; set; }
        public bool InvoiceCheckOrderLinesCount { get; set; }
        public int InvoiceDefaultPayment { get; set; }
        public int InvoiceDepartament { get; set; }
        public int InvoiceDownload { get; set; }
        public int InvoiceErpStatus { get; set; }
        public int InvoiceFiltrSeries { get; set; }
        public int InvoiceFiskalBrand { get; set; }
        public bool InvoiceInERPOrder { get; set; }
        public bool InvoiceKrajowawWalucie { get; set; }
        public bool InvoiceNetto { get; set; }
        public bool InvoiceOnly { get; set; }
        public bool InvoiceOnlyOrderExist { get; set; }
        public bool InvoiceOnlyPaid { get; set; }
        public bool InvoiceOrginalData { get; set; }
        public bool InvoiceOrRecieptIfTaxNumberCompanyEmpty { get; set; }
        public bool InvoiceOrRecieptOnlyPoland { get; set; }
        public bool InvoicePayFromOrder { get; set; }
        public int InvoicePostponeEffect { get; set; }
        public int InvoicePriceId { get; set; }
        public string InvoicePrinter { get; set; }
        public List<int> InvoicePrintTypes { get; set; }
        public bool InvoiceReplaceCustomer { get; set; }
        public bool InvoiceSendMail { get; set; }
        public int InvoiceSeries { get; set; }
        public int InvoicesFromBefore { get; set; }
        public List<int> InvoiceStatus { get; set; }
        public bool InvoiceSU2WZ { get; set; }
        public int InvoiceType { get; set; }
        public int InvoiceUrzadzenieFiskalne { get; set; }
        public int InvoiceWarehouse { get; set; }
        public bool InvoiceWithCorrecting { get; set; }
        public string InvoiceWZPrinter { get; set; }
        public bool IsIndependentInvoice { get; set; }
        public bool IsIndependentReceipt { get; set; }
        public bool IsReceiptOnline { get; set; }
        public bool IsRecznaNumeracjaInvoice { get; set; }
        public bool IsSendShopInvoice { get; set; }
        public bool IsSendShopReceipt { get; set; }
        public bool JednorazowaSymboldoOpisu { get; set; }
        public bool JMzSubiekt { get; set; }
        public int KategoriaDomyslna { get; set; }
        public int KatProd { get; set; }
        public int KlasyfikacjaKontrahenta { get; set; }
        public bool KompletacjaZawsze { get; set; }
        public bool KontrahentFirmaImieNazwisko { get; set; }
        public bool KontrahentJednorazowy { get; set; }
        public bool KontrahentNIPmail { get; set; }
        public bool KontrahentNIPName { get; set; }
        public int KontrahentPlatnosc { get; set; }
        public int KontrahentPoziom { get; set; }
        public bool KrajDoAmazonPodWyroznikRedCart { get; set; }
        public bool KursSubiekt { get; set; }
        public int MagazynB2B { get; set; }
        public int MagDoSklepu { get; set; }
        public int MagProd { get; set; }
        public bool MakeTheProductionOrder { get; set; }
        public bool MapKatAsort { get; set; }
        public string Marza { get; set; }
        public int MaxQty { get; set; }
        public int MaxSendAttemptstoKsef { get; set; }
        public bool MistralDesc { get; set; }
        public bool MM { get; set; }
        public bool MontazKompletow { get; set; }
        public bool MontazKompletowPodKonfig { get; set; }
        public string mTxtProdDostIle { get; set; }
        public string mTxtProdNieIle { get; set; }
        public string NazwaProducenta { get; set; }
        public bool NazwaWopisie { get; set; }
        public bool NiedodawajProZam { get; set; }
        public bool NieUsuwajPlikow { get; set; }
        public bool NieWysylajZamowieniaJesliBrakTowaruNaMagazynie { get; set; }
        public bool Niezaktualizowane { get; set; }
        public bool NL2BR { get; set; }
        public bool NoCheckOryginal { get; set; }
        public bool NotSent { get; set; }
        public bool NowaInstalacja { get; set; }
        public bool NowaKategoria { get; set; }
        public bool NowaMetodaEksportuParametrow { get; set; }
        public bool NowyAlgorytmProdukty { get; set; }
        public bool NowyDetal { get; set; }
        public bool NumeracjaNaMagazyn { get; set; }
        public bool OrderAddShipnameToPaymentIfIsCOD { get; set; }
        public bool OrderPaymentsHistory { get; set; }
        public bool OrdersOnlyUpdatePackage { get; set; }
        public bool OrderUpdatePurchasePrice { get; set; }
        public string OstatniaKategoria { get; set; }
        public int PackedFlagChange { get; set; }
        public bool PaczkomatAdres { get; set; }
        public bool ParameterDeleteOnUpdate { get; set; }
        public int PobierzProduktyNieaktualizowaneSprzedDni { get; set; }
        public bool PodmienMagazyn { get; set; }
        public bool PoleKategoria { get; set; }
        public string PolePaczki { get; set; }
        public int PolePlatnosc { get; set; }
        public string PoleSpedytor { get; set; }
        public bool PoliczSkladnikizeWszystkichMagazynow { get; set; }
        public bool PowiazaneAllSettings { get; set; }
        public bool PowiazanieAtrybutowPoIdArtykulu { get; set; }
        public bool PowiazanyNavi { get; set; }
        public int PoziomCenKontrahenta { get; set; }
        public string PoziomCenowy { get; set; }
        public int Pracownik { get; set; }
        public string PracownikName { get; set; }
        public string PrefixProdukt { get; set; }
        public bool ProducentGrupa { get; set; }
        public bool ProductCheckSlave { get; set; }
        public bool ProductRemoveSlave { get; set; }
        public int ProductReserve { get; set; }
        public bool ProductsWithOutVerificationEAN { get; set; }
        public string ProduktyPoleNumerAukcji { get; set; }
        public bool ProduktyRoznicaAktualizacji { get; set; }
        public int ProduktyRoznicaCzas { get; set; }
        public string ProduktyRoznicaJednostka { get; set; }
        public bool PromocjaBezGlownej { get; set; }
        public bool PromocjaHurt { get; set; }
        public bool PromocjaSubiekt { get; set; }
        public bool PrzeliczajDomyslnaJM { get; set; }
        public bool PrzeliczajNaGlownaJM { get; set; }
        public bool PrzeliczajOdBrutto { get; set; }
        public bool PustyNipDetal { get; set; }
        public string PwBestseller { get; set; }
        public string PwDostawa { get; set; }
        public string PwGabaryt { get; set; }
        public string PwGaugeProductWeight { get; set; }
        public string PwMinimalna { get; set; }
        public string PwNegocjacja { get; set; }
        public string PwNowosc { get; set; }
        public string PwPole1 { get; set; }
        public string PwPole2 { get; set; }
        public string PwPole3 { get; set; }
        public string PwPole4 { get; set; }
        public string PwPromocja { get; set; }
        public string PwSpedytor { get; set; }
        public string PwStart { get; set; }
        public string PwWyprzedaz { get; set; }
        public string PwZapowiedz { get; set; }
        public bool QtyGreaterThanZero { get; set; }
        public bool RabatyLEO { get; set; }
        public bool RaportUsunPo3Dni { get; set; }
        public int ReceiptCategory { get; set; }
        public int ReceiptChangeStatus { get; set; }
        public int ReceiptDefaultPayment { get; set; }
        public int ReceiptDepartament { get; set; }
        public int ReceiptDownload { get; set; }
        public int ReceiptFiltrSeries { get; set; }
        public int ReceiptFiscalBrand { get; set; }
        public string ReceiptHeaders { get; set; }
        public bool ReceiptOnlyOrderExist { get; set; }
        public bool ReceiptOnlyPaid { get; set; }
        public bool ReceiptPayFromOrder { get; set; }
        public int ReceiptPostponeEffect { get; set; }
        public int ReceiptPriceId { get; set; }
        public string ReceiptPrinter { get; set; }
        public bool ReceiptsfromOrders { get; set; }
        public List<int> ReceiptStatus { get; set; }
        public int ReceiptType { get; set; }
        public int ReceiptUrzadzenieFiskalne { get; set; }
        public int ReceiptWarehouse { get; set; }
        public bool RemoveLinkedProduct { get; set; }
        public bool ReplaceCompanyName { get; set; }
        public bool ReplaceLines { get; set; }
        public bool ReplaceLokalizacja { get; set; }
        public int ReplaceMaxQty { get; set; }
        public bool ReprocessIncompleteOrders { get; set; }
        public int ReservationType { get; set; }
        public int RodzajFakturyKsef { get; set; }
        public bool RozbijKosztyTransportu { get; set; }
        public bool RozbijSkladniki { get; set; }
        public bool RozbijZamNaPodstawieZaawansRotacji { get; set; }
        public bool SearchHandlowy { get; set; }
        public bool Sello { get; set; }
        public string SelloDB { get; set; }
        public bool SellyStanDostawcyJakoNull { get; set; }
        public bool SendCNAsDimension { get; set; }
        public bool SendDetalToKsef { get; set; }
        public bool SendDocOnlyCurrentWarehouse { get; set; }
        public bool SendDocOnlyRelatedToOrders { get; set; }
        public bool SendDocOnlyShopStatus { get; set; }
        public List<string> SendInvoicePayment { get; set; }
        public bool SendIvoiceReport { get; set; }
        public bool SendMail { get; set; }
        public bool SendMailRaport { get; set; }
        public bool SendOrdersErrorReport { get; set; }
        public bool SendOrdersReport { get; set; }
        public bool SendReceiptReport { get; set; }
        public bool SendShortDescriptionBaseLinker { get; set; }
        public bool SendToKsef { get; set; }
        public bool SEOERP { get; set; }
        public string SeparatorAtrybutu { get; set; }
        public bool SkipProduction { get; set; }
        public int Sklep_ChangeStatus { get; set; }
        public string Sklep_ChannelId { get; set; }
        public int Sklep_COD { get; set; }
        public bool Sklep_OnlyOrder { get; set; }
        public string Sklep_OrderSuffix { get; set; }
        public int Sklep_Source { get; set; }
        public bool Sklep_UpdateOrder { get; set; }
        public bool SklepBezPromocji { get; set; }
        public bool SklepBezZestawu { get; set; }
        public string SklepCecha { get; set; }
        public string SklepCechaWartosc { get; set; }
        public string SklepCenaDetal { get; set; }
        public string SklepCenaHurt { get; set; }
        public string SklepCenaNetto3 { get; set; }
        public string SklepCenaNetto4 { get; set; }
        public string SklepCenaNetto5 { get; set; }
        public string SklepCenaNetto6 { get; set; }
        public string SklepCenaNetto7 { get; set; }
        public string SklepCenaNetto8 { get; set; }
        public string SklepCenaNetto9 { get; set; }
        public string SklepCenaPromo { get; set; }
        public string SklepCenaSRP { get; set; }
        public bool SklepEksportBrutto { get; set; }
        public bool SklepEksportZdjecia { get; set; }
        public string SklepNazwaProduktu { get; set; }
        public bool SklepObsluga { get; set; }
        public string SklepOpisProduktu { get; set; }
        public bool SklepOpisW2S { get; set; }
        public string SklepSkroconyProduktu { get; set; }
        public bool SklepSymbolFK { get; set; }
        public string SklepSymbolProduktu { get; set; }
        public bool SklepTylkoStan { get; set; }
        public bool SklepUpdateSameSKU { get; set; }
        public string Stan { get; set; }
        public bool StanBezRezerwacji { get; set; }
        public bool StanBezRezerwacjiZUwzglednieniemOdbiorcow { get; set; }
        public string StanWieleBaz { get; set; }
        public bool StanyProdukty { get; set; }
        public bool StatusAktualizacjiProgram { get; set; }
        public int StatusPrzyjecia { get; set; }
        public List<int> StatusRemove { get; set; }
        public int StatusZakonczenia { get; set; }
        public bool SubCenaUpdate { get; set; }
        public int SubMagazyn { get; set; }
        public string SubMiejsce { get; set; }
        public int SubOddzial { get; set; }
        public int SubPlatnosc { get; set; }
        public bool SubPrefix { get; set; }
        public string SubPrefixNazwa { get; set; }
        public bool SubProduktUpdate { get; set; }
        public bool SubRabatKlienta { get; set; }
        public bool SubZamBrutto { get; set; }
        public bool SymbolAutoSubiekt { get; set; }
        public string SymbolKosztowDostawy { get; set; }
        public bool SymbolToId { get; set; }
        public string SymbolWymuszonegoKontrahenta { get; set; }
        public bool szukajPoKodzieEAN { get; set; }
        public bool SzukajPoKodzieKreskowymProdukty { get; set; }
        public string TagCompany { get; set; }
        public string TagCustomer { get; set; }
        public string TagInStock { get; set; }
        public string TagOutOfStock { get; set; }
        public bool TaxVIES { get; set; }
        public int TimeReceipt { get; set; }
        public bool TranslacjaJednostekMiar { get; set; }
        public bool TylkoAdresGlowny { get; set; }
        public bool tylkoCena { get; set; }
        public bool tylkoEAN { get; set; }
        public bool tylkoKategorie { get; set; }
        public bool tylkoNazwa { get; set; }
        public bool tylkoNumerAukcji { get; set; }
        public bool tylkoOpis { get; set; }
        public bool tylkoWage { get; set; }
        public bool TylkoZaktualizowane { get; set; }
        public bool tylkoZdjecia { get; set; }
        public bool UkryjProdukty { get; set; }
        public bool UslugaJednorazowaJezeliNieMa { get; set; }
        public bool UsunAtrybutyBaza { get; set; }
        public bool UsunKategorie { get; set; }
        public bool UsunOpisZBazyW2S { get; set; }
        public List<string> UwagiNaWyjsciu { get; set; }
        public int UzytkownikId { get; set; }
        public bool ValidateTAXNumber { get; set; }
        public bool VATzSubiekt { get; set; }
        public string ViesIdentifier { get; set; }
        public string ViesKey { get; set; }
        public bool VIESOffAndTrust { get; set; }
        public bool VoucherToAdditionalFields { get; set; }
        public string wagaProduktu { get; set; }
        public bool WithOutComponents { get; set; }
        public bool WithOutPhone { get; set; }
        public bool WithOutVATzSubiektGT { get; set; }
        public bool WlaczMapowanieStatusow { get; set; }
        public bool WlaczMapowanieStatusowNextStep { get; set; }
        public int WyborZnacznika { get; set; }
        public string WykluczeniaSkladnikow { get; set; }
        public bool WylaczRaportDokumentowFaktur { get; set; }
        public bool WylaczRaportZamowien { get; set; }
        public bool WysylajPowiadomieniaKSEFEmail { get; set; }
        public bool wysylajTylkozeSklepZamoCheckBox { get; set; }
        public int WzorFaktur { get; set; }
        public bool ZamBezPlatnosci { get; set; }
        public bool ZamienWariantyJakoProduktyProste { get; set; }
        public int ZamKategoria { get; set; }
        public int ZamowieniaZPrzed { get; set; }
        public bool ZamSklepInternetowy { get; set; }
        public bool ZamUpdate { get; set; }
        public bool ZamUpdateBSW { get; set; }
        public string ZamWyroznik { get; set; }
        public bool ZamZaliczka { get; set; }
        public bool ZeroPrice { get; set; }
        public bool ZestawJezeliNieMa { get; set; }
        public bool AktualizujZamowieniaTylkoZeStatusem { get; set; }
        public bool AlwaysOrderId { get; set; }
        public bool BSWBlockOrderState { get; set; }
        public bool ChangeOrdersDataToEnglishChars { get; set; }
        public int ChangeShopStatus { get; set; }
        public bool CheckQtyInWarehouse { get; set; }
        public bool DeleteStatus { get; set; }
        public bool EnableUsers { get; set; }
        public bool KontrahentSymbol { get; set; }
        public bool NoInfiniteRequest { get; set; }
        public bool OrderSourceId { get; set; }
        public int PackageLastDays { get; set; }
        public bool PaidOrdersOnly { get; set; }
        public bool ReceiptWithCorrecting { get; set; }
        public string SelectedOrderSource { get; set; }
        public bool SellyPersonalComment { get; set; }
        public bool Sklep_PaymentAsPaymentWithDeliveryMethod { get; set; }
        public List<int> StatusAktualizacji { get; set; }
        public List<int> StatusPobrania { get; set; }
        public bool TagNaWyjsciu { get; set; }
        public List<int> UpdateOrderOnlyWithStatus { get; set; }
        public bool UpdateSoft { get; set; }
        public bool VATDostawa { get; set; }
        public bool WieleBazStanUwagi { get; set; }
        public bool WithOutDeliveryCost { get; set; }
    }
}
