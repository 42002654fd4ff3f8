/*
 * Fills the s_ustawienia settings form from the values held in uProdukty and uWebserwis. Zaladuj
 * first builds a list of ListaDanych descriptors, each pairing a control with either a table name
 * in the DSA data set or an in-memory list (lRecord), plus the member names to bind and the saved
 * value to select. A single loop then binds every descriptor and selects or checks its saved
 * value, logging any failure of one entry to evLog and moving on to the next. After that it fills
 * the printer, receipt-type and fiscal-brand combos directly and copies flags, texts and numbers
 * into checkboxes, text boxes and numeric spinners, replacing zero values with defaults. Failures
 * in that main block show a message box, while the update-mode radio buttons and the controls set
 * after the outer try still run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Helpers;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Loads every setting into its control. It reads uProdukty, uWebserwis, DSA and the l*
        /// lists, so whatever fills them has to run first for the combos to offer choices. The only
        /// write-back is the PackageLastDays clamp near the end, which calls uProdukty.Save.
        /// </summary>
        private void Zaladuj()
        {
            // Exceptions thrown here but outside the per-entry try end in the catch at the bottom.
            // An example is a NumericUpDown Value outside its Minimum..Maximum range, which throws
            // ArgumentOutOfRangeException. That catch shows the message and skips every assignment
            // after the failing one inside this block, but the code after the catch still runs.
            try
            {
                // Each descriptor takes one of two sources. A non-empty DataTable names a table in
                // DSA that is bound through its DefaultView. An empty DataTable with lRecord set
                // binds that in-memory list instead. Many entries share one list (lShopState,
                // lWarehouses, lPrices, lFieldDodatkowe), but the loop wraps each in its own
                // BindingSource, so every control keeps its own current position and selection.
                var dt = new List<ListaDanych>
                {
                    new ListaDanych()
                    {
                        // cbKSEF and cbInvoicePrintTypes below both bind lKSEF, each with its own
                        // saved value.
                        Kontrolka = cbKSEF,
                        DataTable = string.Empty,
                        lRecord = lKSEF,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.RodzajFakturyKsef
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbInvoicePrintTypes,
                        DataTable = string.Empty,
                        lRecord = lKSEF,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.InvoicePrintTypes
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbDefaultExportOrderChannel,
                        DataTable = string.Empty,
                        lRecord = lChannels,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.ExportDomyslnyKanalSprzedazy
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbChangeShopStatus,
                        lRecord = lShopState,
                        DataTable = string.Empty,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.ChangeShopStatus
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbB2BPaymentCustomer,
                        DataTable = "ERP_Kontrahenci",
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.B2BPaymentCustomer
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbReservationType,
                        DataTable = string.Empty,
                        lRecord = lReservationType,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.ReservationType
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbInvoiceChangeStatus,
                        lRecord = lShopState,
                        DataTable = string.Empty,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.InvoiceChangeStatus
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbReceiptChangeStatus,
                        lRecord = lShopState,
                        DataTable = string.Empty,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.ReceiptChangeStatus
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbReceiptStatus,
                        lRecord = lShopState,
                        DataTable = string.Empty,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.ReceiptStatus
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbInvoiceStatus,
                        lRecord = lShopState,
                        DataTable = string.Empty,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.InvoiceStatus
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbDefaultReceiptPayment,
                        DataTable = "PlatnosciModerowane",
                        DisplayMember = "FormaPlatnosci",
                        ValueMember = "IDPlatnosciModerowane",
                        SelectedValue = uProdukty.ReceiptDefaultPayment
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbDefaultInvoicePayment,
                        DataTable = "PlatnosciModerowane",
                        DisplayMember = "FormaPlatnosci",
                        ValueMember = "IDPlatnosciModerowane",
                        SelectedValue = uProdukty.InvoiceDefaultPayment
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbSendInvoicePayment,
                        DataTable = "ERP_Kontrahenci",
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.SendInvoicePayment
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbInvoiceWarehouse,
                        DataTable = string.Empty,
                        lRecord = lWarehouses,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.InvoiceWarehouse
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbReceiptWarehouse,
                        DataTable = string.Empty,
                        lRecord = lWarehouses,
                        DisplayMember = "Display",
                        ValueMember = "Value",
                        SelectedValue = uProdukty.ReceiptWarehouse
                    },
                    new ListaDanych()
                    {
                        Kontrolka = cbWzorFaktur,
                        DataTable = "wzorydruku",
                        DisplayMember = "nazwa",
                        ValueMember = "IDWzor",
                        SelectedValue = uProdukty.WzorFaktur == 0 ? 32 : (object) uProdukty.WzorFaktur
                    }
                };
                // The two price ids are turned into strings before they are stored as
                // SelectedValue. The loop therefore sends them down its non-int path, and they are
                // matched against the bound Value members in their string form. The other lPrices
                // entries pass their uProdukty property unchanged.
                var receiptPriceId = uProdukty.ReceiptPriceId.ToString();
                var invoicePriceId = uProdukty.InvoicePriceId.ToString();
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbReceiptPriceId,
                    DataTable = string.Empty,
                    lRecord = lPrices,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = receiptPriceId
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbInvoicePriceId,
                    DataTable = string.Empty,
                    lRecord = lPrices,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = invoicePriceId
                });
                // This entry, like every entry with a DataTable name, binds only when DSA actually
                // contains that table. If the table is missing, the entry matches neither branch
                // of the loop, the control is left unbound, and nothing is logged.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBhandlowiec,
                    DataTable = "PracownicyShop",
                    DisplayMember = "wyswietl",
                    ValueMember = "PracownikId",
                    SelectedValue = uProdukty.Pracownik
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbPoziomCen,
                    DataTable = string.Empty,
                    lRecord = lPrices,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PoziomCenowy
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbCenyProd,
                    DataTable = string.Empty,
                    lRecord = lPrices,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.CenyProd
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBWagaProd,
                    DataTable = "CechyTow",
                    DisplayMember = "wyswietl",
                    ValueMember = "CechaKod",
                    SelectedValue = uProdukty.wagaProduktu
                });
                // The DisplayMember and ValueMember here are column names of the Kanaly table
                // rather than the "Display"/"Value" properties used by list-bound entries. For a
                // ComboBox an unknown member name throws ArgumentException, which the loop catches
                // and logs with the table name.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbPlatnosc,
                    DataTable = "Kanaly",
                    DisplayMember = "KanalOpis",
                    ValueMember = "ExpTowKanaly",
                    SelectedValue = uProdukty.SubPlatnosc
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBStatusPrzyjecia,
                    lRecord = lShopState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.StatusPrzyjecia
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbStatusRemove,
                    lRecord = lShopState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.StatusRemove
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBStatusZakończenia,
                    lRecord = lShopState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.StatusZakonczenia
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBStatusDownload,
                    lRecord = lShopState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.StatusPobrania
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbWithOutOrderUpdate,
                    lRecord = lShopState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.StatusAktualizacji
                });
                // Uses lShopStateUpdate, a different list from the lShopState that the other
                // shop-status combos share.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbUpdateOrderOnlyWithStatus,
                    lRecord = lShopStateUpdate,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.UpdateOrderOnlyWithStatus
                });
                // Binds lERPState, the same list cbInvoiceOrderStatus uses further down.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbWithOutOrderUpdateProgram,
                    lRecord = lERPState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.StatusAktualizacjiProgram
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbMagazyn,
                    DataTable = string.Empty,
                    lRecord = lWarehouses,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.SubMagazyn
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbMagazynProd,
                    DataTable = string.Empty,
                    lRecord = lWarehouses,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.MagProd
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbMagazynDoSklepu,
                    DataTable = string.Empty,
                    lRecord = lWarehouses,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.MagDoSklepu
                });
                // Category lists expose "Name" rather than "Display" as their display member.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbZamKat,
                    lRecord = lGrupaTw,
                    DataTable = string.Empty,
                    DisplayMember = "Name",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.ZamKategoria
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbKatAsorProd,
                    lRecord = lGrupaTw2,
                    DataTable = string.Empty,
                    DisplayMember = "Name",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.KatProd
                });
                // This entry's ValueMember is "id", unlike the "Value" member of the other
                // list-bound entries.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbKlasyfikacjaKontrahenta,
                    DataTable = string.Empty,
                    lRecord = lKlasyfikacjaKh,
                    DisplayMember = "Display",
                    ValueMember = "id",
                    SelectedValue = uProdukty.KlasyfikacjaKontrahenta
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbKategoriaDomyslna,
                    DataTable = "G_Kategorie",
                    DisplayMember = "Nazwa",
                    ValueMember = "KategoriaID",
                    SelectedValue = uProdukty.KategoriaDomyslna
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbInvoiceOrderStatus,
                    lRecord = lERPState,
                    DataTable = string.Empty,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.InvoiceErpStatus
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbUwagiDoSklepu,
                    DataTable = string.Empty,
                    lRecord = lOrderFields,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.UwagiNaWyjsciu
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpoleSklep,
                    DataTable = string.Empty,
                    lRecord = lItemFields,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.SklepCecha
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwNowosc,
                    DataTable = string.Empty,
                    lRecord = lFieldNowosc,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwNowosc
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwPromocja,
                    DataTable = string.Empty,
                    lRecord = lFieldPromocja,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwPromocja
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwStart,
                    DataTable = string.Empty,
                    lRecord = lFieldStart,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwStart
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwBestseller,
                    DataTable = string.Empty,
                    lRecord = lFieldBestseller,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwBestseller
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwZapowiedz,
                    DataTable = string.Empty,
                    lRecord = lFieldZapowiedz,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwZapowiedz
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwDostawa,
                    DataTable = string.Empty,
                    lRecord = lFieldDostawa,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwDostawa
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwMinimalna,
                    DataTable = string.Empty,
                    lRecord = lFieldMinimalna,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwMinimalna
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwNegocjacja,
                    DataTable = string.Empty,
                    lRecord = lFieldNegocjacja,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwNegocjacja
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBpwGaugeProductWeight,
                    DataTable = string.Empty,
                    lRecord = lFieldNegocjacja,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwGaugeProductWeight
                });
                // The four extra-field combos CBpwPole1 to CBpwPole4 share lFieldDodatkowe, each
                // with its own BindingSource and saved value.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = CBpwPole1,
                    DataTable = string.Empty,
                    lRecord = lFieldDodatkowe,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwPole1
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = CBpwPole2,
                    DataTable = string.Empty,
                    lRecord = lFieldDodatkowe,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwPole2
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = CBpwPole3,
                    DataTable = string.Empty,
                    lRecord = lFieldDodatkowe,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwPole3
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = CBpwPole4,
                    DataTable = string.Empty,
                    lRecord = lFieldDodatkowe,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PwPole4
                });
                // The fiscal-device entries never set DataTable. string.IsNullOrEmpty in the loop
                // treats both null and empty alike, so they take the lRecord path whenever
                // lFiskalne is not null.
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbInvoiceFiscalDevice,
                    lRecord = lFiskalne,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.InvoiceUrzadzenieFiskalne
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbReceiptUrzadzenieFiskalne,
                    lRecord = lFiskalne,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.ReceiptUrzadzenieFiskalne
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cBDomyslnaJednostkaProd,
                    DataTable = string.Empty,
                    lRecord = lItemsDefaultUnit,
                    DisplayMember = "Name",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.DomyslnaJednostka
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbUzytkownik,
                    DataTable = string.Empty,
                    lRecord = lUsers,
                    DisplayMember = "Display",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.UzytkownikId
                });
                dt.Add(new ListaDanych()
                {
                    Kontrolka = cbDomyslanGrupaCenowaKontrahenta,
                    DataTable = string.Empty,
                    lRecord = lGroupPrices,
                    DisplayMember = "Name",
                    ValueMember = "Value",
                    SelectedValue = uProdukty.PoziomCenKontrahenta
                });
                // Entries are bound one at a time in list order. The inner try keeps a failing
                // entry from stopping the others, so a bad table or member name costs only that
                // one control.
                foreach (var lista in dt)
                {
                    try
                    {
                        // First branch: a table name that exists in DSA. ExistsTable is checked
                        // first, so DSA.Tables[...] below does not return null for this name.
                        if (!string.IsNullOrEmpty(lista.DataTable) &&
                            ExistsTable(lista.DataTable))
                        {
                            // Only ComboBox and RadCheckedDropDownList targets are handled for
                            // table sources. Any other control type with a table name is left
                            // untouched.
                            if (lista.Kontrolka is ComboBox)
                            {
                                var cbKontr = (ComboBox) lista.Kontrolka;
                                // Binding through a BindingSource over DefaultView lets the
                                // optional sort apply to the view without changing the table that
                                // other controls may also bind.
                                var bindingSource = new BindingSource(DSA.Tables[lista.DataTable].DefaultView,
                                    null);
                                // Sort is applied only when the entry sets sort. None of the
                                // descriptors built in this method set it, so this step does not
                                // run for any of them.
                                if (!string.IsNullOrEmpty(lista.sort))
                                {
                                    bindingSource.Sort = lista.sort;
                                }

                                // The value is selected only after DataSource and ValueMember are
                                // in place, because the combo resolves SelectedValue against the
                                // ValueMember column of the bound rows.
                                cbKontr.DataSource = bindingSource;
                                cbKontr.ValueMember = lista.ValueMember;
                                cbKontr.DisplayMember = lista.DisplayMember;
                                // The saved value's text must be non-empty to be applied. An empty
                                // result keeps whatever row the combo selected when the data
                                // source was assigned. The call also means this branch expects a
                                // non-null SelectedValue.
                                if (!string.IsNullOrEmpty(lista.SelectedValue.ToString()))
                                {
                                    cbKontr.SelectedValue = lista.SelectedValue;
                                }
                            }
                            else if (lista.Kontrolka is RadCheckedDropDownList)
                            {
                                // Checked drop-downs get the same view binding, then have
                                // individual items ticked from a saved list instead of taking a
                                // single SelectedValue.
                                var dropDownListControl = (RadCheckedDropDownList) lista.Kontrolka;
                                var bindingSource = new BindingSource(DSA.Tables[lista.DataTable].DefaultView,
                                    null);
                                if (!string.IsNullOrEmpty(lista.sort))
                                {
                                    bindingSource.Sort = lista.sort;
                                }

                                dropDownListControl.DataSource = bindingSource;
                                dropDownListControl.DisplayMember = lista.DisplayMember;
                                dropDownListControl.ValueMember = lista.ValueMember;
                                // A null saved value leaves every item unchecked.
                                if (lista.SelectedValue != null)
                                {
                                    // The items are copied to a list first so the loop can tick
                                    // them while iterating a snapshot rather than the live
                                    // collection.
                                    var items = dropDownListControl.Items.ToList();
                                    // Only List<int> and List<string> saved values tick items. Any
                                    // other shape, such as a single int or string, is ignored, and
                                    // every item stays unchecked.
                                    if (lista.SelectedValue is List<int>)
                                    {
                                        var selectedValue = (List<int>) lista.SelectedValue;
                                        foreach (RadCheckedListDataItem item in items)
                                        {
                                            // int.TryParse sets value to 0 when the item's value
                                            // text is not an integer. For example, an item value
                                            // of "abc" becomes 0, so it is ticked if the saved
                                            // list holds exactly one 0. Items whose Value is null
                                            // are skipped entirely.
                                            var value = 0;
                                            if (item.Value != null)
                                            {
                                                int.TryParse(item.Value.ToString(), out value);
                                                // An item is ticked only when its value occurs
                                                // exactly once in the saved list. For example, saved
                                                // {5, 7} ticks items 5 and 7, while saved {5, 5}
                                                // leaves item 5 unticked.
                                                if (selectedValue.Where(x => x == value).Count() == 1)
                                                {
                                                    item.Checked = true;
                                                }
                                            }
                                        }
                                    }
                                    else if (lista.SelectedValue is List<string>)
                                    {
                                        var selectedValue = (List<string>) lista.SelectedValue;
                                        foreach (RadCheckedListDataItem item in items)
                                        {
                                            // The comparison is string equality, so it is ordinal
                                            // and case-sensitive: saved "A" does not tick an item
                                            // whose value is "a". A null item value compares as
                                            // null and would match exactly one null entry in the
                                            // saved list. As with ints, a duplicate saved string
                                            // ticks nothing.
                                            if (selectedValue.Where(x => x == item.Value?.ToString()).Count() == 1)
                                            {
                                                item.Checked = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (string.IsNullOrEmpty(lista.DataTable) && lista.lRecord != null)
                        {
                            // RadCheckedDropDownList is tested before RadDropDownList because the
                            // checked variant derives from RadDropDownList. Reversing the order
                            // would send checked lists into the single-value branch, and they
                            // would never get their items ticked.
                            if (lista.Kontrolka is RadCheckedDropDownList)
                            {
                                var radCheckedDropDownList = (RadCheckedDropDownList) lista.Kontrolka;
                                // Same ticking rules as the table branch above, applied here to an
                                // in-memory list.
                                var bindingSource = new BindingSource(lista.lRecord, null);
                                if (!string.IsNullOrEmpty(lista.sort))
                                {
                                    bindingSource.Sort = lista.sort;
                                }

                                radCheckedDropDownList.DataSource = bindingSource;
                                radCheckedDropDownList.DisplayMember = lista.DisplayMember;
                                radCheckedDropDownList.ValueMember = lista.ValueMember;
                                if (lista.SelectedValue != null)
                                {
                                    var items = radCheckedDropDownList.Items.ToList();
                                    if (lista.SelectedValue is List<int>)
                                    {
                                        var selectedValue = (List<int>) lista.SelectedValue;
                                        foreach (RadCheckedListDataItem item in items)
                                        {
                                            var value = 0;
                                            if (item.Value != null)
                                            {
                                                int.TryParse(item.Value.ToString(), out value);
                                                if (selectedValue.Where(x => x == value).Count() == 1)
                                                {
                                                    item.Checked = true;
                                                }
                                            }
                                        }
                                    }
                                    else if (lista.SelectedValue is List<string>)
                                    {
                                        var selectedValue = (List<string>) lista.SelectedValue;
                                        foreach (RadCheckedListDataItem item in items)
                                        {
                                            if (selectedValue.Where(x => x == item.Value?.ToString()).Count() == 1)
                                            {
                                                item.Checked = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (lista.Kontrolka is RadDropDownList)
                            {
                                var dropDownList = (RadDropDownList) lista.Kontrolka;
                                // A plain drop-down takes a single value. Each entry gets a fresh
                                // BindingSource over its list, which is what keeps controls that
                                // share lShopState or lWarehouses from moving together.
                                dropDownList.DataSource = new BindingSource { DataSource = lista.lRecord };
                                dropDownList.DisplayMember = lista.DisplayMember;
                                dropDownList.ValueMember = lista.ValueMember;
                                if (lista.SelectedValue != null)
                                {
                                    // A boxed int is unboxed and passed on as int, and any other
                                    // non-null value is passed as it is. The control looks for an
                                    // item whose ValueMember equals it.
                                    if (lista.SelectedValue is int)
                                    {
                                        dropDownList.SelectedValue = (int) lista.SelectedValue;
                                    }
                                    else
                                    {
                                        dropDownList.SelectedValue = lista.SelectedValue;
                                    }
                                }
                            }
                            else if (lista.Kontrolka is ComboBox)
                            {
                                // Standard WinForms combos are reached only when the control is
                                // not one of the Telerik drop-downs checked above.
                                var comboBox = (ComboBox) lista.Kontrolka;
                                comboBox.DataSource = new BindingSource { DataSource = lista.lRecord };
                                comboBox.DisplayMember = lista.DisplayMember;
                                comboBox.ValueMember = lista.ValueMember;
                                if (lista.SelectedValue != null)
                                {
                                    if (lista.SelectedValue is int)
                                    {
                                        comboBox.SelectedValue = (int) lista.SelectedValue;
                                    }
                                    else
                                    {
                                        comboBox.SelectedValue = lista.SelectedValue;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are written to the event log only when evLog exists. Otherwise
                        // they are dropped silently. The message carries lista.DataTable, which is
                        // empty for list-bound entries, so those lines name no source.
                        if (evLog != null)
                        {
                            evLog.WriteEntry(string.Format("Błąd wypełniania {0} - {1}", lista.DataTable, ex.Message),
                                EventLogEntryType.Error);
                        }
                    }
                }

                // Each printer combo gets the result of its own GetPrinters call, so the three
                // combos do not share a data source or a selection.
                cbInvoicePrinter.DataSource = Printers.GetPrinters();
                cbInvoicePrinter.DisplayMember = "Name";
                cbInvoicePrinter.ValueMember = "SKU";
                // An empty or null saved printer falls back to the value "PDF", matched against
                // each entry's SKU member.
                cbInvoicePrinter.SelectedValue =
                    string.IsNullOrEmpty(uProdukty.InvoicePrinter) ? "PDF" : uProdukty.InvoicePrinter;

                // Same fallback to "PDF" for the WZ printer when InvoiceWZPrinter is empty.
                cbWZPrinter.DataSource = Printers.GetPrinters();
                cbWZPrinter.DisplayMember = "Name";
                cbWZPrinter.ValueMember = "SKU";
                cbWZPrinter.SelectedValue =
                    string.IsNullOrEmpty(uProdukty.InvoiceWZPrinter) ? "PDF" : uProdukty.InvoiceWZPrinter;

                // Same fallback to "PDF" for the receipt printer.
                cbReceiptPrinter.DataSource = Printers.GetPrinters();
                cbReceiptPrinter.DisplayMember = "Name";
                cbReceiptPrinter.ValueMember = "SKU";
                cbReceiptPrinter.SelectedValue =
                    string.IsNullOrEmpty(uProdukty.ReceiptPrinter) ? "PDF" : uProdukty.ReceiptPrinter;

                // Receipt and invoice fiscal-brand combos bind the same lFiscalBrand list, each
                // through its own BindingSource, so choosing in one does not move the other.
                cbReceiptType.DataSource = new BindingSource(lReceiptType, null);
                cbReceiptType.DisplayMember = "Name";
                cbReceiptType.ValueMember = "Id";
                // The saved ReceiptType is matched against each item's Id member.
                cbReceiptType.SelectedValue = uProdukty.ReceiptType;

                cbInvoiceFiscalBrand.DataSource = new BindingSource(lFiscalBrand, null);
                cbInvoiceFiscalBrand.DisplayMember = "Name";
                cbInvoiceFiscalBrand.ValueMember = "Id";
                cbInvoiceFiscalBrand.SelectedValue = uProdukty.InvoiceFiskalBrand;

                cbReceiptBrand.DataSource = new BindingSource(lFiscalBrand, null);
                cbReceiptBrand.DisplayMember = "Name";
                cbReceiptBrand.ValueMember = "Id";
                cbReceiptBrand.SelectedValue = uProdukty.ReceiptFiscalBrand;
                // Plain text settings are copied as stored, with no formatting. The filter texts
                // further down get extra handling.
                mTxtProdDostIle.Text = uProdukty.mTxtProdDostIle;
                mTxtProdNieIle.Text = uProdukty.mTxtProdNieIle;
                chkNiezaktualizowane.Checked = uProdukty.Niezaktualizowane;
                chkUpdateSoft.Checked = uProdukty.UpdateSoft;
                chkStatusUsun.Checked = uProdukty.DeleteStatus;
                // The CheckStateChanged handler is detached while the saved value is written and
                // re-attached afterwards. This keeps loading from running the handler as if the
                // user had clicked the box.
                chkPominAktualizacjeProdukty_Sklep.CheckStateChanged
                    -= chkPominAktualizacjeProdukty_Sklep_CheckedChanged;
                chkPominAktualizacjeProdukty_Sklep.Checked = uProdukty.Aktualizacja_produkty_sklep;
                chkPominAktualizacjeProdukty_Sklep.CheckStateChanged
                    += chkPominAktualizacjeProdukty_Sklep_CheckedChanged;
                chkAtrybutyPoIDArtykulu.Checked = uProdukty.PowiazanieAtrybutowPoIdArtykulu;
                // These NumericUpDown values are assigned without clamping. A stored value outside
                // the control's Minimum..Maximum throws, ends this try block early, and leaves all
                // later controls in it at their designer defaults.
                nUDmaxQty.Value = uProdukty.MaxQty;
                nUpDReplaceMaxQty.Value = uProdukty.ReplaceMaxQty;
                nUpDProductReserve.Value = uProdukty.ProductReserve;
                txtCheckGroup.Text = uProdukty.GroupCheck;
                chkProductsWithoutEAN.Checked = uProdukty.ProductsWithOutVerificationEAN;
                chkCzyKodKreskowyZamowienie.Checked = uProdukty.CzyKodKreskowyZamowienia;
                chkSearchHandlowy.Checked = uProdukty.SearchHandlowy;
                chkGetOrderPaymentsHistory.Checked = uProdukty.OrderPaymentsHistory;
                chkNoCheckOryginal.Checked = uProdukty.NoCheckOryginal;
                chkFormOnlyInvoice.Checked = uProdukty.FormOnlyInvoice;
                chkFormOnlyInvoiceEmail.Checked = uProdukty.FormOnlyInvoiceEmail;
                chkFormOnlyReceipt.Checked = uProdukty.FormOnlyReceipt;
                chkFormOnlyReceiptEmail.Checked = uProdukty.FormOnlyReceiptEmail;
                chkAvailabilityField.Checked = uProdukty.AvailabilityField;
                chkKompletReplaceLine.Checked = uProdukty.ReplaceLines;
                chkZeroPrice.Checked = uProdukty.ZeroPrice;
                chkkAddNewProduct.Checked = uProdukty.AddOnlyNewProduct;
                chkPoliczSkladnikizeWszystkichMagazynow.Checked = uProdukty.PoliczSkladnikizeWszystkichMagazynow;
                chkCacheProduct.Checked = uProdukty.CacheProduct;
                chkCacheVariantProduct.Checked = uProdukty.CacheVariantProduct;
                chkCzyPorownanieCache.Checked = uProdukty.CzyPorownanieCache;
                chkPromoBezGlownej.Checked = uProdukty.PromocjaBezGlownej;
                chkZamUpdate.Checked = uProdukty.ZamUpdate;
                chkNowainstalacja.Checked = uProdukty.NowaInstalacja;
                chkSendStany.Checked = uProdukty.StanyProdukty;
                // IleSzybka and CzasPostoju are also assigned unclamped and follow the same range
                // rule as above.
                nUpDPackProduct.Value = uProdukty.IleSzybka;
                numUDCzasPostoju.Value = uProdukty.CzasPostoju;
                chkNazwaWopisie.Checked = uProdukty.NazwaWopisie;
                chkZamBrutto.Checked = uProdukty.SubZamBrutto;
                txtSepAtrybutu.Text = uProdukty.SeparatorAtrybutu;
                chkAtrybuty.Checked = uProdukty.ExpAtrybut;
                chkUsunAtrybuty.Checked = uProdukty.UsunAtrybutyBaza;
                chkMail.Checked = uProdukty.SendMail;
                chkEnableForeignKey.Checked = uProdukty.ForeignKey_Enable;
                // A stored 0 is replaced by 14. For example, InvoicesFromBefore = 0 shows 14, and
                // 7 shows 7.
                nUpDInvoicesFromBefore.Value = uProdukty.InvoicesFromBefore == 0 ? 14 : uProdukty.InvoicesFromBefore;
                chkStanBezRezerwacji.Checked = uProdukty.StanBezRezerwacji;
                chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Checked =
                    uProdukty.StanBezRezerwacjiZUwzglednieniemOdbiorcow;
                // The value written to the second stock checkbox just above is later reconciled
                // with chkStanBezRezerwacji after the outer try.
                chkMapAsort.Checked = uProdukty.MapKatAsort;
                chkKontrahentSymbol.Checked = uProdukty.KontrahentSymbol;
                chkEdycjaKontr.Checked = uProdukty.EdycjaKontr;
                chkEksportBrutto.Checked = uProdukty.SklepEksportBrutto;
                chkOpisW2S.Checked = uProdukty.SklepOpisW2S;
                chkIMPE_ART_EXTRA.Checked = uProdukty.IMPE_ART_EXTRA;
                chkEksportTylkoStan.Checked = uProdukty.SklepTylkoStan;
                chkBezPromocji.Checked = uProdukty.SklepBezPromocji;
                chkSymbolFK.Checked = uProdukty.SklepSymbolFK;
                chkRedCartUpdateProductsSameSKU.Checked = uProdukty.SklepUpdateSameSKU;
                chckPrzeliczajOdBrutto.Checked = uProdukty.PrzeliczajOdBrutto;
                chkUsunAtrybuty.Checked = uProdukty.UsunAtrybutyBaza;
                chkFiltrProducentow.Checked = uProdukty.FiltrProducent;
                chkFiltrDostawca.Checked = uProdukty.FiltrDostawca;
                chkFiltrGrupa.Checked = uProdukty.FiltrGrupa;
                mTxtFiltrDostepnosc.Text = uProdukty.FiltrDostepnosc;
                // This assignment is overwritten by the formatted FiltrCena value computed further
                // down, whenever that code is reached.
                mTxtFiltrCena.Text = uProdukty.FiltrCena;
                // A stored 0 is replaced by 3 for the receipt download setting.
                nUpDoReceiptDownload.Value = uProdukty.ReceiptDownload == 0 ? 3 : uProdukty.ReceiptDownload;
                nUpDTimeReceipt.Value = uProdukty.TimeReceipt;
                chkReceiptOnlyPaid.Checked = uProdukty.ReceiptOnlyPaid;
                chkReceiptOnlyOrderExist.Checked = uProdukty.ReceiptOnlyOrderExist;
                chkIsIdependentReceipt.Checked = uProdukty.IsIndependentReceipt;
                // A stored 0 is replaced by 3 for the invoice download setting.
                nUpDoInvoiceDownload.Value = uProdukty.InvoiceDownload == 0 ? 3 : uProdukty.InvoiceDownload;
                chkInvoiceNetto.Checked = uProdukty.InvoiceNetto;
                chkInvoiceDetal.Checked = uProdukty.InvoiceOrRecieptIfTaxNumberCompanyEmpty;
                chkInvoiceOnlyPoland.Checked = uProdukty.InvoiceOrRecieptOnlyPoland;
                chkInvoiceOnlyPaid.Checked = uProdukty.InvoiceOnlyPaid;
                chkOnlyInvoice.Checked = uProdukty.InvoiceOnly;
                chkInvoiceOnlyOrderExist.Checked = uProdukty.InvoiceOnlyOrderExist;
                chkIsSendShopInvoice.Checked = uProdukty.IsSendShopInvoice;
                chkIsIdependentInvoice.Checked = uProdukty.IsIndependentInvoice;
                chkInvoiceNumeracjaReczna.Checked = uProdukty.IsRecznaNumeracjaInvoice;
                chkInvoiceOrginalData.Checked = uProdukty.InvoiceOrginalData;
                chkInvoicInERPOrder.Checked = uProdukty.InvoiceInERPOrder;
                chkInvoiceReplaceCustomer.Checked = uProdukty.InvoiceReplaceCustomer;
                chkInvoiceKrajowawWalucie.Checked = uProdukty.InvoiceKrajowawWalucie;
                chkInvoiceSU2WZ.Checked = uProdukty.InvoiceSU2WZ;
                chkInvoiceOrdersLinesCount.Checked = uProdukty.InvoiceCheckOrderLinesCount;
                chkDownloadInvoicesFromOrders.Checked = uProdukty.DownloadInvoicesFromOrders;
                chkInvoicePayFromOrder.Checked = uProdukty.InvoicePayFromOrder;
                chkInvoiceSendEmail.Checked = uProdukty.InvoiceSendMail;
                chkProduktIF.Checked = uProdukty.SubProduktUpdate;
                chkCenaIF.Checked = uProdukty.SubCenaUpdate;
                chkTylkoZdjecia.Checked = uProdukty.tylkoZdjecia;
                chkBezCenyZakupu.Checked = uProdukty.bezCenyZakupu;
                chkNowyAlgorytmProdukty.Checked = uProdukty.NowyAlgorytmProdukty;
                chkTylkoOpis.Checked = uProdukty.tylkoOpis;
                chkTylkoKategorie.Checked = uProdukty.tylkoKategorie;
                chkTylkoCena.Checked = uProdukty.tylkoCena;
                chkTylkoWage.Checked = uProdukty.tylkoWage;
                chkTylkoEAN.Checked = uProdukty.tylkoEAN;
                chkTylkoNazwa.Checked = uProdukty.tylkoNazwa;
                chkTylkoZeSklepuZam.Checked = uProdukty.wysylajTylkozeSklepZamoCheckBox;
                chkPowiazaneAllSettings.Checked = uProdukty.PowiazaneAllSettings;
                chkProductRemoveSlave.Checked = uProdukty.ProductRemoveSlave;
                chkPRoductCheckSlave.Checked = uProdukty.ProductCheckSlave;
                chkAddQty1000.Checked = uProdukty.AddQty1000;
                chkWlaczMapowanieStatusowNextStep.Checked = uProdukty.WlaczMapowanieStatusowNextStep;
                chkAddFieldToWZ.Checked = uProdukty.AddFieldToWZ;
                chkAddNameToAddDescription1.Checked = uProdukty.AddNameToAddDescription1;
                chkDeleteLinkedProducts.Checked = uProdukty.RemoveLinkedProduct;
                chkDebugMode.Checked = uProdukty.DebugMode;
                chkNL2BR.Checked = uProdukty.NL2BR;
                chkUsunKategorie.Checked = uProdukty.UsunKategorie;
                chkEnableUrlEncode.Checked = uProdukty.EnableUrlEncode;
                chkMistralDesc.Checked = uProdukty.MistralDesc;
                chkOrderSourceId.Checked = uProdukty.OrderSourceId;
                chkAllOrdersIsInvoice.Checked = uProdukty.AllOrdersIsInvoice;
                chkDoNotSendAgain.Checked = uProdukty.DoNotSendAgain;
                chkDebugPrintInvoice.Checked = uProdukty.DebugPrintInvoice;
                chkNotSent.Checked = uProdukty.NotSent;
                chkAlwaysItem.Checked = uProdukty.AlwaysItem;
                chkZamienWariantyJakoProste.Checked = uProdukty.ZamienWariantyJakoProduktyProste;
                chkDodajAktualizujOpisyAlternatywne.Checked = uProdukty.DodajAktualizujOpisyAlternatywne;
                // The price filter is reformatted for the masked box. A blank value or "0" (after
                // trimming) clears it. Otherwise the integer part is padded to at least four
                // digits and the fraction to at least two, for example "12.50" → "0012.50" and "7"
                // → "0007.00".
                var strs = uProdukty.FiltrCena;
                if (string.IsNullOrWhiteSpace(strs) || strs.Trim() == "0")
                {
                    mTxtFiltrCena.Text = string.Empty;
                }
                else
                {
                    // The split uses '.' only, and any parts after the second are ignored. For
                    // example, "1.2.3" uses "1" and "2".
                    var strs1 = strs.Split('.');
                    var strs2 = strs1[0];
                    // The loop has an empty body: its update step prepends "0" until the length
                    // reaches 4, so "12" → "012" → "0012". A part already four or more digits
                    // long, such as "12345", is kept unchanged.
                    for (; strs2.Length < 4; strs2 = "0" + strs2)
                    {
                    }

                    // With no fractional part, "00" is used, so the text always has two digits
                    // after the dot.
                    var length = strs1.Length > 1 ? strs1[1] : "00";
                    for (; length.Length < 2; length = "0" + length)
                    {
                    }

                    mTxtFiltrCena.Text = strs2 + "." + length;
                }

                // The salesperson grid is filled only when DSA holds a Sprzedawcy table. Otherwise
                // it keeps whatever data source it already had.
                if (ExistsTable("Sprzedawcy"))
                {
                    dGVHandlowcy.DataSource = DSA.Tables["Sprzedawcy"].DefaultView;
                    foreach (var column in dGVHandlowcy.Columns)
                    {
                        // Only the SprzOpis and SprzPin columns stay editable, and every other
                        // column of the bound view is made read-only.
                        if (column.Name == "SprzOpis" || column.Name == "SprzPin")
                        {
                            column.ReadOnly = false;
                        }
                        else
                        {
                            column.ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The form is passed as owner so the error box stays on top of it. The remaining
                // assignments of the try block are skipped, but execution continues below.
                MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // This part runs even when the block above failed, so the update mode and the flags
            // below always reflect uProdukty.
            var aktualizacja = uProdukty.Aktualizacja;
            // All three buttons are cleared first so that exactly one ends up checked by the chain
            // below.
            rBdokladna.Checked = false;
            rBszybka.Checked = false;
            rBprzyrost.Checked = false;
            // Aktualizacja 2 selects rBszybka and 3 selects rBprzyrost. Any other value, including
            // 0 or 1, falls through to rBdokladna.
            if (aktualizacja == 2)
            {
                rBszybka.Checked = true;
            }
            else if (aktualizacja == 3)
            {
                rBprzyrost.Checked = true;
            }
            else
            {
                rBdokladna.Checked = true;
            }

            chkUkryjProdukty.Checked = uProdukty.UkryjProdukty;
            chkGroupPrices.Checked = uProdukty.GroupPrices;
            chkProduktRoznica.Checked = uProdukty.ProduktyRoznicaAktualizacji;
            nUDroznica.Value = uProdukty.ProduktyRoznicaCzas;
            // SelectedItem is set to the stored unit directly, so it takes effect only when the
            // combo's item list contains an equal item.
            cbRoznicaJednostka.SelectedItem = uProdukty.ProduktyRoznicaJednostka;
            // A stored 0 is replaced by 3 for the order download setting.
            nUpDoZamowieniaZPrzed.Value = uProdukty.ZamowieniaZPrzed == 0 ? 3 : uProdukty.ZamowieniaZPrzed;
            // The "not updated for N days" control is shown only for these four web-service types,
            // compared as exact case-sensitive strings.
            if (uWebserwis.typWebserwisu == "IAI" || uWebserwis.typWebserwisu == "PrestaShop" ||
                uWebserwis.typWebserwisu == "Shoper" || uWebserwis.typWebserwisu == "WooCommerce(API)")
            {
                nUDShowProductsNotUpdatedFromDays.Visible = true;
                lbShowProductsFromDays.Visible = true;
                // Negative stored values show as 0, and positive ones are passed through unclamped
                // to the spinner.
                nUDShowProductsNotUpdatedFromDays.Value =
                    uProdukty.PobierzProduktyNieaktualizowaneSprzedDni > 0
                        ? uProdukty.PobierzProduktyNieaktualizowaneSprzedDni
                        : 0;
            }
            else
            {
                // The value is zeroed before the control is hidden, so any other type of web
                // service always reads 0 from it.
                nUDShowProductsNotUpdatedFromDays.Value = decimal.Zero;
                nUDShowProductsNotUpdatedFromDays.Visible = false;
                lbShowProductsFromDays.Visible = false;
            }

            // The two stock modes exclude each other. If both are stored as true,
            // chkStanBezRezerwacji wins and the other box is cleared and disabled. If only the
            // second is true, the first is disabled. If neither is true, both keep their current
            // Enabled state.
            if (chkStanBezRezerwacji.Checked)
            {
                chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Checked = false;
                chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Enabled = false;
            }
            else if (chkStanBezRezerwacjiUwzgledniajacOdbiorcow.Checked)
            {
                chkStanBezRezerwacji.Checked = false;
                chkStanBezRezerwacji.Enabled = false;
            }

            noweWyslijParametryCheckBox.Checked = uProdukty.NowaMetodaEksportuParametrow;
            chkRapUsun3Dni.Checked = uProdukty.RaportUsunPo3Dni;
            chkDeleteParmsWhenUpdating.Checked = uProdukty.ParameterDeleteOnUpdate;
            chkCzyRabatZawyzajacyCene.Checked = uProdukty.CzyRabatZawyzajacyCene;
            chkRozbijKosztyTransportu.Checked = uProdukty.RozbijKosztyTransportu;
            chkTaxVies.Checked = uProdukty.TaxVIES;
            chkSkipProduction.Checked = uProdukty.SkipProduction;
            chkViesOffAndTrust.Checked = uProdukty.VIESOffAndTrust;
            chkReprocessIncompleteOrders.Checked = uProdukty.ReprocessIncompleteOrders;
            chkBlockOrderOffStockWarehouse.Checked = uProdukty.NieWysylajZamowieniaJesliBrakTowaruNaMagazynie;
            chkVoucherToAdditionalFields.Checked = uProdukty.VoucherToAdditionalFields;
            chkUsunOpisZBazyW2S.Checked = uProdukty.UsunOpisZBazyW2S;
            chkZamowieniaDodatkowePlatnosci.Checked = uProdukty.AdditionalPaymentFields;
            chkDocOnlyCurrentWarehouse.Checked = uProdukty.SendDocOnlyCurrentWarehouse;
            chkDocOnlyShopStatus.Checked = uProdukty.SendDocOnlyShopStatus;
            chkReplaceLokalizacja.Checked = uProdukty.ReplaceLokalizacja;
            chkDiffrentPromotionInShoper.Checked = uProdukty.DiffrentPromotionInShoper;
            chkSendDocOnlyRelatedToOrders.Checked = uProdukty.SendDocOnlyRelatedToOrders;
            chkSendCNAsDimension.Checked = uProdukty.SendCNAsDimension;
            chkSzukajPoKodzieKreskowym.Checked = uProdukty.SzukajPoKodzieKreskowymProdukty;
            chkWithoutComponents.Checked = uProdukty.WithOutComponents;
            chkSendPKWIU.Checked = uProdukty.EksportujPKWIU;
            chkIndeksProducentaJakoLokalizacja.Checked = uProdukty.IndeksProducentaJakoLokalizacja;
            chkAddShipnameToPaymentIfISCod.Checked = uProdukty.OrderAddShipnameToPaymentIfIsCOD;
            chkWithOutDeliveryCost.Checked = uProdukty.WithOutDeliveryCost;
            chkIsSendShopReceipt.Checked = uProdukty.IsSendShopReceipt;
            chkReceiptPayFromOrder.Checked = uProdukty.ReceiptPayFromOrder;
            chkInvoiceWithCorrecting.Checked = uProdukty.InvoiceWithCorrecting;
            // Values below 1 are replaced by 3. For example, 0 shows 3, and 5 shows 5.
            nUDMaxSendAttempsToKsef.Value = uProdukty.MaxSendAttemptstoKsef >= 1 ? uProdukty.MaxSendAttemptstoKsef : 3;
            chkSendToKsef.Checked = uProdukty.SendToKsef;
            chkSendDetalToKsef.Checked = uProdukty.SendDetalToKsef;
            chkReceiptWithCorrecting.Checked = uProdukty.ReceiptWithCorrecting;
            chkReceiptsfromOrders.Checked = uProdukty.ReceiptsfromOrders;
            chkWyslijOpisSkroconyBaseLinker.Checked = uProdukty.SendShortDescriptionBaseLinker;
            chkSellyPersonalComment.Checked = uProdukty.SellyPersonalComment;
            chkB2BEnable.Checked = uProdukty.B2BEnable;
            chkB2Bone2one.Checked = uProdukty.B2Bone2one;
            chkB2BPurchasePrice.Checked = uProdukty.B2BPurchasePrice;
            chkB2BDebug.Checked = uProdukty.B2BDebug;
            txtB2Bdb.Text = uProdukty.B2Bdb;
            txtB2BCustomer.Text = uProdukty.B2BCustomer;
            txtB2BReseller.Text = uProdukty.B2BReseller;
            // A stored PackageLastDays above the spinner's Maximum would throw when assigned. It
            // is first clamped to Maximum and persisted with Save, so the corrected value also
            // survives to the next load.
            if (uProdukty.PackageLastDays > (int) nUDPackageLastDays.Maximum)
            {
                uProdukty.PackageLastDays = (int) nUDPackageLastDays.Maximum;
                uProdukty.Save();
            }

            // Values below 1, including 0 and negatives, display as 3. The clamp above already
            // guarantees the value does not exceed Maximum.
            nUDPackageLastDays.Value = uProdukty.PackageLastDays < 1 ? 3 : uProdukty.PackageLastDays;
            chkChangeOrdersDataToEnglishChars.Checked = uProdukty.ChangeOrdersDataToEnglishChars;
        }
    }
}
