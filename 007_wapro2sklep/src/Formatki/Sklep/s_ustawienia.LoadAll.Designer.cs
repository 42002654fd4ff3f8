using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

#nullable disable
namespace wapro2sklep.Formatki.Sklep
{
  public partial class s_ustawienia : RadForm
  {
    private void ZaladujWszystko()
    {
      this.ZaladujError();
      this.ZaladujDane();
      this.ZaladujCechy();
      this.ZaladujDBName();
      try
      {
        using (SqlCommand selectCommand = new SqlCommand("SELECT        uprawnienia, remember, suspended, suspension_remarks, lockout_date, superadmin, last_login_ip, last_login_date, log_count, active, invalid_logons,\r\n                                                    username, password, key_path\r\n                         FROM            emo.dbo.uzytkownicy\r\n                         WHERE        (id = @id)", this.ConnEmo))
        {
          selectCommand.Parameters.AddWithValue("@id", this.IdUstawienia);
          using (SqlDataAdapter adapter = new SqlDataAdapter(selectCommand))
          {
            adapter.Fill(this.DSA, "uzytkownicy");
          }
        }
      }
      catch (Exception ex)
      {
        EventLogHelper evLog = this.evLog;
        if (evLog != null)
          evLog.WriteEntry("Błąd ładowania użytkownika: " + ex.Message, EventLogEntryType.Error);
      }
      this.Zaladuj();
      this.ZaladujWapro();
      this.ZaladujUstawienia();
      this.ZaladujUstawieniaWieleSklepow();
      this.ZaladujSMTP();
      this.ZaladujKomuniakty();
      this.ZaladujMapowanieStatusow();
      this.ZaladujWieleStanow(this.IdUstawienia);
      this.ZaladujCzyAktualizowac();
      this.ZaladujGridaPlatnosci();
      this.ZaladujGridaRabatow();
      this.ZaladujGridaSources();
      this.ZaladujGridaMapaVAT();
      this.ZaladujGridaZdarzen();
      this.ZaladujGridaExportDocs();
      this.ZaladujGridaMapaDocs();
      this.ZaladujGridaShopStateMap();
      this.ZaladujModul2Sklep();
      this.ZaladujSMS();
      this.cbTagsInStock.DataSource = new BindingSource(this.lShopTags, (string) null);
      this.cbTagsInStock.DisplayMember = "Display";
      this.cbTagsInStock.ValueMember = "Value";
      this.cbTagsInStock.SelectedValue = this.uProdukty.TagInStock;
      this.cbTagsOutOfStock.DataSource = new BindingSource(this.lShopTags, (string) null);
      this.cbTagsOutOfStock.DisplayMember = "Display";
      this.cbTagsOutOfStock.ValueMember = "Value";
      this.cbTagsOutOfStock.SelectedValue = this.uProdukty.TagOutOfStock;
      this.cbTagNewCompany.DataSource = new BindingSource(this.lShopTags, (string) null);
      this.cbTagNewCompany.DisplayMember = "Display";
      this.cbTagNewCompany.ValueMember = "Value";
      this.cbTagNewCompany.SelectedValue = this.uProdukty.TagCompany;
      this.cbTagNewCustomer.DataSource = new BindingSource(this.lShopTags, (string) null);
      this.cbTagNewCustomer.DisplayMember = "Display";
      this.cbTagNewCustomer.ValueMember = "Value";
      this.cbTagNewCustomer.SelectedValue = this.uProdukty.TagCustomer;
      this.cbInvoiceType.DataSource = this.lDocType;
      this.cbInvoiceType.DisplayMember = "Display";
      this.cbInvoiceType.ValueMember = "Value";
      this.cbInvoiceType.SelectedValue = this.uProdukty.InvoiceType;
    }

