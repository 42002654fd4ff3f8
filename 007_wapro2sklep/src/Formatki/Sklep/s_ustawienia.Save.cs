using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Telerik.WinControls.UI;
using Microsoft.Win32.TaskScheduler;
#if !NEWSFR
#endif
using System.Transactions;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// Formatka ustawień
    /// </summary>
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Zapisz
        /// </summary>
        void Zapisz()
        {
            // ramka aktualizacja
            try
            {
                if (rBszybka.Checked) { uProdukty.Aktualizacja = 2; }
                else if (rBdokladna.Checked) { uProdukty.Aktualizacja = 1; }
                else if (rBprzyrost.Checked) { uProdukty.Aktualizacja = 3; }

                uProdukty.ProduktyRoznicaAktualizacji = chkProduktRoznica.Checked;
                uProdukty.ProduktyRoznicaJednostka = cbRoznicaJednostka.Text;
                uProdukty.ProduktyRoznicaCzas = (int)nUDroznica.Value;
                uProdukty.UkryjProdukty = chkUkryjProdukty.Checked;
                uProdukty.GroupPrices = chkGroupPrices.Checked;
                uProdukty.NowaInstalacja = chkNowainstalacja.Checked;
                uProdukty.StanyProdukty = chkSendStany.Checked;
                uProdukty.NazwaWopisie = chkNazwaWopisie.Checked;
                uProdukty.Niezaktualizowane = chkNiezaktualizowane.Checked;
                uProdukty.UpdateSoft = chkUpdateSoft.Checked;
                uProdukty.DeleteStatus = chkStatusUsun.Checked;
                uProdukty.Aktualizacja_produkty_sklep = chkPominAktualizacjeProdukty_Sklep.Checked;
                uProdukty.PromocjaBezGlownej = chkPromoBezGlownej.Checked;
                uProdukty.PowiazanieAtrybutowPoIdArtykulu = chkAtrybutyPoIDArtykulu.Checked;
                uProdukty.MaxQty = (int)nUDmaxQty.Value;
                uProdukty.ReplaceMaxQty = (int)nUpDReplaceMaxQty.Value;
                uProdukty.ProductReserve = (int)nUpDProductReserve.Value;
                uProdukty.GroupCheck = txtCheckGroup.Text;
                uProdukty.ZeroPrice = chkZeroPrice.Checked;
                uProdukty.AddOnlyNewProduct = chkkAddNewProduct.Checked;
                uProdukty.PoliczSkladnikizeWszystkichMagazynow = chkPoliczSkladnikizeWszystkichMagazynow.Checked;
                uProdukty.CacheProduct = chkCacheProduct.Checked;
                uProdukty.CacheVariantProduct = chkCacheVariantProduct.Checked;
                uProdukty.CzyPorownanieCache = chkCzyPorownanieCache.Checked;
                uProdukty.ProductsWithOutVerificationEAN = chkProductsWithoutEAN.Checked;
                uProdukty.CzyKodKreskowyZamowienia = chkCzyKodKreskowyZamowienie.Checked;
                uProdukty.SearchHandlowy = chkSearchHandlowy.Checked;
                uProdukty.OrderPaymentsHistory = chkGetOrderPaymentsHistory.Checked;
                uProdukty.NoCheckOryginal = chkNoCheckOryginal.Checked;
                uProdukty.FormOnlyInvoice = chkFormOnlyInvoice.Checked;
                uProdukty.FormOnlyInvoiceEmail = chkFormOnlyInvoiceEmail.Checked;
                uProdukty.FormOnlyReceipt = chkFormOnlyReceipt.Checked;
                uProdukty.FormOnlyReceiptEmail = chkFormOnlyReceiptEmail.Checked;
                uProdukty.AvailabilityField = chkAvailabilityField.Checked;
                uProdukty.ReplaceLines = chkKompletReplaceLine.Checked;

                // szybka
                uProdukty.DostepnoscCechaPoleBaza = cBDostepnosc.SelectedValue != null ? cBDostepnosc.SelectedValue.ToString() : "";
                uProdukty.cbProdDostCzas = cbProdDostCzas.SelectedValue != null ? cbProdDostCzas.SelectedValue.ToString() : "";
                uProdukty.cbProdNieCzas = cbProdNieCzas.SelectedValue != null ? cbProdNieCzas.SelectedValue.ToString() : "";
                uProdukty.mTxtProdDostIle = !string.IsNullOrWhiteSpace(mTxtProdDostIle.Text) ? mTxtProdDostIle.Text : "";
                uProdukty.mTxtProdNieIle = !string.IsNullOrWhiteSpace(mTxtProdNieIle.Text) ? mTxtProdNieIle.Text : "";
                uProdukty.ExpAtrybut = chkAtrybuty.Checked;
                uProdukty.SeparatorAtrybutu = txtSepAtrybutu.Text != string.Empty ? txtSepAtrybutu.Text : "_";
                uProdukty.UsunAtrybutyBaza = chkUsunAtrybuty.Checked;
                uProdukty.CzasPostoju = (int)numUDCzasPostoju.Value;
                uProdukty.IleSzybka = (int)nUpDPackProduct.Value;
                uProdukty.SklepNazwaProduktu = cbNazwaProduktu.SelectedValue != null ? cbNazwaProduktu.SelectedValue.ToString() : "Asortyment";

                uProdukty.SklepOpisProduktu = cbOpis.SelectedValue != null ? cbOpis.SelectedValue.ToString() : "Dodatkowy opis produktu (POLE PREDEFINIOWANE)";
                uProdukty.SklepSkroconyProduktu = cbOpisSkrocony.SelectedValue != null ? cbOpisSkrocony.SelectedValue.ToString() : "Krotki opis produktu (POLE PREDEFINIOWANE)";
                uProdukty.SklepSymbolProduktu = cbSymbol.SelectedValue != null ? cbSymbol.SelectedValue.ToString() : "2_w_Indeks";
                uProdukty.SklepCenaDetal = cBcenaDetal.SelectedValue != null ? cBcenaDetal.SelectedValue.ToString() : "Detaliczna";
                uProdukty.SklepCenaHurt = cBcenaHurt.SelectedValue != null ? cBcenaHurt.SelectedValue.ToString() : "Hurtowa";
                uProdukty.SklepCenaPromo = cBcenaPromo.SelectedValue != null ? cBcenaPromo.SelectedValue.ToString() : "Promocyjna";
                uProdukty.SklepCenaSRP = cBcenaSRP.SelectedValue != null ? cBcenaSRP.SelectedValue.ToString() : "Producenta";
                uProdukty.SklepCenaNetto3 = cBcenaNetto3.SelectedValue != null ? cBcenaNetto3.SelectedValue.ToString() : "Brak";
                uProdukty.SklepCenaNetto4 = cBcenaNetto4.SelectedValue != null ? cBcenaNetto4.SelectedValue.ToString() : "Brak";
                uProdukty.SklepCenaNetto5 = cBcenaNetto5.SelectedValue != null ? cBcenaNetto5.SelectedValue.ToString() : "Brak";
                uProdukty.SklepCenaNetto6 = cBcenaNetto6.SelectedValue != null ? cBcenaNetto6.SelectedValue.ToString() : "Brak";
                uProdukty.SklepCenaNetto7 = cBcenaNetto7.SelectedValue != null ? cBcenaNetto7.SelectedValue.ToString() : "Brak";
                uProdukty.SklepCenaNetto8 = cBcenaNetto8.SelectedValue != null ? cBcenaNetto8.SelectedValue.ToString() : "Brak";
                uProdukty.SklepCenaNetto9 = cBcenaNetto9.SelectedValue != null ? cBcenaNetto9.SelectedValue.ToString() : "Brak";
                uProdukty.wagaProduktu = cBWagaProd.SelectedValue != null ? cBWagaProd.SelectedValue.ToString() : "Brak";
                uProdukty.DomyslnaJednostka = cBDomyslnaJednostkaProd.SelectedValue != null ? cBDomyslnaJednostkaProd.SelectedValue.ToString() : "";
                // ramka dane w sklepie
                uProdukty.MapKatAsort = chkMapAsort.Checked;
                uProdukty.KontrahentSymbol = chkKontrahentSymbol.Checked;
                uProdukty.EdycjaKontr = chkEdycjaKontr.Checked;
                uProdukty.PrzeliczajDomyslnaJM = chkPrzeliczajDomyslnaJednostkaSprzedazy.Checked;
                uProdukty.PrzeliczajNaGlownaJM = chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Checked;
                uProdukty.JMzSubiekt = chkCzyJednostkaSubiekta.Checked;
                uProdukty.ZamSklepInternetowy = chkSklepInternetowy.Checked;
                uProdukty.GroupOrders = chkGroupOrders.Checked;
                uProdukty.VATzSubiekt = chkVATzSubiekt.Checked;                                    
                uProdukty.WithOutVATzSubiektGT = chkWithOutVATzSubiekt.Checked;
                uProdukty.BezSymbolu = chkBezSymbolu.Checked;
                uProdukty.RozbijSkladniki = chkRozbijSkladniki.Checked;
                uProdukty.MakeTheProductionOrder = chkMakeTheProductionOrder.Checked;
                uProdukty.VATDostawa = chkDostawaVAT.Checked;
                uProdukty.QtyGreaterThanZero = chkQtyGreaterThanZero.Checked;
                uProdukty.OrdersOnlyUpdatePackage = chkOnlyPackage.Checked;
                uProdukty.ValidateTAXNumber = chkValidateNIP.Checked;
                uProdukty.PaidOrdersOnly = chkPaidOrdersOnly.Checked;
                uProdukty.CheckQtyInWarehouse = chkChekQtyInWarehouse.Checked;
                uProdukty.AlwaysOrderId = chkAlwaysOrderId.Checked;
                uProdukty.OrderUpdatePurchasePrice = chkUpdatePurchasePrice.Checked;
                uProdukty.SelectedOrderSource = txtSelectedOrderSource.Text;
                uProdukty.SklepEksportBrutto = chkEksportBrutto.Checked;
                uProdukty.SklepOpisW2S = chkOpisW2S.Checked;
                uProdukty.IMPE_ART_EXTRA = chkIMPE_ART_EXTRA.Checked;
                uProdukty.SklepTylkoStan = chkEksportTylkoStan.Checked;
                uProdukty.SklepSymbolFK = chkSymbolFK.Checked;
                uProdukty.SklepUpdateSameSKU = chkRedCartUpdateProductsSameSKU.Checked;
                uProdukty.SklepBezPromocji = chkBezPromocji.Checked;
                uProdukty.FiltrProducent = chkFiltrProducentow.Checked;
                uProdukty.FiltrDostawca = chkFiltrDostawca.Checked;
                uProdukty.FiltrGrupa = chkFiltrGrupa.Checked;
                uProdukty.StanBezRezerwacji = chkStanBezRezerwacji.Checked;
                uProdukty.StanBezRezerwacjiZUwzglednieniemOdbiorcow = chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Checked;
                uProdukty.PrzeliczajOdBrutto = chckPrzeliczajOdBrutto.Checked;
                int ceny = 0;
                int.TryParse(cbCenyProd.SelectedValue != null ? cbCenyProd.SelectedValue.ToString() : "-1", out ceny);
                uProdukty.CenyProd = ceny;
                uProdukty.FiltrDostepnosc = mTxtFiltrDostepnosc.Text;
                uProdukty.FiltrCena = mTxtFiltrCena.Text.Trim() == "Brak" ? string.Empty : mTxtFiltrCena.Text;
                uProdukty.ZamowieniaZPrzed = (int)nUpDoZamowieniaZPrzed.Value;
                uProdukty.PobierzProduktyNieaktualizowaneSprzedDni = (int)nUDShowProductsNotUpdatedFromDays.Value;
                uProdukty.NowaMetodaEksportuParametrow = noweWyslijParametryCheckBox.Checked;
                uProdukty.SymbolWymuszonegoKontrahenta = txtWymusSymbolKontrahenta.Text;
                uProdukty.CzyNieZmieniacAdresuDlaWymuszonegoKontr = chkWymusNieAdresKontr.Checked;
                uProdukty.CustomerFirstName = chkFirstName.Checked;
                uProdukty.KontrahentNIPName = chkKontrahentNIPNazwa.Checked;
                uProdukty.AllowChangeEmail = chkReplaceEmailAllegro.Checked;
                uProdukty.WysylajPowiadomieniaKSEFEmail = chkWysylajPowiadomieniaKSEFEmail.Checked;
                uProdukty.CzyWymusicSymbolBezNip = chkWymusSymbolKontrahentaWithoutNIP.Checked;
                uProdukty.CustomerField = chkPolaAwnarzedzia.Checked;
                uProdukty.CzyWymusicSymbolKontrahenta = chkWymusSymbolKontrahenta.Checked;
                uProdukty.CzyZamienicNIPNaPusty = chkZamienNIPNaPusty.Checked;
                uProdukty.ReplaceCompanyName = chkReplaceCompanyName.Checked;
                uProdukty.WithOutPhone = chkWithOutPhone.Checked;
                int cat = 0;
                if (cbKategoriaDomyslna.SelectedValue != null)
                {
                    int.TryParse(cbKategoriaDomyslna.SelectedValue.ToString(), out cat);
                }
                uProdukty.KategoriaDomyslna = cbKategoriaDomyslna.SelectedValue != null ? cat : 0;

                cat = 0;
                if (cbChangeShopStatus.SelectedIndex > 0)
                {
                    if (cbChangeShopStatus?.SelectedValue != null)
                    {
                        int.TryParse(cbChangeShopStatus.SelectedValue.ToString(), out cat);
                    }
                }
                uProdukty.ChangeShopStatus = cat;

                cat = 0;
                if (cbDefaultExportOrderChannel.SelectedValue != null)
                {
                    int.TryParse(cbDefaultExportOrderChannel.SelectedValue.ToString(), out cat);
                }
                uProdukty.ExportDomyslnyKanalSprzedazy = cat;
                // Paragony
                cat = 0;
                if (cbReceiptType.SelectedValue != null)
                {
                    int.TryParse(cbReceiptType.SelectedValue.ToString(), out cat);
                }
                uProdukty.ReceiptType = cat;

                cat = 0;
                if (cbReceiptUrzadzenieFiskalne.SelectedValue != null)
                {
                    int.TryParse(cbReceiptUrzadzenieFiskalne.SelectedValue.ToString(), out cat);
                }
                uProdukty.ReceiptUrzadzenieFiskalne = cat;
                cat = 0;
                if (cbReceiptBrand.SelectedValue != null)
                {
                    int.TryParse(cbReceiptBrand.SelectedValue.ToString(), out cat);
                }
                uProdukty.ReceiptFiscalBrand = cat;
                cat = 0;
                if (cbInvoiceFiscalBrand.SelectedValue != null)
                {
                    int.TryParse(cbInvoiceFiscalBrand.SelectedValue.ToString(), out cat);
                }
                uProdukty.InvoiceFiskalBrand = cat;
                cat = 0;
                if (cbInvoiceFiscalDevice.SelectedValue != null)
                {
                    int.TryParse(cbInvoiceFiscalDevice.SelectedValue.ToString(), out cat);
                }
                uProdukty.InvoiceUrzadzenieFiskalne = cat;
                uProdukty.ReceiptDownload = (int)nUpDoReceiptDownload.Value;
                cat = 0;
                if (cbReceiptPriceId.SelectedValue != null)
                {
                    int.TryParse(cbReceiptPriceId.SelectedValue.ToString().Replace("Cena ", string.Empty), out cat);
                }
                uProdukty.ReceiptPriceId = cat;
                List<int> _recStatus = new List<int>();
                foreach (var item in cbReceiptStatus.CheckedItems)
                {
                    int _st = 0;
                    if(item.Value != null)
                    {
                        int.TryParse(item.Value.ToString(), out _st);
                        _recStatus.Add(_st);
                    }
                }
                uProdukty.ReceiptStatus = _recStatus;
                uProdukty.InvoiceOrRecieptIfTaxNumberCompanyEmpty = chkInvoiceDetal.Checked;
                uProdukty.InvoiceOrRecieptOnlyPoland = chkInvoiceOnlyPoland.Checked;
                uProdukty.ReceiptOnlyPaid = chkReceiptOnlyPaid.Checked;
                uProdukty.ReceiptOnlyOrderExist = chkReceiptOnlyOrderExist.Checked;
                uProdukty.IsIndependentReceipt = chkIsIdependentReceipt.Checked;
                int _defPayment = 0;
                if (cbReceiptChangeStatus.SelectedValue != null)
                {
                    int.TryParse(cbReceiptChangeStatus.SelectedValue.ToString(), out _defPayment);
                }
                if (_defPayment > 0)
                {
                    uProdukty.ReceiptChangeStatus = _defPayment;
                }
                if (cbReceiptPrinter.SelectedValue != null)
                {
                    uProdukty.ReceiptPrinter = cbReceiptPrinter.SelectedValue.ToString();
                }
                uProdukty.TimeReceipt = (int)nUpDTimeReceipt.Value;
                // Faktury
                uProdukty.InvoiceDownload = (int)nUpDoInvoiceDownload.Value;
                uProdukty.InvoiceNetto = chkInvoiceNetto.Checked;
                cat = 0;
                if (cbInvoicePriceId.SelectedValue != null)
                {
                    int.TryParse(cbInvoicePriceId.SelectedValue.ToString().Replace("Cena ", string.Empty), out cat);
                }
                uProdukty.InvoicePriceId = cat;
                uProdukty.InvoiceOnly = chkOnlyInvoice.Checked;
                List<int> _faStatus = new List<int>();
                foreach (var item in cbInvoiceStatus.CheckedItems)
                {
                    int _st = 0;
                    if (item.Value != null)
                    {
                        int.TryParse(item.Value.ToString(), out _st);
                        _faStatus.Add(_st);
                    }
                }

                uProdukty.InvoiceStatus = _faStatus;
                uProdukty.InvoiceOnlyPaid = chkInvoiceOnlyPaid.Checked;
                uProdukty.InvoiceOnly = chkOnlyInvoice.Checked;
                uProdukty.InvoiceOnlyOrderExist = chkInvoiceOnlyOrderExist.Checked;

                cat = 0;
                if (cbInvoiceWarehouse.SelectedValue != null)
                {
                    int.TryParse(cbInvoiceWarehouse.SelectedValue.ToString(), out cat);
                }
                uProdukty.InvoiceWarehouse = cat;

                cat = 0;
                if (cbWzorFaktur.SelectedValue != null)
                {
                    int.TryParse(cbWzorFaktur.SelectedValue.ToString(), out cat);
                }
                uProdukty.WzorFaktur = cat;
                cat = 0;

                if (cbReceiptWarehouse.SelectedValue != null)
                {
                    int.TryParse(cbReceiptWarehouse.SelectedValue.ToString(), out cat);
                }
                uProdukty.ReceiptWarehouse = cat;

                // paragony
                _defPayment = 0;
                if (cbDefaultReceiptPayment.SelectedValue != null)
                {
                    int.TryParse(cbDefaultReceiptPayment.SelectedValue.ToString(), out _defPayment);
                }
                if (_defPayment > 0)
                {
                    uProdukty.ReceiptDefaultPayment = _defPayment;
                }
                _defPayment = 0;
                if (cbDefaultInvoicePayment.SelectedValue != null)
                {
                    int.TryParse(cbDefaultInvoicePayment.SelectedValue.ToString(), out _defPayment);
                }
                if (_defPayment > 0)
                {
                    uProdukty.InvoiceDefaultPayment = _defPayment;
                }

                uProdukty.IsSendShopInvoice = chkIsSendShopInvoice.Checked;
                uProdukty.IsIndependentInvoice = chkIsIdependentInvoice.Checked;
                uProdukty.IsRecznaNumeracjaInvoice = chkInvoiceNumeracjaReczna.Checked;
                uProdukty.InvoiceOrginalData = chkInvoiceOrginalData.Checked;
                uProdukty.InvoiceInERPOrder = chkInvoicInERPOrder.Checked;
                uProdukty.InvoiceReplaceCustomer = chkInvoiceReplaceCustomer.Checked;
                uProdukty.InvoiceKrajowawWalucie = chkInvoiceKrajowawWalucie.Checked;
                uProdukty.InvoiceSU2WZ = chkInvoiceSU2WZ.Checked;
                uProdukty.InvoiceCheckOrderLinesCount = chkInvoiceOrdersLinesCount.Checked;
                uProdukty.DownloadInvoicesFromOrders = chkDownloadInvoicesFromOrders.Checked;
                uProdukty.InvoicePayFromOrder = chkInvoicePayFromOrder.Checked;
                uProdukty.InvoiceSendMail = chkInvoiceSendEmail.Checked;
                _defPayment = 0;
                if (cbInvoiceChangeStatus.SelectedValue != null)
                {
                    int.TryParse(cbInvoiceChangeStatus.SelectedValue.ToString(), out _defPayment);
                }
                if (_defPayment > 0)
                {
                    uProdukty.InvoiceChangeStatus = _defPayment;
                }
                if (cbInvoicePrinter.SelectedValue != null)
                {
                    uProdukty.InvoicePrinter = cbInvoicePrinter.SelectedValue.ToString();
                }
                if (cbWZPrinter.SelectedValue != null)
                {
                    uProdukty.InvoiceWZPrinter = cbWZPrinter.SelectedValue.ToString();
                }
                uProdukty.ExceededSymbol = chkExceededSymbol.Checked;
                uProdukty.GUSCheckNIP = chkGUS.Checked;
                uProdukty.ParameterDeleteOnUpdate = chkDeleteParmsWhenUpdating.Checked;

                uProdukty.CzyRabatZawyzajacyCene = chkCzyRabatZawyzajacyCene.Checked;
                uProdukty.RozbijKosztyTransportu = chkRozbijKosztyTransportu.Checked;
                uProdukty.TaxVIES = chkTaxVies.Checked;
                uProdukty.SkipProduction = chkSkipProduction.Checked;
                uProdukty.VIESOffAndTrust = chkViesOffAndTrust.Checked;
                uProdukty.ReprocessIncompleteOrders = chkReprocessIncompleteOrders.Checked;
                uProdukty.NieWysylajZamowieniaJesliBrakTowaruNaMagazynie = chkBlockOrderOffStockWarehouse.Checked;

                uProdukty.VoucherToAdditionalFields = chkVoucherToAdditionalFields.Checked;
                uProdukty.AdditionalPaymentFields = chkZamowieniaDodatkowePlatnosci.Checked;
                uProdukty.SendDocOnlyShopStatus = chkDocOnlyShopStatus.Checked;
                uProdukty.SendDocOnlyCurrentWarehouse = chkDocOnlyCurrentWarehouse.Checked;
                uProdukty.ReplaceLokalizacja = chkReplaceLokalizacja.Checked;
                uProdukty.DiffrentPromotionInShoper = chkDiffrentPromotionInShoper.Checked;
                uProdukty.SendDocOnlyRelatedToOrders = chkSendDocOnlyRelatedToOrders.Checked;
                uProdukty.SendCNAsDimension = chkSendCNAsDimension.Checked;
                uProdukty.SzukajPoKodzieKreskowymProdukty = chkSzukajPoKodzieKreskowym.Checked;
                uProdukty.WithOutComponents = chkWithoutComponents.Checked;
                uProdukty.EksportujPKWIU = chkSendPKWIU.Checked;
                uProdukty.IndeksProducentaJakoLokalizacja = chkIndeksProducentaJakoLokalizacja.Checked;
                uProdukty.OrderAddShipnameToPaymentIfIsCOD = chkAddShipnameToPaymentIfISCod.Checked;
                uProdukty.NoInfiniteRequest = chkNoInfiniteRequest.Checked;
                uProdukty.WithOutDeliveryCost = chkWithOutDeliveryCost.Checked;
                uProdukty.IsSendShopReceipt = chkIsSendShopReceipt.Checked;
                uProdukty.ReceiptPayFromOrder = chkReceiptPayFromOrder.Checked;
                uProdukty.InvoiceWithCorrecting = chkInvoiceWithCorrecting.Checked;
                uProdukty.ReceiptWithCorrecting = chkReceiptWithCorrecting.Checked;
                uProdukty.ReceiptsfromOrders = chkReceiptsfromOrders.Checked;
                uProdukty.SendShortDescriptionBaseLinker = chkWyslijOpisSkroconyBaseLinker.Checked;
                uProdukty.SellyPersonalComment = chkSellyPersonalComment.Checked;

                // B2B
                uProdukty.B2BEnable = chkB2BEnable.Checked;
                uProdukty.B2Bone2one = chkB2Bone2one.Checked;
                uProdukty.B2BPurchasePrice = chkB2BPurchasePrice.Checked;
                uProdukty.B2BDebug = chkB2BDebug.Checked;
               
                int idx = 0;
                if (cbMagazynB2B.SelectedValue != null) { int.TryParse(cbMagazynB2B.SelectedValue.ToString(),out idx); }
                uProdukty.MagazynB2B = idx;
                if (cbCennikB2B.SelectedValue != null) { uProdukty.CennikB2B = cbCennikB2B.SelectedValue.ToString(); }
                idx = 0;
                if (cbB2BPaymentReseller.SelectedValue != null) { int.TryParse(cbB2BPaymentReseller.SelectedValue.ToString(), out idx); }
                uProdukty.B2BPaymentReseller = idx;
                idx = 0;
                if (cbB2BPaymentCustomer.SelectedValue != null) { int.TryParse(cbB2BPaymentCustomer.SelectedValue.ToString(), out idx); }
                uProdukty.B2BPaymentCustomer = idx;
                idx = 0;
                if (cbB2BOutputDoc.SelectedValue != null) { int.TryParse(cbB2BOutputDoc.SelectedValue.ToString(), out idx); }
                uProdukty.B2BOutputDocument = idx;
                idx = 0;
                if (cbFirmaB2B.SelectedValue != null) { int.TryParse(cbFirmaB2B.SelectedValue.ToString(), out idx); }
                uProdukty.B2BFirmaId = idx;
                uProdukty.B2BCustomer = txtB2BCustomer.Text;
                uProdukty.B2BReseller = txtB2BReseller.Text;
                uProdukty.B2Bdb = txtB2Bdb.Text;

                uProdukty.PackageLastDays = (int)nUDPackageLastDays.Value;
                uProdukty.ChangeOrdersDataToEnglishChars = chkChangeOrdersDataToEnglishChars.Checked;

                // KSEF
                uProdukty.MaxSendAttemptstoKsef = (int)nUDMaxSendAttempsToKsef.Value;
                List<int> _recInvoiceType = new List<int>();
                foreach (var item in cbInvoicePrintTypes.CheckedItems)
                {
                    int _st = 0;
                    if (item.Value != null)
                    {
                        int.TryParse(item.Value.ToString(), out _st);
                        _recInvoiceType.Add(_st);
                    }
                }
                uProdukty.InvoicePrintTypes = _recInvoiceType;
                uProdukty.RodzajFakturyKsef = cbKSEF.SelectedValue != null ? (int)cbKSEF.SelectedValue : 0;
                uProdukty.SendToKsef = chkSendToKsef.Checked;
                uProdukty.SendDetalToKsef = chkSendDetalToKsef.Checked;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, "Błąd: " + Ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void ZapiszRejestryWielBazStany(string _mag)
        {
            uProdukty.StanWieleBaz = _mag;
        }

        void ZapiszCechy()
        {
            uProdukty.CechyPolaDodatkowe = chkCechyPolaDodatkowe.Checked;
            uProdukty.CechyTabeleDodatkowe = chkTabeleDodatkowe.Checked;
            uProdukty.CechyFTP = txtCechyFTPSciezka.Text;
            uProdukty.CechyHTTP = txtCechyHTTP.Text;
        }
    }
}
