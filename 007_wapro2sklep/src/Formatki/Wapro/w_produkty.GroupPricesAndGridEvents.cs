/*
 * Builds per-group prices for one product and handles the product grid's formatting, double-click,
 * copy and edit events on the products form. SetPriceforProduct reads the form's lProdukty,
 * lGroup, lPriceItem and lPriceGroup lists, which must already be filled, and is called from the
 * "ceny" double-click branch. Double-clicks open dialogs for description, stock and prices, and an
 * edited description is written back into lProdukty. RowsChanging asks for confirmation before a
 * shop name edit and records a Yes in ConfirmChangeName. RowsChanged then saves the edited row's
 * texts to the opis table.
 */
using lormeVan.Get.Produkty;
using ixraLio.Eksport.Interface.Produkt;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Telerik.WinControls.UI;
using System.Linq;
using System.Windows.Forms;
using Helpers = bralaVik.Helpers;
using Rejestry = bralaVik.Rejestry.Helpers;
using System.Diagnostics;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty: RadForm
    {
        /// <summary>
        /// Returns an empty list when no product has this Id or when any of the three price lists
        /// is null. Otherwise it returns one entry per exported group, each with Qty 1 and the
        /// given sku.
        /// </summary>
        private List<GroupPrice> SetPriceforProduct(int id, string sku)
        {
            var xProduct = lProdukty.Where(x => x.Id == id).FirstOrDefault();

            var lPrice = new List<GroupPrice>();

            if (xProduct != null)
            {
                if (lGroup != null && lPriceItem != null && lPriceGroup != null)
                {
                    // Only the groups chosen for export (LoadGroup sets Export) get a price.
                    foreach (var item in lGroup.Where(x => x.Export))
                    {
                        // The item-level price row is matched on the product's IdP, not on the id
                        // passed in.
                        var iPrice = lPriceItem.Where(x => x.ID_GRUPY == item.ID_GRUPY && x.ID_ARTYKULU == xProduct.IdP).FirstOrDefault();

                        // A category-level price row is looked up only when the product has a
                        // Grupa value.
                        var gPrice = lPriceGroup.Where(x => x.ID_GRUPY == item.ID_GRUPY && xProduct.Grupa.HasValue && x.ID_KATEGORII == xProduct.Grupa.Value).FirstOrDefault();

                        var newprice = new GroupPrice();

                        newprice.SKU = sku;

                        newprice.Name = item.Nazwa;
                        newprice.Qty = 1;

                        decimal calProc = 100;

                        // A stored item price with a positive gross wins outright: it is used as
                        // is, and Discount is 0.
                        if (iPrice != null && iPrice.Gross > 0)
                        {
                            newprice.Discount = 0;

                            newprice.Gross = (decimal)iPrice.Gross;
                            newprice.Net = iPrice.Net ?? 0;
                        }
                        else
                        {

                            // The markup comes from the first source found: the item row's Narzut
                            // (even when its gross is not positive), then the category row's, then
                            // the group's own. A missing Narzut counts as 0.
                            newprice.Discount = iPrice != null ? iPrice.Narzut ?? 0 : ((gPrice != null) ? gPrice.Narzut ?? 0 : item.Narzut ?? 0);
                            // calProc is 100 plus the same markup, as a percentage. For example,
                            // Narzut 15 gives 115, so Brutto 200 becomes 230. A Narzut of -10
                            // gives 90, a 10% reduction.
                            calProc += (iPrice != null) ? iPrice.Narzut ?? 0 : (gPrice != null) ? gPrice.Narzut ?? 0 : item.Narzut ?? 0;


                            // Brutto and Netto must both have values here; each is scaled by the
                            // same factor.
                            newprice.Gross = xProduct.Brutto.Value * (calProc / 100);
                            newprice.Net = xProduct.Netto.Value * (calProc / 100);

                        }
                        lPrice.Add(newprice);
                    }
                }
            }

            return lPrice;

        }

        /// <summary>
        /// Marks SKU cells whose text starts or ends with whitespace by giving them an amber fill.
        /// </summary>
        private void dGProdukty_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo != null && e.CellElement.ColumnInfo.Name == "_aggregator_attributes_sku")
            {
                string value = e.CellElement.Value as string;
                if (!string.IsNullOrEmpty(value) && (char.IsWhiteSpace(value[0]) || char.IsWhiteSpace(value[value.Length - 1])))
                {
                    e.CellElement.DrawFill = true;
                    e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    e.CellElement.BackColor = System.Drawing.Color.FromArgb(255, 209, 102);
                }
                else
                {
                    // Grid cell elements are reused while scrolling, so the local fill values are
                    // cleared for every other value. Without this, a highlight would stay on cells
                    // that now show a clean SKU.
                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
        }

        private void dGProdukty_CellDoubleClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // Columns are told apart by header text, and RowIndex > -1 leaves out header rows.
            if (dGProdukty.Columns[e.ColumnIndex].HeaderText == "opis" && e.RowIndex > -1)
            {
                try
                {

                    var id = 0;
                    // If the id does not parse, it stays 0 and the dialog opens for product 0.
                    int.TryParse(dGProdukty.Rows[e.RowIndex].Cells["id"].Value.ToString(), out id);

                    w_opis w = new w_opis(ConnStr);

                    w.Produkt = id;
                    w.Sklep = IdUstawienia;
                    w.opis = dGProdukty.Rows[e.RowIndex].Cells["opis"].Value.ToString();
                    // The dialog is modal. Once it closes, its opis text is copied into every
                    // lProdukty entry with that id, even if nothing was changed.
                    w.ShowDialog();

                    var item = lProdukty.Where(x => x.id == id);

                    foreach (var xitem in item)
                    {
                        xitem.Opis = w.opis;
                    }

                }
                catch (Exception xx)
                {
                    // Any failure, such as an empty id or opis cell, is shown to the user rather
                    // than thrown.
                    MessageBox.Show(this, "Nie udało się aktualizować Opisu Produktu:" + xx.Message, "Problem Ogólny", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else if (dGProdukty.Columns[e.ColumnIndex].HeaderText == "Symbol" && e.RowIndex > -1)
            {
                // The symbol is trimmed before it is matched against lStany.Symbol and
                // lProdukty.Sku.
                var sku = dGProdukty.Rows[e.RowIndex].Cells["Symbol"].Value.ToString().Trim();

                var frm_stany = new w_Stany();
                frm_stany.Text += string.Format(" {0}", sku);
                frm_stany.lStany = lStany.Where(x => x.Symbol == sku).ToList();
                // The komplet cell is compared with its string form, so only a value that prints
                // as "True" counts as set.
                frm_stany.IsKomplet = dGProdukty.Rows[e.RowIndex].Cells["komplet"].Value.ToString() == "True" ? true : false;
                var item = lProdukty.Where(x => x.Sku == sku).ToList();
                if (item.Count > 0)
                {
                    // An extra row is added, holding the summed Qty of every lProdukty entry with
                    // this SKU, with StanZestaw 0.
                    frm_stany.lStany.Add(new ExportWarehouse { MagazynNazwa = "MAGAZYN MAGENTO", Stan = item.Sum(x => x.Qty), StanZestaw = 0 });
                }

                frm_stany.ShowDialog();

            }
            else if (dGProdukty.Columns[e.ColumnIndex].HeaderText == "ceny" && e.RowIndex > -1)
            {
                // Group prices are shown only when group price tracking is on. Otherwise the user
                // gets an information message.
                if (uProdukty.GroupPrices)
                {
                    var id = 0;
                    int.TryParse(dGProdukty.Rows[e.RowIndex].Cells["id"].Value.ToString(), out id);

                    var sku = dGProdukty.Rows[e.RowIndex].Cells["Symbol"].Value.ToString();

                    w_prices w = new w_prices();
                    // Unlike the stock branch, the Symbol is passed here without trimming.
                    w.lPrices = SetPriceforProduct(id, dGProdukty.Rows[e.RowIndex].Cells["Symbol"].Value.ToString());
                    w.Text += string.Format(" {0}", sku);

                    w.ShowDialog();
                }
                else
                {
                    MessageBox.Show(this, "Brak aktywnego sledzenia cen po grupie lub brakuje modółu", "Powiaodmlenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Runs after a cell edit (PropertyName "Cells") and saves only the first changed row. The
        /// row's opis record is matched by product id, shop and variant.
        /// </summary>
        private void dGProdukty_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            /*
             Zarządzanie opisami
             */

            if (e.NewItems != null && e.NewItems.Count > 0 && e.PropertyName == "Cells")
            {
                try
                {
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;
                    if (row != null)
                    {


                        opis o = null;

                        // A fresh database context is opened for each edit and disposed at the end
                        // of the block.
                        using (var db = new emow2s(ConnEmo.ConnectionString))
                        {
                            int produkt = 0;
                            int.TryParse(row.Cells["id"].Value.ToString(), out produkt);
                            int wirtualny = 0;
                            int.TryParse(row.Cells["Wirtualny"].Value.ToString(), out wirtualny);

                            // A positive Wirtualny selects the record for that variant. Otherwise
                            // a record stored with 0 or null counts as the base product.
                            if (wirtualny > 0)
                            {
                                o = db.opis
                                    .Where(x =>
                                    x.o_Produkt == produkt
                                            && x.o_Sklep == Form1.SklepId
                                            && x.o_Wirtualny == wirtualny)
                                    .FirstOrDefault();
                            }
                            else
                            {
                                // Wirtualny = 0 
                                o = db.opis
                                    .Where(x =>
                                    x.o_Produkt == produkt
                                            && x.o_Sklep == Form1.SklepId
                                            && (x.o_Wirtualny == 0 || x.o_Wirtualny == null))
                                    .FirstOrDefault();
                            }


                            // If no record exists, a new one is inserted with the keys and the
                            // five text fields. If one exists, all five fields are overwritten
                            // from the row.
                            if (o == null)
                            {
                                o = new opis();

                                o.o_Produkt = produkt;
                                o.o_Sklep = Form1.SklepId;
                                o.o_Wirtualny = wirtualny;

                                // A null cell is stored as an empty string, never as null.
                                o.o_Nazwa = row.Cells["Name"].Value == null ? string.Empty : row.Cells["Name"].Value.ToString();
                                o.o_Keywords = row.Cells["metakeys"].Value == null ? string.Empty : row.Cells["metakeys"].Value.ToString();
                                o.o_Description = row.Cells["desc"].Value == null ? string.Empty : row.Cells["desc"].Value.ToString();
                                o.o_Title = row.Cells["title"].Value == null ? string.Empty : row.Cells["title"].Value.ToString();
                                o.o_Tag = row.Cells["_aggregator_attributes_sekcja"].Value == null ? string.Empty : row.Cells["_aggregator_attributes_sekcja"].Value.ToString();

                                db.opis.Add(o);
                                db.SaveChanges();
                            }
                            else
                            {
                                o.o_Nazwa = row.Cells["Name"].Value == null ? string.Empty : row.Cells["Name"].Value.ToString();
                                o.o_Keywords = row.Cells["metakeys"].Value == null ? string.Empty : row.Cells["metakeys"].Value.ToString();
                                o.o_Description = row.Cells["desc"].Value == null ? string.Empty : row.Cells["desc"].Value.ToString();
                                o.o_Title = row.Cells["title"].Value == null ? string.Empty : row.Cells["title"].Value.ToString();
                                o.o_Tag = row.Cells["_aggregator_attributes_sekcja"].Value == null ? string.Empty : row.Cells["_aggregator_attributes_sekcja"].Value.ToString();

                                db.SaveChanges();

                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Errors are written to the event log only when evLog is set. Either way, the
                    // edit stays in the grid.
                    if (evLog != null)
                    {
                        evLog.WriteEntry("e_dGProdukty_RowsChanged->" + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the grid's own copy with the text of the current cell only. If that cell is
        /// null, the clipboard is left as it was.
        /// </summary>
        private void dGProdukty_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (dGProdukty.CurrentCell.Value != null)
            {
                Clipboard.SetText(dGProdukty.CurrentCell.Value.ToString());
            }
        }

        private void dGProdukty_RowsChanging(object sender, GridViewCollectionChangingEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0 && e.PropertyName == "Cells")
            {
                try
                {
                    // Only edits in the ekstern_sklep_name column need confirmation.
                    if (e.NewItems[0] is GridViewDataRowInfo row && dGProdukty.CurrentColumn.Name == "ekstern_sklep_name")
                    {

                        // Once ConfirmChangeName is true, the condition short-circuits and the
                        // question is skipped for later edits.
                        if (ConfirmChangeName || MessageBox.Show(this, "Czy na pewno zmienić nazwę produktu dla wszystkich sklepów w magazynie ?", "Potwierdz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ConfirmChangeName = true;

                        }
                        else
                        {
                            // Cancelling here rejects the edit before RowsChanged can save it.
                            e.Cancel = true;
                        }
                    }

                }
                catch (Exception)
                {

                }
            }
        }
    }
}
