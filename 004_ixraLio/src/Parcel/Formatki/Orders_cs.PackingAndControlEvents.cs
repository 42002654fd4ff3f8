/*
 * Handles the packing actions of the order grid. A double-click or a context-menu item sends the
 * selected row to ActionPacking with a PackingAction. ActionPacking either edits an order's phone,
 * delivery point and address through the DeliveryAdresses dialog, or, for rows whose package type
 * has SKU "Manual", opens PackageSizes_cs. The dialog's results are written back to the grid
 * cells, to the in-memory record in lOrders and to the shared ManyPackages list. The order is then
 * serialized into a waybill_prepare record, which bwAsync_DoWork inserts or updates by OrderId on
 * a background worker. Other handlers remove a saved record and reload the form, register a
 * payment name as COD, and limit copying to the current cell.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using lormeVan.Set.Kontrahent;
using ixraLio.objekty;
using ixraLio.Parcel.Interface.Pricing;
using ixraLio.Parcel.model;
using Newtonsoft.Json;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;
using AppConfiguration = calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Formatki do przygotowania dla kuriera paczek
    /// </summary>
    public partial class Orders_cs : RadForm
    {
        #region Kontrolki

        /// <summary>
        /// Akcja po kliknięciu
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="action"></param>
        private void ActionPacking(GridViewRowInfo row, GridViewColumn column, PackingAction action= PackingAction.Auto)
        {
            // Header and new-row entries have a negative index, so only data rows (index 0 or
            // more) are handled; for any other row the method does nothing.
            if (row.Index > -1)
            {
                // Answering Yes resets the cell to "Manualnie", which makes the PackageSize test
                // below pick the packing branch. Answering No keeps "Gotowe", but the method still
                // continues and can reach that branch through column.Index > 0.
                if (row.Cells["PackageSize"].Value?.ToString() == "Gotowe")
                {
                    if (MessageBox.Show(" Przesyłka jest już gotową, czy chcesz poprawić parametry przesyłki ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        row.Cells["PackageSize"].Value = "Manualnie";
                    }
                }

                // The address branch only edits contact and address data; it never opens the
                // package dialog or saves a waybill_prepare record.
                if (action == PackingAction.ShowAddress)
                {
                    int OrderId = (int)row.Cells["Id"].Value;
                    // The grid row and the in-memory order are linked only through the Id cell,
                    // which must hold an int for this cast.
                    UniversalControl.Order rekord = lOrders.Where(a => a.Id == OrderId).FirstOrDefault();
                    // Every address whose Id equals the order's DeliveryAddressId is passed to the
                    // dialog, but only the first of them receives the edited address below.
                    List<UniversalControl.MiejsceDostawy> lDeliveryAddresses = lDeliveryAddress.Where(a => a.Id == rekord.DeliveryAddressId).ToList();

                    DeliveryAdresses deliveryAdressesPackage = new DeliveryAdresses(EmoProgramName, evLog, AppConfig, UrlAPI, OnlyOneConnection, ConnStrEmo);
                    deliveryAdressesPackage.lPrepareAddress = lDeliveryAddresses;
                    deliveryAdressesPackage.DeliveryPointbyERP = this.DeliveryPointbyERP;
                    deliveryAdressesPackage.AdresDostawyzKontrahenta = this.AdresDostawyzKontrahenta;
                    deliveryAdressesPackage.IdProgramu = this.IdProgramu;
                    deliveryAdressesPackage.IdUstawienia = this.IdUstawienia;
                    deliveryAdressesPackage.IdKontrahenta = rekord.CustomerId;
                    deliveryAdressesPackage.CalbetroUserID = this.EmoUserID;
                    deliveryAdressesPackage.OrderID = rekord.Id;
                    deliveryAdressesPackage.Phone = rekord.Phone;
                    deliveryAdressesPackage.DeliveryPoint = rekord.DeliveryPoint;
                    // When a program user ID is set, the per-user flag decides whether the address
                    // can be edited; otherwise the global AllowChangeAddress setting applies.
                    deliveryAdressesPackage.IsAddressUpdate = EmoUserID.HasValue ? UserIsAddressEditable : uDeliveryMain.AllowChangeAddress;

                    // Changes are applied only on OK; any other result shows a "no changes" alert
                    // and leaves the method.
                    if (deliveryAdressesPackage.ShowDialog() == DialogResult.OK)
                    {

                        string NewPhone = deliveryAdressesPackage.GetPhone();
                        // An empty result keeps the current phone, so the dialog cannot clear a
                        // phone or a delivery point to an empty value.
                        if (!string.IsNullOrEmpty(NewPhone))
                        {
                            rekord.Phone = NewPhone;
                        }

                        string newDeliveryPoint = deliveryAdressesPackage.GetDeliveryPoint();
                        if (!string.IsNullOrEmpty(newDeliveryPoint))
                        {
                            rekord.DeliveryPoint = newDeliveryPoint;
                        }

                        // A null address means no address change. Otherwise the fields are copied
                        // one by one, and the names differ between the two types: Miasto is
                        // written to Miejscowosc.
                        Adres newAddress = deliveryAdressesPackage.GetAddress();
                        if (newAddress != null)
                        {
                            UniversalControl.MiejsceDostawy newDelivery = lDeliveryAddresses.FirstOrDefault();
                            if (newDelivery != null)
                            {
                                newDelivery.Nazwa = newAddress.Nazwa;
                                newDelivery.Miejscowosc = newAddress.Miasto;
                                newDelivery.NrDomu = newAddress.NrDomu;
                                newDelivery.NrLokalu = newAddress.NrLokalu;
                                newDelivery.Ulica = newAddress.Ulica;
                                newDelivery.KodPocztowy = newAddress.KodPocztowy;

                            }
                        }
                    }
                    else
                    {
                        // Uses the overload without a UI control, so the alert is built and shown
                        // directly on the calling UI thread.
                        ShowOrderQueuedAlert("Adresy", "Nie wprowadzono żadnych zmian.", false);
                        return;
                    }
                }
                else if (
                         (row.Cells["PackageSize"].Value == null)
                         || (row.Cells["PackageSize"].Value.ToString() == "Manualnie")
                         || string.IsNullOrEmpty(row.Cells["PackageSize"].Value.ToString())
                         || column.Index > 0
                         )
                {
                    // This branch is reached when PackageSize is null, empty or "Manualnie", or
                    // when the passed column is not the first one. A row that is already sized
                    // therefore opens the dialog again only through a column with an index above
                    // 0.
                    try
                    {
                        // A null PackageSizeId is read as 0. Only a package type with SKU "Manual"
                        // opens the dialog; any other type, or no match, ends the try block
                        // silently.
                        int checkPackage = (int)(row.Cells["PackageSizeId"].Value ?? 0);

                        var package = Shipping.GetPackageTypes(ConnStrEmo).Where(x => x.Id == checkPackage).FirstOrDefault();

                        if (package != null && package.SKU == "Manual")
                        {
                            int OrderId = (int)row.Cells["Id"].Value;
                            UniversalControl.Order rekord = lOrders.Where(a => a.Id == OrderId).FirstOrDefault();

                            // An order without a Delivery takes it from lDeliveries by DeliveryID.
                            // It can still stay null, and then the dialog is opened without a
                            // Delivery.
                            if (rekord.Delivery == null)
                            {
                                rekord.Delivery = lDeliveries.Where(a => a.delivery_Id == rekord.DeliveryID).FirstOrDefault();
                                if (uDeliveryMain.EnableDebug)
                                {
                                    evLog.WriteEntry(string.Format("Nie znaleziono Delivery  dla zamówienia {0}. Pobrano z bazy:{1}{2} ", rekord.Number, Environment.NewLine, JsonSerializeObject.SerializeObject(rekord.Delivery)), EventType.Information);

                                }
                            }

                            // The order's existing multi-package entries are loaded into the
                            // dialog, so it starts from what was chosen earlier.
                            List<Shipping.PackagePack> ManyPackagesForOrder = ManyPackages.Where(a => a.OrderID == OrderId).ToList();

                            PackageSizes_cs productPackages = new PackageSizes_cs(EmoProgramName, ConnStrEmo, IdUstawienia, evLog);
                            if (rekord.Delivery != null)
                            {
                                productPackages.Delivery = rekord.Delivery;
                                if (uDeliveryMain.EnableDebug)
                                {
                                    evLog.WriteEntry(string.Format("Nie znaleziono Delivery  dla zamówienia {0}. Pobrano z listy:{1}{2} ", rekord.Number, Environment.NewLine, JsonSerializeObject.SerializeObject(rekord.Delivery)), EventType.Information);
                                }
                            }

                            // Printer settings from the user account override the delivery's own
                            // values, on both the Delivery object and the dialog. For example,
                            // UserPrinter "P1" with a null UserTypePrinter replaces only the
                            // printer name and keeps the delivery's printer type.
                            if (productPackages.Delivery != null)
                            {
                                if (uDeliveryMain.EnableDebug)
                                {
                                    evLog.WriteEntry(string.Format("Ustawienia drukarki dla zamówienia {0}, pobrano z konta użytkownika. Drukarka {1}, Typ: {2} ",
                                                        rekord.Number, UserPrinter, UserTypePrinter.GetValueOrDefault(-1)),
                                                        EventType.Information);
                                }

                                if (!string.IsNullOrEmpty(UserPrinter))
                                {
                                    productPackages.Delivery.delivery_Printer = UserPrinter;
                                    productPackages.UserPrinter = UserPrinter;
                                }

                                if (UserTypePrinter.HasValue)
                                {
                                    productPackages.Delivery.delivery_TypePrinter = UserTypePrinter.Value;
                                    productPackages.UserTypePrinter = UserTypePrinter.Value;
                                }
                            }

                            productPackages.DeliveryPoint = rekord.DeliveryPoint;
                            productPackages.CustomerName = rekord.Customer;
                            // Compare mode is switched on only for the ComparePrices action.
                            productPackages.IsCompareMode = action == PackingAction.ComparePrices;
                            productPackages.ErpNumber = rekord.Number;
                            productPackages.Phone = rekord.Phone;

                            productPackages.uDeliveryMain = uDeliveryMain;
                            productPackages.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            productPackages.DeliveryID = rekord.DeliveryID;

                            productPackages.lItems = lItems.Where(x => x.OrderID == OrderId).ToList();

                            // The dialog offers only package types that share the DeliveryTypeID
                            // of the matched "Manual" type.
                            productPackages.lPackages = Shipping.GetPackageTypesID(package.DeliveryTypeID, ConnStrEmo);
                            productPackages.IsCOD = rekord.IsCOD.GetValueOrDefault();
                            productPackages.Label = rekord.Label.GetValueOrDefault();
                            productPackages.IsInsurance = rekord.IsInsurance.GetValueOrDefault();
                            productPackages.Amount = rekord.Amount;
                            productPackages.Description = rekord.Description;
                            productPackages.DescriptionDocument = rekord.DescriptionDocument;
                            productPackages.FlagID = rekord.ChangeFlag;
                            // The user's printer wins; the order's own printer is used only when
                            // no user printer is set.
                            productPackages.PrinterID = (!string.IsNullOrEmpty(UserPrinter) ? UserPrinter : rekord.Printer);
                            productPackages.Flags = lFlags;
                            productPackages.LoadManyPackages = ManyPackagesForOrder;
                            // The dialog is modal. Its outcome is read from IsOK, not from the
                            // DialogResult.
                            productPackages.ShowDialog();

                            if (productPackages.IsOK)
                            {
                                // The order's old entries are removed from the shared ManyPackages
                                // list first, so adding the dialog's list below does not duplicate
                                // them.
                                if (ManyPackagesForOrder.Count > 0)
                                {
                                    foreach (var manyPack in ManyPackagesForOrder)
                                    {
                                        ManyPackages.Remove(manyPack);
                                    }
                                }
                                rekord.Delivery = productPackages.Delivery;

                                // Every returned pack is tagged with this OrderId, and a pack
                                // without its own package (IdPackage 0 or less) gets the manual
                                // type's name and Id. idPackage ends as the IdPackage of the last
                                // pack. For example, packs with IdPackage 5 and 0 leave idPackage
                                // equal to package.Id.
                                ManyPackagesForOrder = productPackages.GetManyPackages();
                                int idPackage = 0;
                                if (ManyPackagesForOrder.Count > 0)
                                {
                                    foreach (var manyPack in ManyPackagesForOrder)
                                    {
                                        manyPack.OrderID = OrderId;
                                        if (manyPack.IdPackage <= 0)
                                        {
                                            manyPack.SKUPackage = package.Name;
                                            manyPack.IdPackage = package.Id;

                                        }
                                        idPackage = manyPack.IdPackage;
                                    }
                                    ManyPackages.AddRange(ManyPackagesForOrder);
                                }

                                // Each value is written to both the grid cell and the record, so
                                // the grid matches what is serialized into DeliveryJSON.
                                // TemplateID and Carrier are written only to the grid.
                                row.Cells["IsCOD"].Value = productPackages.IsCOD;
                                rekord.IsCOD = productPackages.IsCOD;

                                row.Cells["ChangeFlag"].Value = productPackages.FlagID;
                                rekord.ChangeFlag = productPackages.FlagID;


                                row.Cells["IsInsurance"].Value = productPackages.IsInsurance;
                                rekord.IsInsurance = productPackages.IsInsurance;

                                row.Cells["TemplateID"].Value = productPackages.Delivery.delivery_Template;
                                row.Cells["Carrier"].Value = productPackages.CurrierID;

                                // An empty PrinterID from the dialog keeps the row's and record's
                                // previous printer.
                                if (!string.IsNullOrEmpty(productPackages.PrinterID))
                                {
                                    row.Cells["Printer"].Value = productPackages.PrinterID;
                                    rekord.Printer = productPackages.PrinterID;
                                }

                                row.Cells["Label"].Value = productPackages.Label;
                                rekord.Label = productPackages.Label;

                                row.Cells["TypePrinter"].Value = productPackages.Delivery.delivery_TypePrinter;
                                rekord.TypePrinter = productPackages.Delivery.delivery_TypePrinter;

                                // The compare path returns here, so the record is not saved to
                                // Waybill_prepares and is not enqueued, even though the dialog's
                                // values were already written above.
                                if (action == PackingAction.ComparePrices)
                                {
                                    // Any carrier ID other than 10 shows an information message
                                    // and stops.
                                    if (productPackages.CurrierID != 10)
                                    {
                                        MessageBox.Show("Porównywanie cen dostępne jest tylko dla Apaczki.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                    // rekord.Delivery was set from the dialog above, and
                                    // ShowComparePricesForOrder relies on that.
                                    ShowComparePricesForOrder(rekord, row, OrderId);
                                    return;
                                }
                                else if (idPackage > 0 || (idPackage < 1 && ManyPackagesForOrder.Count > 0))
                                {


                                    // The size shown and saved is the package type of the last
                                    // pack's IdPackage, found by reloading the package types.
                                    var package2 = Shipping.GetPackageTypes(ConnStrEmo).Where(x => x.Id == idPackage).FirstOrDefault();
                                    rekord.PackageSize = package2.Name;
                                    rekord.PackageSizeId = idPackage;
                                    if (ManyPackagesForOrder.Count > 0)
                                    {
                                        // With one or more packs, the cell shows "Gotowe" rather
                                        // than a size name; that text triggers the confirmation
                                        // prompt on the next action.
                                        row.Cells["PackageSize"].Value = "Gotowe";
                                    }
                                    else
                                    {
                                        row.Cells["PackageSize"].Value = package2.Name;
                                    }

                                    row.Cells["PackageSizeId"].Value = idPackage;
                                    // The row is marked with Make = true here and reset to false
                                    // on the paths where no size was chosen.
                                    row.Cells["Make"].Value = true;

                                    dGVOrders.MasterTemplate.Refresh();
                                    dGVOrders.Refresh();
                                    // Clears the error text that an earlier attempt without a size
                                    // put on the row.
                                    row.ErrorText = string.Empty;

                                    // Each save gets its own record as the worker argument; when
                                    // bwAsync is still busy, a separate worker runs this save.
                                    OrderAsync = new waybill_prepare();
                                    // The OrderAsync field also keeps this record, and
                                    // bwAsync_DoWork falls back to that field when its argument is
                                    // not a waybill_prepare.
                                    OrderAsync.OrderId = OrderId;
                                    // DeliveryJSON holds the whole order record, PackageJSON all
                                    // of the order's packs, and ItemsJSON the order's items, each
                                    // taken after the updates above.
                                    OrderAsync.DeliveryJSON = JsonConvert.SerializeObject(rekord);
                                    OrderAsync.PackageJSON = JsonConvert.SerializeObject(ManyPackages.Where(a => a.OrderID == OrderId));
                                    OrderAsync.AddDate = DateTime.Now;

                                    OrderAsync.PackageId = idPackage;
                                    OrderAsync.Package = package2.Name;
                                    OrderAsync.AddDate = DateTime.Now;
                                    OrderAsync.ItemsJSON = JsonConvert.SerializeObject(lItems.Where(a => a.OrderID == OrderId).ToList());

                                    waybill_prepare preparedAsync = OrderAsync;
                                    if (bwAsync.IsBusy)
                                    {
                                        BackgroundWorker bwNext = new BackgroundWorker();
                                        bwNext.DoWork += bwAsync_DoWork;
                                        bwNext.RunWorkerAsync(preparedAsync);
                                    }
                                    else
                                    {
                                        bwAsync.RunWorkerAsync(preparedAsync);
                                    }
                                }
                                else
                                {
                                    // Without a chosen size, the row is unmarked and gets an error
                                    // text, and nothing is saved.
                                    row.Cells["Make"].Value = false;

                                    dGVOrders.MasterTemplate.Refresh();

                                    dGVOrders.Refresh();
                                    row.ErrorText = "Proszę wybrać gabaryt dla tego rekordu.";
                                }

                                // Runs after either size outcome above, but not after the compare
                                // path, which has already returned. Only this one order is
                                // enqueued.
                                if (uDeliveryMain.CreatePackageNow)
                                {
                                    List<UniversalControl.Order> lorders = new List<UniversalControl.Order>();
                                    lorders.Add(rekord);
                                    EnqueueOrders(lorders);
                                    // WithOutAlert suppresses only the alert; the order is still
                                    // enqueued.
                                    if(!uDeliveryMain.WithOutAlert)
                                    ShowOrderQueuedAlert(this, "Informacja", $"Zamówienie {rekord.Number} zostało dodane do kolejki wysyłki. ", false);
                                }

                            }
                            else
                            {
                                // The dialog was closed without confirming, so the row is unmarked
                                // and flagged like an order without a size.
                                row.Cells["Make"].Value = false;

                                dGVOrders.MasterTemplate.Refresh();
                                dGVOrders.Refresh();
                                row.ErrorText = "Proszę wybrać gabaryt dla tego rekordu.";
                                if (!uDeliveryMain.WithOutAlert)
                                    ShowOrderQueuedAlert(this, "Błąd", $"Nie wybrano gabarytu paczki dla zamówienia {rekord.Number}.",true);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged. The order number is read from the
                        // grid cell because the record lives inside the try block.
                        evLog.WriteEntry("Błąd przy wyborze gabarytu. Opis: " + ex.Message, EventType.Error);
                        if (!uDeliveryMain.WithOutAlert)
                            ShowOrderQueuedAlert(this, "Błąd", $"Błąd przy wyborze gabarytu dla zamówienia { row.Cells["Number"].Value}. Opis: {ex.Message}", true);
                    }
                }


            }

        }

        /// <summary>
        /// Opens ComparePrices with the order and its packs. On OK with a selected offer, it writes
        /// the offer's template to the order's Delivery and to the TemplateID cell, and the offer's
        /// carrier to the Carrier cell. rekord.Delivery must not be null here.
        /// </summary>
        private void ShowComparePricesForOrder(UniversalControl.Order rekord, GridViewRowInfo row, int orderId)
        {
            // The using block disposes the form after the modal dialog closes and the selected
            // offer has been read.
            using (var cForm = new ComparePrices(rekord, ConnStrEmo, EmoProgramName)
            {
                evLog = evLog,
                ManyPackages = ManyPackages.Where(z => z.OrderID == orderId).ToList(),
                IdUstawienia = IdUstawienia,
                lDeliveryAddress = lDeliveryAddress,
                uDeliveryMain = uDeliveryMain
            })
            {
                if (cForm.ShowDialog() == DialogResult.OK)
                {
                    PricingOffer selected = cForm.SelectedOffer;

                    if (selected != null)
                    {
                        rekord.Delivery.delivery_Template = selected.TemplateID;
                        row.Cells["TemplateID"].Value =rekord.Delivery.delivery_Template;
                        row.Cells["Carrier"].Value = (int)selected.Currier;
                        // The package size is stored as the negated template ID. For example,
                        // TemplateID 7 gives -7, and a null TemplateID gives 0.
                        rekord.Delivery.delivery_PackageSize = -1* selected.TemplateID.GetValueOrDefault();
                    }
                   
                }
            }
        }

        /// <summary>
        /// Marshals the alert onto the thread that owns uiContext through BeginInvoke and returns
        /// right away. uiContext needs a created handle for that call.
        /// </summary>
        public static void ShowOrderQueuedAlert(
   Control uiContext,
   string title,
   string msg,
   bool isError, string thema = "Windows8")
        {
            uiContext.BeginInvoke(new Action(() =>
            {
                var alert = new RadDesktopAlert
                {
                    ThemeName = thema,
                    CaptionText = title,
                    ContentText = msg,
                    AutoCloseDelay = isError ? 15 : 4,
                    ShowPinButton = false,
                    ShowOptionsButton = false,
                    AutoSize = true,                      // ← pozwól dopasować do treści
                    FixedSize = Size.Empty,               // ← usuń sztywny rozmiar
                    ContentImage = isError
                        ? SystemIcons.Error.ToBitmap()
                        : SystemIcons.Information.ToBitmap()
                };

                // Error alerts get a solid dark-red caption with white text, a MistyRose body and
                // dark-red content text. Other alerts keep the theme's look.
                var el = alert.Popup.AlertElement;
                if (isError)
                {
                    el.CaptionElement.TextAndButtonsElement.TextElement.ForeColor = Color.White;
                    el.CaptionElement.CaptionGrip.BackColor = Color.DarkRed;
                    el.CaptionElement.CaptionGrip.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    el.BackColor = Color.MistyRose;
                    el.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    el.ContentElement.ForeColor = Color.DarkRed;
                }

                alert.Show();
            }));
        }


        /// <summary>
        /// Builds the same alert as the overload above, but without marshalling, so it runs on
        /// whatever thread calls it. ActionPacking calls it from the UI thread.
        /// </summary>
        public static void ShowOrderQueuedAlert(
  string title,
  string msg,
  bool isError, string thema = "Windows8")
        {

            var alert = new RadDesktopAlert
            {
                ThemeName = thema,
                CaptionText = title,
                ContentText = msg,
                AutoCloseDelay = isError ? 15 : 4,
                ShowPinButton = false,
                ShowOptionsButton = false,
                AutoSize = true,                      // ← pozwól dopasować do treści
                FixedSize = Size.Empty,               // ← usuń sztywny rozmiar
                ContentImage = isError
                    ? SystemIcons.Error.ToBitmap()
                    : SystemIcons.Information.ToBitmap()
            };

            var el = alert.Popup.AlertElement;
            if (isError)
            {
                el.CaptionElement.TextAndButtonsElement.TextElement.ForeColor = Color.White;
                el.CaptionElement.CaptionGrip.BackColor = Color.DarkRed;
                el.CaptionElement.CaptionGrip.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                el.BackColor = Color.MistyRose;
                el.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                el.ContentElement.ForeColor = Color.DarkRed;
            }

            alert.Show();

        }
        #endregion

        #region Zdarzenia kontrolek
        /// <summary>
        /// A double-click passes the clicked column. On the first column, the packing dialog opens
        /// only when PackageSize is empty, null or "Manualnie".
        /// </summary>
        private void dGVOrders_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            ActionPacking(e.Row, e.Column, PackingAction.Auto);
        }

        private void tsmiShowAddresses_Click(object sender, EventArgs e)
        {
            GridViewRowInfo row = dGVOrders.SelectedRows.FirstOrDefault();
            if (row != null)
            {
                // The Customer column is passed only to meet the signature; the ShowAddress branch
                // does not read it.
                GridViewDataColumn columna = (GridViewDataColumn)dGVOrders.Columns["Customer"];
                ActionPacking(row, columna, PackingAction.ShowAddress);
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć wiersz", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void porównajOfertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridViewRowInfo row = dGVOrders.SelectedRows.FirstOrDefault();
            if (row != null)
            {
                GridViewDataColumn columna = (GridViewDataColumn)dGVOrders.Columns["Id"];
                // Goes through the same packing dialog as the Auto action, in compare mode, and
                // then to ShowComparePricesForOrder for carrier 10.
                ActionPacking(row, columna, PackingAction.ComparePrices);
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć wiersz", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsmiMakeWayBill_Click(object sender, EventArgs e)
        {
            GridViewRowInfo row = dGVOrders.SelectedRows.FirstOrDefault();
            if (row != null)
            {
                // Passing the Id column means the dialog reopens for an already sized row only if
                // that column's index is above 0.
                GridViewDataColumn columna = (GridViewDataColumn)dGVOrders.Columns["Id"];
                ActionPacking(row, columna, PackingAction.Auto);
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć wiersz", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsmiCODPayment_Click(object sender, EventArgs e)
        {
            if (dGVOrders.CurrentRow != null)
            {
                // Unlike the menu actions above, this handler uses CurrentRow. A row without a
                // PaymentName only shows a message.
                string payments = dGVOrders.CurrentRow.Cells["PaymentName"].Value?.ToString();
                // Empty or whitespace-only payment names are rejected.
                if (string.IsNullOrWhiteSpace(payments))
                {
                    MessageBox.Show("Brak formy płatności w zaznaczonym wierszu", "Płatność", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Names are compared and stored trimmed, and the settings are saved at once. The
                // messages show the untrimmed text.
                if (uDeliveryMain.CODPayments.Where(a => a == payments.Trim()).Count() == 0)
                {
                    uDeliveryMain.CODPayments.Add(payments.Trim());
                    uDeliveryMain.Save();
                    MessageBox.Show($"Dodano formę płatności: {payments}", "Płatność", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show($"Formę płatności: {payments} została już dodana", "Płatność", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć wiersz", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void dGVOrders_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // The grid's own copy is cancelled and replaced with the current cell's text only;
            // when that cell's value is null, nothing is copied.
            e.Cancel = true;
            if (dGVOrders.CurrentCell.Value != null)
            {
                try
                {

                    e.DataObject.SetData(DataFormats.Text, false, dGVOrders.CurrentCell.Value.ToString());
                    // Any failure while writing to the clipboard is shown in a message box instead
                    // of being thrown.
                    Clipboard.SetDataObject(e.DataObject);

                }
                catch (Exception ex)
                {

                    MessageBox.Show("Błąd podczas kopiowania. Opis: " + ex.Message);
                }


            }


        }

        /// <summary>
        /// Runs on a background thread. It inserts or updates the waybill_prepare row for the
        /// OrderId, and skips the save when NoSavePackage is set. An update copies DeliveryJSON,
        /// PackageJSON, PackageId, Package and a fresh AddDate; ItemsJSON is written only on
        /// insert.
        /// </summary>
        private void bwAsync_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The as-cast yields null for any other argument type, and then the shared
                // OrderAsync field is used. A later click may already have replaced that field.
                waybill_prepare orderAsync = e.Argument as waybill_prepare ?? OrderAsync;
                // Saves run one at a time, so two saves of one order cannot both insert a record.
                lock (bwAsync)
                if (orderAsync != null && !uDeliveryMain.NoSavePackage)
                {
                    using (ModelPackage context = new ModelPackage(ConnStrEmo))
                    {
                        // Looks up an existing record by OrderId, so each order keeps at most the
                        // one record this method finds and updates.
                        waybill_prepare waybill = context.Waybill_prepares.Where(a => a.OrderId == orderAsync.OrderId).FirstOrDefault();
                        if (waybill != null)
                        {
                            waybill.DeliveryJSON = orderAsync.DeliveryJSON;
                            waybill.PackageJSON = orderAsync.PackageJSON;
                            waybill.AddDate = DateTime.Now;
                            waybill.PackageId = orderAsync.PackageId;
                            waybill.Package = orderAsync.Package;
                            context.SingleUpdate(waybill);
                        }
                        else
                        {
                            context.SingleInsert(orderAsync);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, because this runs off the UI thread and shows no message
                // to the user.
                evLog.WriteEntry($"Błąd podczasz metod asynchronicznych w zamówienia dla paczek . Opis: {ex.Message}", EventType.Error);
            }
        }

        /// <summary>
        /// No work is done after a save completes; the grid was already updated before the worker
        /// started.
        /// </summary>
        private void bwAsync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the saved waybill_prepare record for the current row, then reloads the form's
        /// data through bwLoad with the waiting bar on rPMain.
        /// </summary>
        private void tsmIRemovePrepareWaybill_Click(object sender, EventArgs e)
        {
            if (dGVOrders.CurrentRow != null)
            {
                // The Id cell must hold an int for this cast.
                int dokId = (int)dGVOrders.CurrentRow.Cells["Id"].Value;

                using (ModelPackage context = new ModelPackage(ConnStrEmo))
                {
                    waybill_prepare waybill = context.Waybill_prepares.Where(a => a.OrderId == dokId).FirstOrDefault();
                    if (waybill != null)
                    {

                        context.SingleDelete(waybill);
                        MessageBox.Show($"Usunięto przygotowaną przesyłkę: {dokId}. Okno musi zostać przeładowane.", "Przesyłka", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The waiting bar is attached and started before the reload so the panel
                        // shows progress while bwLoad runs.
                        this.radWaitingBar1.AssociatedControl = this.rPMain;
                        this.radWaitingBar1.StartWaiting();
                        this.bwLoad.RunWorkerAsync();

                    }
                    else
                    {
                        MessageBox.Show($"Nie znaleziono przygotowanej paczki dla zamówienia: {dokId}", "Przesyłka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }


            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć wiersz", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion
    }
}
