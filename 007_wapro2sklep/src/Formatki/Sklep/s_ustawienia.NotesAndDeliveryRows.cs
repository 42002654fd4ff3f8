/*
 * Handles edits made in two Telerik grids on the shop settings form, plus a right-click menu on
 * one of them. When a row of the notes grid changes, the matching uwagi record for the current
 * setting (IdUstawienia) is loaded through a new emow2s context and overwritten from the row
 * cells. If another note of the same setting already holds the requested order, its order is
 * swapped in both the database and the in-memory lUwagi list. Changes in the deliveries grid are
 * turned into a delete, update or insert on the Deliveries table. The context menu removes the
 * selected delivery rows from the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using calbetro.Connection;
using bralaVik;
using wapro2sklep.model;
using bralaVik.Helpers;
using bralaVik.Rejestry;
using bralaVik.Rejestry.Helpers;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Delivery = wapro2sklep.model.Delivery;

namespace wapro2sklep.Formatki.Sklep {
public partial class s_ustawienia : RadForm {

/// <summary>
/// Only the first item of e.NewItems is handled. A row with no existing uwagi record for this
/// setting is ignored, so this handler never inserts notes, and refresh becomes true only when an
/// order swap happens.
/// </summary>
void dGVuwagi_RowsChanged(Object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e) {
    bool refresh = false;
    if (e.NewItems != null && e.NewItems.Count > 0) {
        try {
            GridViewDataRowInfo newRow = e.NewItems[0] as GridViewDataRowInfo;
            if (newRow != null) {
                using (emow2s connWapro2sklep = new emow2s(ConnEmoStr)) {
                    int id = (int)newRow.Cells["Id"].Value;
                    // An empty order cell counts as 0, so it can collide with another note already
                    // stored at order 0.
                    int order = newRow.Cells["Kolejnosc"].Value == null ? 0 : (int)newRow.Cells["Kolejnosc"].Value;
                    uwagi oldUwagi = connWapro2sklep.uwagi.Where(q => (q.u_Id == id) && (q.u_Sklep == IdUstawienia)).FirstOrDefault();
                    // This finds another note of the same setting that already uses the requested
                    // order. Example: the edited note moves from 2 to 5 while note B holds 5, so B
                    // receives 2 and the edited note receives 5.
                    uwagi oldOrder = connWapro2sklep.uwagi.Where(q => (q.u_Kolejnosc == order) && (q.u_Id != id) && (q.u_Sklep == IdUstawienia)).FirstOrDefault();
                    if (oldUwagi != null) {
                        if (oldOrder != null) {
                            // lUwagi is changed together with the database so the grid's list
                            // shows the swap without a reload.
                            lUwagi.Where(q => q.u_Id == oldOrder.u_Id).FirstOrDefault().u_Kolejnosc = oldUwagi.u_Kolejnosc;
                            // This must run before the edited note's u_Kolejnosc is overwritten
                            // further down, because it reads the old value.
                            oldOrder.u_Kolejnosc = oldUwagi.u_Kolejnosc;
                            connWapro2sklep.SingleUpdate(oldOrder);
                            refresh = true;
                        }
                        lUwagi.Where(q => q.u_Id == oldUwagi.u_Id).FirstOrDefault().u_Kolejnosc = order;
                        // Checkbox cells can be null, and null is stored as false.
                        oldUwagi.u_All = ((newRow.Cells["Wszyscy"].Value != null) && (bool)newRow.Cells["Wszyscy"].Value);
                        oldUwagi.u_BezPola = ((newRow.Cells["BezPola"].Value != null) && (bool)newRow.Cells["BezPola"].Value);
                        oldUwagi.u_Paragon = ((newRow.Cells["Paragon"].Value != null) && (bool)newRow.Cells["Paragon"].Value);
                        oldUwagi.u_Widok = ((newRow.Cells["Widok"].Value != null) && (bool)newRow.Cells["Widok"].Value);
                        oldUwagi.u_Faktura = ((newRow.Cells["Faktura"].Value != null) && (bool)newRow.Cells["Faktura"].Value);
                        // A null text cell is stored as an empty string, and so is a null SymbolPT
                        // cell below.
                        oldUwagi.u_Tekst = newRow.Cells["Tekst"].Value == null ? string.Empty : newRow.Cells["Tekst"].Value?.ToString();
                        oldUwagi.u_Kolejnosc = newRow.Cells["Kolejnosc"].Value == null ? 0 : (int)newRow.Cells["Kolejnosc"].Value; ;
                        oldUwagi.u_PoleWlasne = newRow.Cells["SymbolPT"].Value == null ? string.Empty : newRow.Cells["SymbolPT"].Value?.ToString();
                        connWapro2sklep.SingleUpdate(oldUwagi);

                        // When the note's dictionary entry is named OrderPaymentsHistoryKey, its
                        // Widok flag is copied into uProdukty.OrderPaymentsHistory, with null read
                        // as false.
                        if (oldUwagi.sl_uwagi.us_Nazwa == uwagi.OrderPaymentsHistoryKey) {
                            uProdukty.OrderPaymentsHistory = oldUwagi.u_Widok.GetValueOrDefault();
                        }
                    }
                }
            }
        }
        catch (Exception ex) {
            // Failures are only logged, and only when evLog is set.
            if (evLog != null) evLog.WriteEntry("Problem z dodaniem/edycją uwag: " + ex.Message, EventLogEntryType.Error);
        }
    }
    // The grid and its master template are both redrawn so the other note's new order becomes
    // visible.
    if (refresh) {
        dGVuwagi.Refresh();
        dGVuwagi.MasterTemplate.Refresh();
    }
}
/// <summary>
/// The path is chosen from e.Action and whether the row's Id matches a stored delivery. A Remove of
/// a known delivery deletes it, any other change to a known delivery updates it, and an unknown Id
/// inserts a new delivery.
/// </summary>
void RGVDeliveries_RowsChanged(Object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e) {
    if (e.NewItems != null && e.NewItems.Count > 0) {
        try {
            var newRow = e.NewItems[0] as GridViewDataRowInfo;
            if (newRow != null) {
                using (emow2s connWapro2sklep = new emow2s(ConnEmoStr)) {
                    int id = (int)newRow.Cells["Id"].Value;
                    Delivery delivery = connWapro2sklep.Deliveries.Where(q => q.delivery_Id == id).FirstOrDefault();
                    // Usuwanie dostawy
                    if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove && delivery != null) {
                        // These are the payment map links that point at the delivery being
                        // removed.
                        var deliveryPaymentMap = connWapro2sklep.PaymentMaps.Where(q => q.pmap_Delivery == delivery.delivery_Id).ToList();
                        bool question = true;
                        if (deliveryPaymentMap.Count > 0) {
                            // Yes deletes the links first and then the delivery; No keeps both. A
                            // delivery without links is deleted without asking.
                            if (MessageBox.Show(this, "Dostawa " + delivery.delivery_Name + " występuje w tabeli Połączeń!\nCzy usunąć powiązania?\nTak - Usuń dostawę i wszystkie powiązania z tabeli połączeń.\nNie - Nic nie rób.", "Usuwanie dostawy", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                connWapro2sklep.PaymentMaps.BulkDelete(deliveryPaymentMap);
                            }
                            else {
                                question = false;
                            }
                        }
                        if (question) {
                            connWapro2sklep.Deliveries.SingleDelete(delivery);
                            connWapro2sklep.SaveChanges();
                        }
                    }
                    // Modyfikowanie dostawy
                    else if (delivery != null) {
                        // The entity is tracked by the context, so SaveChanges writes these
                        // fields; null cells become empty strings.
                        delivery.delivery_Name = newRow.Cells["Name"].Value != null ? newRow.Cells["Name"].Value.ToString() : string.Empty;
                        delivery.delivery_SKU = newRow.Cells["SKU"].Value != null ? newRow.Cells["SKU"].Value.ToString() : string.Empty;
                        delivery.delivery_TAX = newRow.Cells["TAX"].Value != null ? newRow.Cells["TAX"].Value.ToString() : string.Empty;
                        connWapro2sklep.SaveChanges();
                    }
                    // Dodawanie dostawy
                    else {
                        delivery = new Delivery();
                        // The new delivery is tied to the setting currently being edited.
                        delivery.delivery_Setting = IdUstawienia;
                        delivery.delivery_SKU = newRow.Cells["SKU"].Value != null ? newRow.Cells["SKU"].Value.ToString() : string.Empty;
                        delivery.delivery_Name = newRow.Cells["Name"].Value != null ? newRow.Cells["Name"].Value.ToString() : string.Empty;
                        delivery.delivery_TAX = newRow.Cells["TAX"].Value != null ? newRow.Cells["TAX"].Value.ToString() : string.Empty;
                        connWapro2sklep.Deliveries.SingleInsert(delivery);
                        connWapro2sklep.SaveChanges();

                        // The delivery_Id held after saving is written back into the Id cell, so
                        // later edits of this row take the update path instead of inserting again.
                        newRow.Cells["Id"].Value = delivery.delivery_Id;
                    }
                }
            }
        }
        catch (Exception ex) {
            if (evLog != null) evLog.WriteEntry("Problem z dodawaniem/edycją sposobów dostawy: " + ex.Message, EventLogEntryType.Error);
        }
    }
}
void RGVDeliveries_MouseClick(Object sender, MouseEventArgs e) {
    try {
        // Only right clicks open the menu.
        if (e.Button != MouseButtons.Right) return;

        RadElement el = RGVDeliveries.ElementTree.GetElementAtPoint(e.Location);

        GridViewRowInfo row = null;
        GridViewColumn col = null;

        // The loop climbs from the element under the pointer through its parents until it has
        // found both a row and a column. A row element alone supplies the row but no column.
        while (el != null && (row == null || col == null)) {
            if (el is GridDataCellElement cell) {
                if (row == null) row = cell.RowInfo;
                if (col == null) col = cell.ColumnInfo;
            }
            else if (el is GridDataRowElement rowElem && row == null) {
                row = rowElem.RowInfo;
            }
            el = el.Parent;
        }

        if (row == null) return;
        // The menu appears only over a cell of the Name column.
        if (col == null || col.Name != "Name") return;

        // שמירת בחירה אם אין בחירה קיימת
        if (!RGVDeliveries.SelectedRows.Contains(row)) {
            RGVDeliveries.ClearSelection();
            RGVDeliveries.CurrentRow = row;
            row.IsSelected = true;
        }
        else {
            RGVDeliveries.CurrentRow = row;
        }

        // אוספים כל השורות הנבחרות אל משתנה-מקומי (ולא גישה דרך ה-UI בתוך הלמבדה)
        List<GridViewDataRowInfo> capturedSel =
            RGVDeliveries.SelectedRows.OfType<GridViewDataRowInfo>().ToList();

        // The title shows how many rows were captured for removal.
        string title = capturedSel.Count >= 1
            ? $"Usuń marki ({capturedSel.Count} zaznaczonych)"
            : "Usuń markę";

        RadMenuItem mnu = new RadMenuItem(title);
        // The handler removes the captured rows from the grid's Rows collection, not whatever is
        // selected when the item is clicked.
        mnu.Click += (x, ex) => {
            // מחיקה לפי הרשימה שצילמנו
            foreach (GridViewDataRowInfo r in capturedSel) {
                RGVDeliveries.Rows.Remove(r);
            }
        };

        RadContextMenu menu = new RadContextMenu();
        menu.Items.Add(mnu);
        // The location is relative to the grid because it comes from the grid's own mouse event.
        menu.Show(RGVDeliveries, e.Location);
    }
    catch (Exception ex) {
        // Any error while locating the row or building the menu is reported to the user instead of
        // being logged.
        MessageBox.Show(this, "Błąd otwarcia menu kontekstowego: " + ex.Message,
            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
}
}