    private void ZaladujError()
    {
      this.chkerrSystem.Checked = this.uProdukty.errSystem;
      this.chkerrDB.Checked = this.uProdukty.errDB;
      this.chkRapZam.Checked = this.uProdukty.WylaczRaportZamowien;
      this.chkRapDokFakt.Checked = this.uProdukty.WylaczRaportDokumentowFaktur;
      this.chkRapUsun3Dni.Checked = this.uProdukty.RaportUsunPo3Dni;
      this.chkSendIvoiceReport.Checked = this.uProdukty.SendIvoiceReport;
      this.chkSendErrorReport.Checked = this.uProdukty.SendOrdersErrorReport;
      this.chkErrorLogCmd.Checked = this.uProdukty.ErrorLogCmd;
      this.chkSendOrdersReport.Checked = this.uProdukty.SendOrdersReport;
      this.chkSendReceiptReport.Checked = this.uProdukty.SendReceiptReport;
      this.chkSendRaportAktualizacjaProduktow.Checked = this.uProdukty.SendMailRaport;
    }

    private void ZaladujModul2Sklep()
    {
      this.chk2sklepOnlyOrder.Checked = this.uProdukty.Sklep_OnlyOrder;
      this.txt2sklepOrderSuffix.Text = this.uProdukty.Sklep_OrderSuffix;
      this.chk2sklepUpdateOrder.Checked = this.uProdukty.Sklep_UpdateOrder;
      this.chk2sklepPaymentAsPaymentWithDeliveryMethod.Checked = this.uProdukty.Sklep_PaymentAsPaymentWithDeliveryMethod;
    }

    private void ZaladujCzyAktualizowac()
    {
      this.chkCzyCena.Checked = this.uProdukty.CzyCena;
      this.chkCzyCenaSRP.Checked = this.uProdukty.CzyCenaSRP;
      this.chkCzyCzasDostepnosci.Checked = this.uProdukty.CzyCzasDostepnosci;
      this.chkCzyDostepnosci.Checked = this.uProdukty.CzyDostepnosc;
      this.chkCzyEAN.Checked = this.uProdukty.CzyEAN;
      this.chkCzyJM.Checked = this.uProdukty.CzyJM;
      this.chkCzyKategoria.Checked = this.uProdukty.CzyKategoria;
      this.chkCzyKrotkiOpis.Checked = this.uProdukty.CzyKrotkiOpis;
      this.chkCzyNazwa.Checked = this.uProdukty.CzyNazwa;
      this.chkCzyOpis.Checked = this.uProdukty.CzyOpis;
      this.chkCzyProducent.Checked = this.uProdukty.CzyProducent;
      this.chkCzySEO.Checked = this.uProdukty.CzySEO;
      this.chkCzyStan.Checked = this.uProdukty.CzyStan;
      this.chkCzyWaga.Checked = this.uProdukty.CzyWaga;
      this.chkCzyWidok.Checked = this.uProdukty.CzyWidocznosc;
      this.chkCzyVAT.Checked = this.uProdukty.CzyVAT;
      this.chkCzyPriorytety.Checked = this.uProdukty.CzyPriorytety;
      this.chkCzyWymiary.Checked = this.uProdukty.CzyWymiary;
      this.chkCzyDodatkoweOpcjeProduktu.Checked = this.uProdukty.CzyDodatkoweOpcjeProduktu;
      this.chkCzyVATSzybka.Checked = this.uProdukty.CzyVATSzybka;
      this.chkCzyCenaSzybka.Checked = this.uProdukty.CzyCenaSzybka;
      this.chkCzySRPSzybka.Checked = this.uProdukty.CzySRPSzybka;
      this.chkCzyStanSzybka.Checked = this.uProdukty.CzyStanSzybka;
      this.chkCzyWidokSzybka.Checked = this.uProdukty.CzyWidokSzybka;
      this.chkCzyStatusSzybka.Checked = this.uProdukty.CzyStatusSzybka;
      this.chkCzyCzasSzybka.Checked = this.uProdukty.CzyCzasSzybka;
      this.chkCzyPolecany.Checked = this.uProdukty.CzyPolecany;
      if (this.uProdukty.CzyDomyslnaWartoscWidocznosc)
      {
        if (this.uProdukty.DomyslnaWartoscWidocznosc)
          this.radWidokWidoczny.Checked = true;
        else
          this.radWidokNiewidoczny.Checked = true;
      }
      else
        this.radWidokWylacz.Checked = true;
      if (this.uProdukty.CzySEOERP)
      {
        if (this.uProdukty.SEOERP)
          this.radSEOERP.Checked = true;
        else
          this.radSEOPuste.Checked = true;
      }
      else
        this.radSEOWylacz.Checked = true;
      if (this.uWebserwis.typWebserwisu == "0" || this.uWebserwis.typWebserwisu == "7")
      {
        this.chkCzySRPSzybka.Enabled = false;
        this.chkCzySRPSzybka.Checked = false;
        this.chkCzyPolecany.Enabled = false;
        this.chkCzyPolecany.Checked = false;
        this.chkCzyDodatkoweOpcjeProduktu.Checked = false;
        this.chkCzyDodatkoweOpcjeProduktu.Enabled = false;
        this.chkCzyCenaSRP.Enabled = false;
        this.chkCzyCenaSRP.Checked = false;
        this.chkCzyPriorytety.Enabled = false;
        this.chkCzyPriorytety.Checked = false;
      }
    }

