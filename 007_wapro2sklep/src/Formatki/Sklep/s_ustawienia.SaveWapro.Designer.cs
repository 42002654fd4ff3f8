using SG9KiyIbtdgGDf12qr;
using System;
using System.Collections.Generic;
namespace wapro2sklep.Formatki.Sklep
{
	public partial class s_ustawienia : global::Telerik.WinControls.UI.RadForm
	{
		private void ZapiszWapro()
		{
			try
			{
				this.uProdukty.AktualizujZamowieniaTylkoZeStatusem = this.chkAktualizujZamowieniaTylkoZeStatusem.Checked;
				List<int> orderStatusIds = new List<int>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbUpdateOrderOnlyWithStatus.CheckedItems)
				{
					int statusId = 0;
					int.TryParse(checkedItem.Value.ToString(), out statusId);
					orderStatusIds.Add(statusId);
				}
				this.uProdukty.UpdateOrderOnlyWithStatus = orderStatusIds;
				this.uProdukty.BSWBlockInvoice = this.chkBSWBlokInvoice.Checked;
				this.uProdukty.BSWBlockOrderState = this.chkBSWBlockOrderState.Checked;
				this.uProdukty.BSWBlockOrder = this.chkBSWBlockOrder.Checked;
				this.uProdukty.BSWBlockReceipt = this.chkBSWBlockReceipt.Checked;
				this.uProdukty.BSWBlockState = this.chkBSWBlockState.Checked;
				this.uProdukty.BSWUpdateQueue = this.chkBSWUpdateQueue.Checked;
				this.uProdukty.BSWUpdateToMinQueue = (int)this.nUDBSWUpdateQueue.Value;
				this.uProdukty.BSWBlockToCount = (int)this.nUDBSWBlockToCount.Value;
				this.uProdukty.InvoiceType = bralaVik.Helpers.IntHelper.ParseString((this.cbInvoiceType.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(384049555 ^ 384098559) : this.cbInvoiceType.SelectedValue.ToString());
				this.uProdukty.CzyStanWieleFirm = this.chkWieleFirm.Checked;
				this.uProdukty.CzyStanWieleBaz = this.chkStanWieleBaz.Checked;
				this.uProdukty.WieleBazStanUwagi = this.chkWieleBazStanUwagi.Checked;
				this.uProdukty.BezStatusu = this.chkBezStatusu.Checked;
				this.uProdukty.WlaczMapowanieStatusow = this.chkWlaczMapowanieStatusow.Checked;
				this.uProdukty.szukajPoKodzieEAN = this.chkSzukajPoEAN.Checked;
				this.uProdukty.NiedodawajProZam = this.chkNiedodawajProZam.Checked;
				this.uProdukty.BlokujZamProdukt = this.chkBlokujProdukt.Checked;
				this.uProdukty.NumeracjaNaMagazyn = this.chkNumeracjaMagazyn.Checked;
				this.uProdukty.SubMiejsce = this.txtMiejsce.Text;
				this.uProdukty.SubPrefix = this.chkPrefix.Checked;
				this.uProdukty.ReservationType = ((this.cbReservationType.SelectedValue != null) ? ((int)this.cbReservationType.SelectedValue) : 0);
				this.uProdukty.KompletacjaZawsze = this.chkKopletacjaZawsze.Checked;
				this.uProdukty.ZamUpdate = this.chkZamUpdate.Checked;
				this.uProdukty.SubPrefixNazwa = this.txtPrefiks.Text;
				this.uProdukty.Pracownik = bralaVik.Helpers.IntHelper.ParseString((this.cBhandlowiec.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(1787936045 ^ 1787932389) : this.cBhandlowiec.SelectedValue.ToString());
				this.uProdukty.SubPlatnosc = bralaVik.Helpers.IntHelper.ParseString((this.cbPlatnosc.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(2051852660 ^ 2051857084) : this.cbPlatnosc.SelectedValue.ToString());
				this.uProdukty.PracownikName = (this.cBhandlowiec.Text == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1756833575 ^ -1756837103) : this.cBhandlowiec.Text.ToString();
				this.uProdukty.StatusPrzyjecia = bralaVik.Helpers.IntHelper.ParseString((this.cBStatusPrzyjecia.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(-767662692 << 2 ^ 1224312248) : this.cBStatusPrzyjecia.SelectedValue.ToString());
				this.uProdukty.TagInStock = ((this.cbTagsInStock.SelectedValue != null) ? ((int)this.cbTagsInStock.SelectedValue) : 0);
				this.uProdukty.TagOutOfStock = ((this.cbTagsOutOfStock.SelectedValue != null) ? ((int)this.cbTagsOutOfStock.SelectedValue) : 0);
				this.uProdukty.TagCompany = ((this.cbTagNewCompany.SelectedValue != null) ? ((int)this.cbTagNewCompany.SelectedValue) : 0);
				this.uProdukty.TagCustomer = ((this.cbTagNewCustomer.SelectedValue != null) ? ((int)this.cbTagNewCustomer.SelectedValue) : 0);
				this.uProdukty.TagNaWyjsciu = this.chkTagNaWyjsciu.Checked;
				List<string> checkedValues = new List<string>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbUwagiDoSklepu.CheckedItems)
				{
					checkedValues.Add(checkedItem.Value.ToString());
				}
				this.uProdukty.UwagiNaWyjsciu = checkedValues;
				List<int> statusIds = new List<int>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbStatusRemove.CheckedItems)
				{
					int statusId = 0;
					if (checkedItem.Value != null)
					{
						int.TryParse(checkedItem.Value.ToString(), out statusId);
						statusIds.Add(statusId);
					}
				}
				this.uProdukty.StatusRemove = statusIds;
				this.uProdukty.ZamUpdateBSW = this.chkBSWUpdateOrder.Checked;
				this.uProdukty.DebugBSW = this.chkBSWDebug.Checked;
				this.uProdukty.StatusZakonczenia = bralaVik.Helpers.IntHelper.ParseString((this.cBStatusZakończenia.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(561569842 ^ 1983375119 ^ 1464800501) : this.cBStatusZakończenia.SelectedValue.ToString());
				statusIds = new List<int>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cBStatusDownload.CheckedItems)
				{
					int statusId = 0;
					int.TryParse(checkedItem.Value.ToString(), out statusId);
					statusIds.Add(statusId);
				}
				this.uProdukty.StatusPobrania = statusIds;
				statusIds = new List<int>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbWithOutOrderUpdate.CheckedItems)
				{
					int statusId = 0;
					int.TryParse(checkedItem.Value.ToString(), out statusId);
					statusIds.Add(statusId);
				}
				this.uProdukty.StatusAktualizacji = statusIds;
				checkedValues = new List<string>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbWithOutOrderUpdateProgram.CheckedItems)
				{
					checkedValues.Add(checkedItem.Value.ToString());
				}
				this.uProdukty.StatusAktualizacjiProgram = checkedValues;
				List<string> invoicePaymentIds = new List<string>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbSendInvoicePayment.CheckedItems)
				{
					invoicePaymentIds.Add(checkedItem.Value.ToString());
				}
				this.uProdukty.SendInvoicePayment = invoicePaymentIds;
				checkedValues = new List<string>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbInvoiceOrderStatus.CheckedItems)
				{
					checkedValues.Add(checkedItem.Value.ToString());
				}
				this.uProdukty.InvoiceErpStatus = checkedValues;
				int invoiceSeries = 0;
				if (this.cbInvoiceSeries.SelectedValue != null)
				{
					int.TryParse(this.cbInvoiceSeries.SelectedValue.ToString(), out invoiceSeries);
				}
				this.uProdukty.InvoiceSeries = invoiceSeries;
				this.uProdukty.AddInvoice = this.chkAddInvoice.Checked;
				int invoiceFiltrSeries = 0;
				if (this.cbInvoiceFiltrSeria.SelectedValue != null)
				{
					int.TryParse(this.cbInvoiceFiltrSeria.SelectedValue.ToString(), out invoiceFiltrSeries);
				}
				this.uProdukty.InvoiceFiltrSeries = invoiceFiltrSeries;
				int receiptFiltrSeries = 0;
				if (this.cbReceiptFiltrSeria.SelectedValue != null)
				{
					int.TryParse(this.cbReceiptFiltrSeria.SelectedValue.ToString(), out receiptFiltrSeries);
				}
				this.uProdukty.ReceiptFiltrSeries = receiptFiltrSeries;
				List<int> foreignKeyIds = new List<int>();
				foreach (Telerik.WinControls.UI.RadCheckedListDataItem checkedItem in this.cbForeignKey.CheckedItems)
				{
					foreignKeyIds.Add((int)checkedItem.Value);
				}
				this.uProdukty.ForeignKey_ID = foreignKeyIds;
				this.uProdukty.SubMagazyn = bralaVik.Helpers.IntHelper.ParseString((this.cbMagazyn.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(347554445 ^ 347558213) : this.cbMagazyn.SelectedValue.ToString());
				this.uProdukty.SendMail = this.chkMail.Checked;
				this.uProdukty.ForeignKey_Enable = this.chkEnableForeignKey.Checked;
				this.uProdukty.InvoicesFromBefore = (int)this.nUpDInvoicesFromBefore.Value;
				this.uProdukty.SubZamBrutto = this.chkZamBrutto.Checked;
				this.uProdukty.ZamKategoria = bralaVik.Helpers.IntHelper.ParseString((this.cbZamKat.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(-767662692 << 2 ^ 1224312248) : this.cbZamKat.SelectedValue.ToString());
				this.uProdukty.PoziomCenowy = ((this.cbPoziomCen.SelectedValue == null) ? string.Empty : this.cbPoziomCen.SelectedValue.ToString());
				this.uProdukty.UzytkownikId = bralaVik.Helpers.IntHelper.ParseString((this.cbUzytkownik.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(231398625 << 4 ^ -592585256) : this.cbUzytkownik.SelectedValue.ToString());
				this.uProdukty.MagProd = bralaVik.Helpers.IntHelper.ParseString((this.cbMagazynProd.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(846512894 - -1559690607) ^ -1888758875) : this.cbMagazynProd.SelectedValue.ToString());
				this.uProdukty.KatProd = bralaVik.Helpers.IntHelper.ParseString((this.cbKatAsorProd.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(-770662855 ^ -770667023) : this.cbKatAsorProd.SelectedValue.ToString());
				this.uProdukty.SubProduktUpdate = this.chkProduktIF.Checked;
				this.uProdukty.SubCenaUpdate = this.chkCenaIF.Checked;
				this.uProdukty.tylkoOpis = this.chkTylkoOpis.Checked;
				this.uProdukty.tylkoZdjecia = this.chkTylkoZdjecia.Checked;
				this.uProdukty.tylkoCena = this.chkTylkoCena.Checked;
				this.uProdukty.tylkoKategorie = this.chkTylkoKategorie.Checked;
				this.uProdukty.tylkoWage = this.chkTylkoWage.Checked;
				this.uProdukty.tylkoEAN = this.chkTylkoEAN.Checked;
				this.uProdukty.tylkoNazwa = this.chkTylkoNazwa.Checked;
				this.uProdukty.bezCenyZakupu = this.chkBezCenyZakupu.Checked;
				this.uProdukty.NowyAlgorytmProdukty = this.chkNowyAlgorytmProdukty.Checked;
				this.uProdukty.MagDoSklepu = bralaVik.Helpers.IntHelper.ParseString((this.cbMagazynDoSklepu.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(384049555 ^ 384053851) : this.cbMagazynDoSklepu.SelectedValue.ToString());
				this.uProdukty.KlasyfikacjaKontrahenta = bralaVik.Helpers.IntHelper.ParseString((this.cbKlasyfikacjaKontrahenta.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(231398625 << 4 ^ -592585256) : this.cbKlasyfikacjaKontrahenta.SelectedValue.ToString());
				this.uProdukty.PoziomCenKontrahenta = bralaVik.Helpers.IntHelper.ParseString((this.cbDomyslanGrupaCenowaKontrahenta.SelectedValue == null) ? z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1513000855)) ^ 1513004127) : this.cbDomyslanGrupaCenowaKontrahenta.SelectedValue.ToString());
				this.uProdukty.wysylajTylkozeSklepZamoCheckBox = this.chkTylkoZeSklepuZam.Checked;
				this.uProdukty.PowiazaneAllSettings = this.chkPowiazaneAllSettings.Checked;
				this.uProdukty.ProductCheckSlave = this.chkPRoductCheckSlave.Checked;
				this.uProdukty.ProductRemoveSlave = this.chkProductRemoveSlave.Checked;
				this.uProdukty.AddQty1000 = this.chkAddQty1000.Checked;
				this.uProdukty.WlaczMapowanieStatusowNextStep = this.chkWlaczMapowanieStatusowNextStep.Checked;
				this.uProdukty.AddNameToAddDescription1 = this.chkAddNameToAddDescription1.Checked;
				this.uProdukty.AddFieldToWZ = this.chkAddFieldToWZ.Checked;
				this.uProdukty.RemoveLinkedProduct = this.chkDeleteLinkedProducts.Checked;
				this.uProdukty.DebugMode = this.chkDebugMode.Checked;
				this.uProdukty.NL2BR = this.chkNL2BR.Checked;
				this.uProdukty.UsunKategorie = this.chkUsunKategorie.Checked;
				this.uProdukty.EnableUrlEncode = this.chkEnableUrlEncode.Checked;
				this.uProdukty.MistralDesc = this.chkMistralDesc.Checked;
				this.uProdukty.OrderSourceId = this.chkOrderSourceId.Checked;
				this.uProdukty.DebugPrintInvoice = this.chkDebugPrintInvoice.Checked;
				this.uProdukty.NotSent = this.chkNotSent.Checked;
				this.uProdukty.AlwaysItem = this.chkAlwaysItem.Checked;
				this.uProdukty.AllOrdersIsInvoice = this.chkAllOrdersIsInvoice.Checked;
				this.uProdukty.DoNotSendAgain = this.chkDoNotSendAgain.Checked;
				this.uProdukty.ZamienWariantyJakoProduktyProste = this.chkZamienWariantyJakoProste.Checked;
				this.uProdukty.DodajAktualizujOpisyAlternatywne = this.chkDodajAktualizujOpisyAlternatywne.Checked;
				this.uProdukty.UsunOpisZBazyW2S = this.chkUsunOpisZBazyW2S.Checked;
			}
			catch (Exception ex)
			{
				global::System.Windows.Forms.MessageBox.Show(this, z2jc63fLkugS1X8Q9N.tE1kD1vbB(-(-1513000855) ^ 1513069899) + ex.Message, z2jc63fLkugS1X8Q9N.tE1kD1vbB(1265619866 - 945495347 ^ 320140195), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}
	}
}
