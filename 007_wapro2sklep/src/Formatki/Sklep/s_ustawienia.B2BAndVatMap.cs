/*
 * Loads the B2B settings lists into this settings form, handles several buttons on it, switches
 * between two order-status lists, and drives a right-click menu on the VAT map grid. ShowB2B reads
 * warehouses, price levels and two payment-form tables through a settings object on one SQL
 * connection. The payment tables go into DSA, and each control is then bound either to a DSA
 * table's view or to a record list. The VAT map menu is rebuilt on every right click from DSA's
 * "VAT" table and lShops. Its items only edit grid cells; only the save item persists rGVMapaVAT
 * through uProdukty and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace wapro2sklep.Formatki.Sklep {
  public partial class s_ustawienia:RadForm {
    
    /// <summary>
    /// dbName picks the connection string through Form1.GetConnStr, and withOutCompany set to true
    /// leaves the company combo as it is. A failure while loading is logged to evLog, when it is
    /// set, and ends the method. A failure while binding one control is logged too, but the loop
    /// goes on with the next control.
    /// </summary>
    public void ShowB2B(string dbName,bool withOutCompany) {
      try {
        List<lormeVan.Get.Ustawienia.Record> lMagazyny=new List<lormeVan.Get.Ustawienia.Record>();
        List<lormeVan.Get.Ustawienia.Record> lCeny=new List<lormeVan.Get.Ustawienia.Record>();

        using(System.Data.SqlClient.SqlConnection dataConnection=new System.Data.SqlClient.SqlConnection(Form1.GetConnStr(dbName))) {
          dataConnection.Open();
          // The settings object gets the setting id, the B2B company and the open connection
          // before any loading call, and every loader below runs on that connection.
          lormeVan.Get.Ustawienia.IUstawienia dUstawienia=lormeVan.Get.Fabryka.GetUstawienia(3,ConnStr,ConnEmoStr);
          dUstawienia.IdUstawienia=IdUstawienia;
          dUstawienia.IdFirmy=uProdukty.B2BFirmaId;
          dUstawienia.Conn=dataConnection;

          // Both payment tables are removed before they are added again, because
          // DataTableCollection.Add throws on a duplicate table name when ShowB2B runs a second
          // time.
          if(ExistsTable("Formy_platnosci"))
            DSA.Tables.Remove("Formy_platnosci");
          if(ExistsTable("FormyPlatnosci"))
            DSA.Tables.Remove("FormyPlatnosci");

          lMagazyny=dUstawienia.LadowanieMagazynow(uProdukty.B2BFirmaId);
          lCeny=dUstawienia.LadowaniePoziomowCen(true);
          // The same loader is called twice. Its two table names are the ones the payment entries
          // in lDanych look up in DSA.
          DSA.Tables.Add(dUstawienia.LadowanieFormyPlatnosci("Formy_platnosci"));
          DSA.Tables.Add(dUstawienia.LadowanieFormyPlatnosci("FormyPlatnosci"));

          // The company list is loaded only here, so the B2B company combo keeps its old items
          // when withOutCompany is true.
          if(!withOutCompany) {
            lFirmaB2B=dUstawienia.Companies();
            cbFirmaB2B.DataSource=lFirmaB2B;
            cbFirmaB2B.DisplayMember="Name";
            cbFirmaB2B.ValueMember="ID";
            cbFirmaB2B.SelectedValue=uProdukty.B2BFirmaId;
          }

          dUstawienia.Dispose();
          dUstawienia=null;
          dataConnection.Close();
        }

        // Each ListaDanych entry pairs a control with its data (a DSA table name or a record
        // list), its display and value members, and the stored value to select.
        List<ListaDanych> lDanych=new List<ListaDanych>();

        lDanych.Add(new ListaDanych { Kontrolka=cbCennikB2B,DataTable=string.Empty,lRecord=lCeny,DisplayMember="Name",ValueMember="Id",SelectedValue=uProdukty.CennikB2B });
        lDanych.Add(new ListaDanych { Kontrolka=cbMagazynB2B,DataTable=string.Empty,lRecord=lMagazyny,DisplayMember="Name",ValueMember="Id",SelectedValue=uProdukty.MagazynB2B });
        lDanych.Add(new ListaDanych { Kontrolka=cbB2BPaymentReseller,DataTable="Formy_platnosci",DisplayMember="Nazwa",ValueMember="Id",SelectedValue=uProdukty.B2BPaymentReseller });
        lDanych.Add(new ListaDanych { Kontrolka=cbB2BPaymentCustomer,DataTable="FormyPlatnosci",DisplayMember="Nazwa",ValueMember="Id",SelectedValue=uProdukty.B2BPaymentCustomer });

        foreach(ListaDanych element in lDanych) {
          try {
            // The price and warehouse entries have an empty DataTable name. When no table exists
            // for that name, those combos are bound to their lRecord lists instead.
            if(ExistsTable(element.DataTable) || element.lRecord!=null) {
              // When both a table and a list are available, the table's DefaultView wins over
              // lRecord.
              object source=ExistsTable(element.DataTable) ? (object)DSA.Tables[element.DataTable].DefaultView : element.lRecord;
              if(element.Kontrolka is ComboBox) {
                ComboBox cb=(ComboBox)element.Kontrolka;
                // The BindingSource wraps either the DataView or the list, so the same binding
                // code serves both kinds of source.
                BindingSource bs=new BindingSource(source,null);
                if(!string.IsNullOrEmpty(element.sort))
                  bs.Sort=element.sort;

                cb.DataSource=bs;
                cb.ValueMember=element.ValueMember;
                cb.DisplayMember=element.DisplayMember;
                // The stored value is applied only when its text is not empty, so an empty setting
                // leaves the combo at its default after binding.
                if(!string.IsNullOrEmpty(element.SelectedValue.ToString()))
                  cb.SelectedValue=element.SelectedValue;
              } else if(element.Kontrolka is RadCheckedDropDownList) {
                RadCheckedDropDownList cb=(RadCheckedDropDownList)element.Kontrolka;
                BindingSource bs=new BindingSource(source,null);
                if(!string.IsNullOrEmpty(element.sort))
                  bs.Sort=element.sort;

                cb.DataSource=bs;
                cb.DisplayMember=element.DisplayMember;
                cb.ValueMember=element.ValueMember;

                // For checked drop-downs the stored value must be a List<int>. An item is checked
                // when its value, parsed as an int, occurs exactly once in that list. A value that
                // does not parse counts as 0.
                if(element.SelectedValue!=null) {
                  List<int> lValues=(List<int>)element.SelectedValue;

                  foreach(RadCheckedListDataItem item in cb.Items) {
                    int itemValue=0;
                    int.TryParse(item.Value.ToString(),out itemValue);
                    if(lValues.Where(s => s == itemValue).Count()==1) {
                      item.Checked=true;
                    }
                  }
                }
              }
            }
          } catch(Exception er) {
            if(evLog!=null)
              evLog.WriteEntry("ShowB2B: "+er.Message,System.Diagnostics.EventLogEntryType.Error);
          }
        }
      } catch(Exception er) {
        if(evLog != null)
          evLog.WriteEntry("ShowB2B: "+er.Message,System.Diagnostics.EventLogEntryType.Error);
      }
    }

    private void linkVies_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e) {
      // The link's data is passed to the shell, which opens it with whatever handler is registered
      // for it.
      System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
    }

    private void butSaveVies_Click(object sender,EventArgs e) {
      // The entered identifier and key are checked with CheckVAT. On success both are stored and
      // saved. On failure both stored values are cleared and saved, so a pair that fails the check
      // is never kept, and the returned message is shown to the user.
      ixraLio.objekty.TAXEU.TAXResult q=ixraLio.objekty.TAXEU.CheckVAT("PL","0000000000",txtViesIdentifier.Text,txtViesKey.Text);
      if(q.Result) {
        uProdukty.ViesIdentifier=txtViesIdentifier.Text;
        uProdukty.ViesKey=txtViesKey.Text;
        uProdukty.Save();
        MessageBox.Show("Zapisano dane testowe.","Administracja",MessageBoxButtons.OK,MessageBoxIcon.Information);
      } else {
        uProdukty.ViesIdentifier=string.Empty;
        uProdukty.ViesKey=string.Empty;
        uProdukty.Save();
        MessageBox.Show("Ustawienie niepoprawne. Proszę wyczyścić identyfikator i klucz!\n\n"+q.Message,"Administracja",MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
    }

    private void butReceiptOnline_Click(object sender,EventArgs e) {
      try {
        // Builds a PDF receipt from the stored receipt headers and two fixed sample lines, one at
        // 153.48 with quantity 1 and one at 108.00 with quantity 2. Any error is logged and shown.
        ixraLio.Helpers.ParagonReport.GetPDF(uProdukty.ReceiptHeaders,new List<lormeVan.Fiscalization.Interface.Line>() {
          new lormeVan.Fiscalization.Interface.Line { JM="PG",Name="Wyroby do rękwi Nr 1",Price=new decimal(153.48),Qty=1,VAT="A",VATABC="23",SKU="WR01"},
          new lormeVan.Fiscalization.Interface.Line { JM="PG",Name="Wyroby do rękwi nr 2",Price=108.00m,Qty=2,VAT="A",VATABC="23",SKU="WR02"},
        },"wapro2sklep","Zakupy","PWr I");
      } catch(Exception ex) {
        if(evLog!=null)
          evLog.WriteEntry("butReceiptOnline_Click: "+ex.Message,System.Diagnostics.EventLogEntryType.Error);
        MessageBox.Show("Błąd: "+ex.Message,"Konfiguracja",MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
    }

    private void butAddUwaga_Click(object sender,EventArgs e) {
      // ShowDialog blocks until the dialog closes. Only after that does ZaladujUwagi reload the
      // notes, and the grid and its combo column are rebound so a new entry shows up.
      AddUwaga addC=new AddUwaga(ConnEmoStr);
      addC.evLog=evLog;
      addC.ShowDialog();
      ZaladujUwagi();

      dGVuwagi.DataSource=lUwagi;
      GridViewComboBoxColumn gvcComboBox=dGVuwagi.Columns["Uwaga"] as GridViewComboBoxColumn;
      gvcComboBox.DataSource=lDicUwagi;
      gvcComboBox.DisplayMember="Nazwa";
      // Display and value members are both "Nazwa", so the cell stores the note's name rather than
      // an id.
      gvcComboBox.ValueMember="Nazwa";
    }

    /// <summary>
    /// When checked, the current selections of both status lists are kept in fields, and both
    /// settings are emptied. cbWithOutOrderUpdate is then disabled, while
    /// cbUpdateOrderOnlyWithStatus is enabled and rebound to lShopStateUpdate. When unchecked, the
    /// kept selections are restored, once each because the fields are then nulled, and items are
    /// re-checked from the settings. The enabled states are also swapped back.
    /// </summary>
    private void chkAktualizujZamowieniaTylkoZeStatusem_CheckStateChanged(object sender,EventArgs e) {
      if(((RadCheckBox)sender).Checked) {
        cbUpdateOrderOnlyWithStatus.Enabled=true;
        // The cast needs item values that are boxed ints. Ids of 0 or below are dropped from the
        // kept selection.
        _previousStatusAktualizacji=cbWithOutOrderUpdate.CheckedItems.Cast<RadCheckedListDataItem>().Select(item => (int)item.Value).Where(value => value>0).ToList();
        cbWithOutOrderUpdate.DataSource=null;
        for(int i=cbWithOutOrderUpdate.Items.Count-1;i>0;i--)
          cbWithOutOrderUpdate.Items.RemoveAt(i);
        uProdukty.StatusAktualizacji=new List<int>();
        cbWithOutOrderUpdate.Enabled=false;

        _previousUpdateOrderOnlyWithStatus=cbUpdateOrderOnlyWithStatus.CheckedItems.Cast<RadCheckedListDataItem>().Select(item => (int)item.Value).Where(value => value>0).ToList();
        cbUpdateOrderOnlyWithStatus.DataSource=null;
        for(int i=cbUpdateOrderOnlyWithStatus.Items.Count-1;i>0;i--)
          cbUpdateOrderOnlyWithStatus.Items.RemoveAt(i);
        uProdukty.UpdateOrderOnlyWithStatus=new List<int>();
        cbUpdateOrderOnlyWithStatus.DataSource=lShopStateUpdate;
        cbUpdateOrderOnlyWithStatus.DisplayMember="Nazwa";
        cbUpdateOrderOnlyWithStatus.ValueMember="Id";
      } else {
        if(_previousStatusAktualizacji!=null) {
          uProdukty.StatusAktualizacji=_previousStatusAktualizacji;
          _previousStatusAktualizacji=null;
        }
        cbWithOutOrderUpdate.DataSource=lShopState;
        cbWithOutOrderUpdate.DisplayMember="Nazwa";
        cbWithOutOrderUpdate.ValueMember="Id";
        // Only items bound to a Record are touched. Each one is checked exactly when its Id is in
        // the restored setting.
        foreach(RadListDataItem item in cbWithOutOrderUpdate.Items) {
          RadCheckedListDataItem itemChecked=item as RadCheckedListDataItem;
          var value=itemChecked?.DataBoundItem as lormeVan.Get.Ustawienia.Record;
          if(value!=null) {
            itemChecked.Checked=uProdukty.StatusAktualizacji.Contains(value.Id.Value);
          }
        }
        cbWithOutOrderUpdate.Enabled=true;

        if(_previousUpdateOrderOnlyWithStatus!=null) {
          uProdukty.UpdateOrderOnlyWithStatus=_previousUpdateOrderOnlyWithStatus;
          _previousUpdateOrderOnlyWithStatus=null;
        }
        cbUpdateOrderOnlyWithStatus.DataSource=lShopStateUpdate;
        cbUpdateOrderOnlyWithStatus.DisplayMember="Nazwa";
        cbUpdateOrderOnlyWithStatus.ValueMember="Id";
        foreach(RadListDataItem item in cbUpdateOrderOnlyWithStatus.Items) {
          RadCheckedListDataItem itemChecked=item as RadCheckedListDataItem;
          var value=itemChecked?.DataBoundItem as lormeVan.Get.Ustawienia.Record;
          if(value!=null) {
            itemChecked.Checked=uProdukty.UpdateOrderOnlyWithStatus.Contains(value.Id.Value);
          }
        }
        cbUpdateOrderOnlyWithStatus.Enabled=false;
      }
    }

    private void rGVMapaVAT_MouseClick(object sender,MouseEventArgs e) {
      try {
        // Only the right mouse button opens the menu; any other click returns at once.
        if(e.Button!=MouseButtons.Right)
          return;

        RadElement element=rGVMapaVAT.ElementTree.GetElementAtPoint(e.Location);
        GridViewRowInfo rowInfo=null;

        // Walks up the element tree from the hit point to the enclosing data row. A click on a
        // header or an empty area finds none and returns.
        while(element!=null && rowInfo==null) {
          if(element is GridDataRowElement dataRowElement) {
            rowInfo=dataRowElement.RowInfo;
          }
          element=element.Parent;
        }

        if(rowInfo==null)
          return;

        // A right click outside the current selection selects only that row. A click inside it
        // keeps the multi-selection and just moves the current row.
        if(!rGVMapaVAT.SelectedRows.Contains(rowInfo)) {
          rGVMapaVAT.ClearSelection();
          rGVMapaVAT.CurrentRow=rowInfo;
          rowInfo.IsSelected=true;
        } else {
          rGVMapaVAT.CurrentRow=rowInfo;
        }

        // The selection is captured now, so the rate items act on the rows selected when the menu
        // opened.
        var selectedRows=rGVMapaVAT.SelectedRows.OfType<GridViewDataRowInfo>().ToList();

        // Rates are grouped as EU only when the "VAT" table has a "Magazyn" column whose value is
        // 1. Without that column every rate goes under the non-EU submenu.
        bool HasWarehouse=DSA.Tables["VAT"].Columns.Contains("Magazyn");

        var UE=new List<string>();
        var PozaUE=new List<string>();

        RadContextMenu contextMenu=new RadContextMenu();

        RadMenuItem itemEU=new RadMenuItem("Wszystkie stawki UE");
        RadMenuItem itemPozaEU=new RadMenuItem("Wszystkie stawki spoza UE");

        foreach(DataRow r in DSA.Tables["VAT"].Rows) {
          // A null or DBNull Id becomes "-1", and Id "0" is left out of the menu. For example, a
          // row with Id 5 and Magazyn 1 becomes an item under the EU submenu, and "5" is added to
          // UE.
          string IdStr=r["Id"]==null || r["Id"]==DBNull.Value ? "-1" : r["Id"].ToString();
          if(IdStr=="0")
            continue;
          string vatname=r["Nazwa"].ToString();
          bool isUE=(HasWarehouse && r["Magazyn"]!=DBNull.Value && Convert.ToInt32(r["Magazyn"])==1);
          string capturedId=IdStr;
          var capturedRow=rowInfo;

          RadMenuItem item=new RadMenuItem(vatname);
          item.Click+=(s,ev) => {
            foreach(var row in selectedRows) {
              // "Id wapro" and "Podatek VAT" both receive the rate id. The "UE" cell is not
              // changed by these items.
              row.Cells["Id wapro"].Value=capturedId;
              row.Cells["Podatek VAT"].Value=capturedId;
              row.Cells["Nazwa podatku"].Value=vatname;
            }
          };
          if(isUE) {
            itemEU.Items.Add(item);
            UE.Add(capturedId);
          } else {
            itemPozaEU.Items.Add(item);
            PozaUE.Add(capturedId);
          }
        }

        RadMenuItem itemUE=new RadMenuItem("Ustaw domyślną stawkę wewnątrz UE");
        RadMenuItem itemPozaUE=new RadMenuItem("Ustaw domyślną stawkę poza UE");
        itemUE.Click+=(s,ev) => {
          // Scans dGVStawki from index 1 and takes the first rate whose id is in UE. It writes
          // that rate only to the clicked row, not to the whole selection, and sets "UE" to 1. If
          // no rate matches, nothing changes.
          for(int i=1;i<dGVStawki.RowCount;i++) {
            if(UE.Contains(dGVStawki.Rows[i].Cells["Id wapro"].Value.ToString())) {
              rGVMapaVAT.Rows[rowInfo.Index].Cells["Id wapro"].Value=dGVStawki.Rows[i].Cells["Id wapro"].Value.ToString();
              rGVMapaVAT.Rows[rowInfo.Index].Cells["Podatek VAT"].Value=dGVStawki.Rows[i].Cells["Id wapro"].Value.ToString();
              rGVMapaVAT.Rows[rowInfo.Index].Cells["Nazwa podatku"].Value=dGVStawki.Rows[i].Cells["Nazwa"].Value.ToString();
              rGVMapaVAT.Rows[rowInfo.Index].Cells["UE"].Value=1;
              break;
            }
          }
        };
        itemPozaUE.Click+=(s,ev) => {
          // Same as the EU default, using the PozaUE ids, and it sets "UE" to 0.
          for(int i=1;i<dGVStawki.RowCount;i++) {
            if(PozaUE.Contains(dGVStawki.Rows[i].Cells["Id wapro"].Value.ToString())) {
              rGVMapaVAT.Rows[rowInfo.Index].Cells["Id wapro"].Value=dGVStawki.Rows[i].Cells["Id wapro"].Value.ToString();
              rGVMapaVAT.Rows[rowInfo.Index].Cells["Podatek VAT"].Value=dGVStawki.Rows[i].Cells["Id wapro"].Value.ToString();
              rGVMapaVAT.Rows[rowInfo.Index].Cells["Nazwa podatku"].Value=dGVStawki.Rows[i].Cells["Nazwa"].Value.ToString();
              rGVMapaVAT.Rows[rowInfo.Index].Cells["UE"].Value=0;
              break;
            }
          }
        };

        contextMenu.Items.Add(itemEU);
        contextMenu.Items.Add(itemPozaEU);
        contextMenu.Items.Add(new RadMenuSeparatorItem());
        contextMenu.Items.Add(itemUE);
        contextMenu.Items.Add(itemPozaUE);
        contextMenu.Items.Add(new RadMenuSeparatorItem());

        RadMenuItem itemShops=new RadMenuItem("Ustaw stawki VAT według sklepu");
        // A shop is listed only when s_Wlaczony is 1, s_Typ is "EU_VAT" and s_Login is not empty.
        // Shops are sorted by name.
        foreach(var shop in lShops.Where(w => w.s_Wlaczony.GetValueOrDefault() == 1 && w.s_Typ == "EU_VAT" && !string.IsNullOrEmpty(w.s_Login)).OrderBy(o => o.s_Nazwa)) {
          var capturedShop=shop;
          RadMenuItem itemShop=new RadMenuItem(shop.s_Nazwa);
          itemShop.Click+=(s,ev) => {
            // listShops is replaced by a one-element list because LoadTaxFromShop reads its first
            // entry.
            listShops=new List<model.sklepy>();
            listShops.Add(capturedShop);
            LoadTaxFromShop(rowInfo);
          };
          itemShops.Items.Add(itemShop);
        }

        contextMenu.Items.Add(itemShops);
        contextMenu.Items.Add(new RadMenuSeparatorItem());

        int Count=selectedRows.Count();
        // With one or more selected rows the label shows the count. The click always saves the
        // whole rGVMapaVAT grid and then reloads it.
        RadMenuItem itemZapisz=new RadMenuItem(Count >= 1 ? $"Ustaw dla zaznaczonych ({Count})" : "Zapisz");
        itemZapisz.Click+=(s,ev) => {
          uProdukty.ZapiszMapeVAT(rGVMapaVAT);
          MessageBox.Show("Ustawienia zostały zapisane!","Administracja",MessageBoxButtons.OK,MessageBoxIcon.Information);
          ZaladujGridaMapaVAT();
        };

        contextMenu.Items.Add(itemZapisz);
        contextMenu.Show(rGVMapaVAT,e.Location);
      } catch(Exception er) {
        MessageBox.Show(this,"Błąd: "+er.Message,"Administracja",MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The VAT map of the shop (setting) in listShops for the row's country is copied into the
    /// row; saving stays with the menu's "Zapisz".
    /// </summary>
    private void LoadTaxFromShop(GridViewRowInfo rowInfo) {
      try {
        // Returns without a message when the row is not bound to a tax_map or when listShops is
        // empty.
        if(!(rowInfo.DataBoundItem is model.tax_map row) || listShops.Count==0)
          return;
        int shopId=listShops[0].s_Id;
        using(model.emow2s dc=new model.emow2s(ConnEmoStr)) {
          // Looks up the first mapping stored for the chosen shop with the same country as the
          // row.
          model.tax_map shopTax=dc.tax_maps.FirstOrDefault(x => x.tax_Sklep==shopId && x.tax_Kraj==row.tax_Kraj);
          if(shopTax==null) {
            MessageBox.Show(this,"Sklep "+listShops[0].s_Nazwa+" nie ma stawki dla kraju "+row.tax_Kraj,"Mapa VAT",MessageBoxButtons.OK,MessageBoxIcon.Information);
            return;
          }
          // Only these five fields are copied onto the grid's bound object. The row's country and
          // other fields stay as they were.
          row.tax_VatId=shopTax.tax_VatId;
          row.tax_NewVatId=shopTax.tax_NewVatId;
          row.tax_IsCompany=shopTax.tax_IsCompany;
          row.tax_TypeTransaction=shopTax.tax_TypeTransaction;
          row.tax_IsNet=shopTax.tax_IsNet;
        }
        // The values were changed on the bound object rather than through the cells, so the
        // template is refreshed to redraw them.
        rGVMapaVAT.MasterTemplate.Refresh();
      } catch(Exception er) {
        MessageBox.Show(this,"Błąd: "+er.Message,"Mapa VAT",MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
    }
  }
}