    private void ZaladujKomuniakty()
    {
      try
      {
        List<s_ustawienia.ErpOddzial> erpOddzialList = new List<s_ustawienia.ErpOddzial>();
        erpOddzialList.Add(new s_ustawienia.ErpOddzial()
        {
          Id = 0,
          Name = "NIE DODAWAJ"
        });
        GridViewComboBoxColumn column = this.dgKomuniakty.Columns["Oddzial"] as GridViewComboBoxColumn;
        column.DataSource = erpOddzialList;
        column.DisplayMember = "Name";
        column.ValueMember = "Id";
        this.dgKomuniakty.DataSource = this.lStatuses;
      }
      catch (Exception ex)
      {
        EventLogHelper evLog = this.evLog;
        if (evLog != null)
          evLog.WriteEntry("Błąd ładowania komunikatów statusów: " + ex.Message, EventLogEntryType.Error);
      }
    }

    private void ZaladujUstawienia()
    {
      try
      {
        this.dGVustawienia.DataSource = this.lShops;
        this.cb2SklepSource.DataSource = Enumerable.ToList<wapro2sklep.model.sklepy>((IEnumerable<wapro2sklep.model.sklepy>) Enumerable.OrderBy<wapro2sklep.model.sklepy, string>((IEnumerable<wapro2sklep.model.sklepy>) this.lShops, (Func<wapro2sklep.model.sklepy, string>) (x => x.s_Nazwa)));
        this.cb2SklepSource.DisplayMember = "s_Nazwa";
        this.cb2SklepSource.ValueMember = "s_Id";
        this.cb2SklepSource.SelectedValue = this.uProdukty.Sklep_Source;
        this.cbForeignKey.DataSource = Enumerable.ToList<wapro2sklep.model.sklepy>((IEnumerable<wapro2sklep.model.sklepy>) Enumerable.OrderBy<wapro2sklep.model.sklepy, string>((IEnumerable<wapro2sklep.model.sklepy>) this.lShops, (Func<wapro2sklep.model.sklepy, string>) (x => x.kanalsprzedazy)));
        this.cbForeignKey.DisplayMember = "kanalsprzedazy";
        this.cbForeignKey.ValueMember = "id";
        foreach (RadCheckedListDataItem checkedListDataItem in (RadListDataItemCollection) this.cbForeignKey.Items)
        {
          int result = 0;
          if (((RadListDataItem) checkedListDataItem).Value != null)
          {
            int.TryParse(((RadListDataItem) checkedListDataItem).Value.ToString(), out result);
            if (Enumerable.Count<int>(Enumerable.Where<int>((IEnumerable<int>) this.uProdukty.ForeignKey_ID, (Func<int, bool>) (x => x == result))) == 1)
              checkedListDataItem.Checked = true;
          }
        }
      }
      catch (Exception ex)
      {
        EventLogHelper evLog = this.evLog;
        if (evLog != null)
          evLog.WriteEntry(string.Format("Ustawienia - zly rodzaj sklepu {0}", ex.Message), EventLogEntryType.Error);
      }
    }

    private void ZaladujWapro()
    {
      ((RadToggleButton) this.chkAktualizujZamowieniaTylkoZeStatusem).CheckStateChanged -= new EventHandler(this.chkAktualizujZamowieniaTylkoZeStatusem_CheckStateChanged);
      this.chkAktualizujZamowieniaTylkoZeStatusem.Checked = this.uProdukty.AktualizujZamowieniaTylkoZeStatusem;
      ((RadToggleButton) this.chkAktualizujZamowieniaTylkoZeStatusem).CheckStateChanged += new EventHandler(this.chkAktualizujZamowieniaTylkoZeStatusem_CheckStateChanged);
      if (this.uProdukty.AktualizujZamowieniaTylkoZeStatusem)
      {
        this.cbWithOutOrderUpdate.Enabled = false;
        this.cbUpdateOrderOnlyWithStatus.Enabled = true;
      }
      else
      {
        this.cbWithOutOrderUpdate.Enabled = true;
        this.cbUpdateOrderOnlyWithStatus.Enabled = false;
      }
      this.chkBSWBlockOrder.Checked = this.uProdukty.BSWBlockOrder;
      this.chkBSWBlockReceipt.Checked = this.uProdukty.BSWBlockReceipt;
      this.chkBSWBlockState.Checked = this.uProdukty.BSWBlockState;
      this.chkBSWUpdateQueue.Checked = this.uProdukty.BSWUpdateQueue;
      this.chkBSWBlokInvoice.Checked = this.uProdukty.BSWBlockInvoice;
      this.chkBSWBlockOrderState.Checked = this.uProdukty.BSWBlockOrderState;
      if ((Decimal) this.uProdukty.BSWBlockToCount < this.nUDBSWBlockToCount.Minimum)
        this.nUDBSWBlockToCount.Value = this.nUDBSWBlockToCount.Minimum;
      else
        this.nUDBSWBlockToCount.Value = (Decimal) this.uProdukty.BSWBlockToCount;
      if ((Decimal) this.uProdukty.BSWUpdateToMinQueue < this.nUDBSWUpdateQueue.Minimum)
        this.nUDBSWUpdateQueue.Value = this.nUDBSWUpdateQueue.Minimum;
      else
        this.nUDBSWUpdateQueue.Value = (Decimal) this.uProdukty.BSWUpdateToMinQueue;
      this.chkTagNaWyjsciu.Checked = this.uProdukty.TagNaWyjsciu;
      this.chkNoInfiniteRequest.Checked = this.uProdukty.NoInfiniteRequest;
      this.chkWieleFirm.Checked = this.uProdukty.CzyStanWieleFirm;
      this.chkStanWieleBaz.Checked = this.uProdukty.CzyStanWieleBaz;
      this.chkWieleBazStanUwagi.Checked = this.uProdukty.WieleBazStanUwagi;
      this.txtMiejsce.Text = this.uProdukty.SubMiejsce;
      this.chkPrefix.Checked = this.uProdukty.SubPrefix;
      this.chkKopletacjaZawsze.Checked = this.uProdukty.KompletacjaZawsze;
      this.txtPrefiks.Text = this.uProdukty.SubPrefixNazwa;
      this.chkBezStatusu.Checked = this.uProdukty.BezStatusu;
      this.chkWlaczMapowanieStatusow.Checked = this.uProdukty.WlaczMapowanieStatusow;
      this.chkBSWDebug.Checked = this.uProdukty.DebugBSW;
      this.chkBSWUpdateOrder.Checked = this.uProdukty.ZamUpdateBSW;
      this.chkPrzeliczajDomyslnaJednostkaSprzedazy.Checked = this.uProdukty.PrzeliczajDomyslnaJM;
      this.chkPrzeliczajInnaNaGlownaJednostkeNaLinii.Checked = this.uProdukty.PrzeliczajNaGlownaJM;
      this.chkCzyJednostkaSubiekta.Checked = this.uProdukty.JMzSubiekt;
      this.chkNiedodawajProZam.Checked = this.uProdukty.NiedodawajProZam;
      this.chkBlokujProdukt.Checked = this.uProdukty.BlokujZamProdukt;
      this.chkSzukajPoEAN.Checked = this.uProdukty.szukajPoKodzieEAN;
      this.chkNumeracjaMagazyn.Checked = this.uProdukty.NumeracjaNaMagazyn;
      this.chkAddInvoice.Checked = this.uProdukty.AddInvoice;
      this.chkSklepInternetowy.Checked = this.uProdukty.ZamSklepInternetowy;
      this.chkGroupOrders.Checked = this.uProdukty.GroupOrders;
      this.chkVATzSubiekt.Checked = this.uProdukty.VATzSubiekt;
      this.chkWithOutVATzSubiekt.Checked = this.uProdukty.WithOutVATzSubiektGT;
      this.chkBezSymbolu.Checked = this.uProdukty.BezSymbolu;
      this.chkRozbijSkladniki.Checked = this.uProdukty.RozbijSkladniki;
      this.chkMakeTheProductionOrder.Checked = this.uProdukty.MakeTheProductionOrder;
      this.chkQtyGreaterThanZero.Checked = this.uProdukty.QtyGreaterThanZero;
      this.chkOnlyPackage.Checked = this.uProdukty.OrdersOnlyUpdatePackage;
      this.chkValidateNIP.Checked = this.uProdukty.ValidateTAXNumber;
      this.chkPaidOrdersOnly.Checked = this.uProdukty.PaidOrdersOnly;
      this.chkChekQtyInWarehouse.Checked = this.uProdukty.CheckQtyInWarehouse;
      this.chkAlwaysOrderId.Checked = this.uProdukty.AlwaysOrderId;
      this.chkUpdatePurchasePrice.Checked = this.uProdukty.OrderUpdatePurchasePrice;
      this.chkDostawaVAT.Checked = this.uProdukty.VATDostawa;
      this.chkWymusSymbolKontrahenta.Checked = this.uProdukty.CzyWymusicSymbolKontrahenta;
      this.chkWymusNieAdresKontr.Checked = this.uProdukty.CzyNieZmieniacAdresuDlaWymuszonegoKontr;
      this.chkPolaAwnarzedzia.Checked = this.uProdukty.CustomerField;
      this.chkFirstName.Checked = this.uProdukty.CustomerFirstName;
      this.chkKontrahentNIPNazwa.Checked = this.uProdukty.KontrahentNIPName;
      this.chkWymusSymbolKontrahentaWithoutNIP.Checked = this.uProdukty.CzyWymusicSymbolBezNip;
      this.chkZamienNIPNaPusty.Checked = this.uProdukty.CzyZamienicNIPNaPusty;
      this.chkReplaceCompanyName.Checked = this.uProdukty.ReplaceCompanyName;
      this.chkWithOutPhone.Checked = this.uProdukty.WithOutPhone;
      this.chkReplaceEmailAllegro.Checked = this.uProdukty.AllowChangeEmail;
      this.chkWysylajPowiadomieniaKSEFEmail.Checked = this.uProdukty.WysylajPowiadomieniaKSEFEmail;
      this.txtWymusSymbolKontrahenta.Text = this.uProdukty.SymbolWymuszonegoKontrahenta;
      this.txtSelectedOrderSource.Text = this.uProdukty.SelectedOrderSource;
      string defaultCategory = this.uProdukty.KategoriaDomyslna.ToString();
      this.cbKategoriaDomyslna.SelectedValue = (defaultCategory == string.Empty ? "b9b000ae-541f-44c1-a402-2ecef71a5e67" : defaultCategory);
      this.chkGUS.Checked = this.uProdukty.GUSCheckNIP;
      this.chkExceededSymbol.Checked = this.uProdukty.ExceededSymbol;
      if (this.chkWymusSymbolKontrahenta.Checked)
      {
        this.txtWymusSymbolKontrahenta.Enabled = true;
        this.chkWymusNieAdresKontr.Enabled = true;
      }
      else
      {
        this.txtWymusSymbolKontrahenta.Enabled = false;
        this.chkWymusNieAdresKontr.Enabled = false;
      }
    }

    private void ZaladujUstawieniaWieleSklepow()
    {
      this.chkWieleSklepow.Checked = this.uProdukty.SklepObsluga;
      this.txtWieleSklepow.Text = this.uProdukty.SklepCechaWartosc;
    }
  }
}
