/*
 * Loads a shop's setup lists into the settings form and syncs them with matching rows in the local
 * database. ZaladujDane fetches statuses, tags, payments, deliveries, sales channels, custom
 * fields and series from the shop through two export objects. It then merges each list into its
 * table for the setting IdUstawienia, using one database object for all sections. Each section has
 * its own try/catch, so one failing section is logged and the later ones still run. The results
 * are kept in form fields (lStatuses, lShopTags, lChannels and others) for the grids and combo
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using lormeVan.Get.Ustawienia;
using Telerik.WinControls;
using bralaVik.Helpers.New;
using ixraLio;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Status;
using wapro2sklep.model;
using Eksport = ixraLio.Eksport;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private void ZaladujDane()
        {
            try
            {
                // Both export objects get the same setting, web-service and product options and
                // connection string, with no IGetDane passed; zamowienia supplies only the series,
                // statusy everything else.
                Eksport.zamowienia oEksportZasobow = new Eksport.zamowienia("<unreadable>", IdUstawienia, uWebserwis, uProdukty, ConnEmoStr, (IGetDane)null);
                Eksport.statusy oEksportStatusy = new Eksport.statusy("<unreadable>", IdUstawienia, uWebserwis, uProdukty, ConnEmoStr, (IGetDane)null);

                // The lists read from the shop here are the reference: the database sections below
                // add, rename or remove local rows to match them.
                lShopStatus = oEksportStatusy.GETstatus();
                lShopTags = oEksportStatusy.GETTags();
                lShopPays = oEksportStatusy.GetPayments();
                lShopDeliveries = oEksportStatusy.GetDeliveries();
                lShopChannels = oEksportStatusy.GetChannels();
                lFields = oEksportStatusy.GetFields();

                lSeries = oEksportZasobow.GetSeries();
                // Buffers for the bulk calls below, so new and changed rows go to the database in
                // one call per table instead of one per row.
                List<Payment> lPayment = new List<Payment>();
                List<Payment> lPaymentEdit = new List<Payment>();
                List<Delivery> lDelivery = new List<Delivery>();
                List<Delivery> lDeliveryEdit = new List<Delivery>();
                List<Source> lChannel = new List<Source>();
                List<Source> lChannelEdit = new List<Source>();
                List<additional_field> additionalFields = new List<additional_field>();

                // One database object serves every section below and is disposed when the block
                // ends, so all database work must stay inside it.
                using (emow2s dok = new emow2s(ConnEmoStr))
                {
                    try
                    {
                        // Stored fields whose trimmed name no longer matches any field name from
                        // the shop are deleted first, so the grid shows only fields the shop still
                        // has.
                        rgvAdditionalFields.Rows.Clear();
                        foreach (var item in dok.additional_field.Where(x => x.addf_Sklep == IdUstawienia).ToList())
                            if (lFields.Where(x => x.Name == CheckDbString(item.addf_Name)).FirstOrDefault() == null)
                                dok.SingleDelete(item);

                        foreach (var field in lFields)
                        {
                            // Existing rows are matched on the shop id (SKU) rather than the name,
                            // so a field renamed in the shop keeps its export flag and own-field
                            // mapping and only gets its name and types refreshed.
                            additional_field tran = dok.additional_field.Where(x => x.addf_Sklep == IdUstawienia && x.addf_ShopId == field.SKU).FirstOrDefault();
                            if (tran == null)
                                additionalFields.Add(new additional_field()
                                {
                                    addf_Export = false,
                                    addf_Name = field.Name,
                                    addf_PoleWlasne = string.Empty,
                                    addf_ShopId = field.SKU,
                                    addf_Sklep = IdUstawienia,
                                    addf_Type = field.TypeField,
                                    addf_EmoType = field.EmoType
                                });
                            else
                            {
                                tran.addf_Name = field.Name;
                                tran.addf_Type = field.TypeField;
                                tran.addf_EmoType = field.EmoType;
                                additionalFields.Add(tran);
                            }
                        }

                        // New and refreshed fields go through one merge call; when the shop has no
                        // fields the call is skipped.
                        if (additionalFields.Count > 0)
                            dok.BulkMerge(additionalFields);

                        // The type column lists the entries of lFieldEmoType, showing Name and
                        // storing Type. If the grid has no such combo column, the cast gives null
                        // and the next line throws into the catch below.
                        GridViewComboBoxColumn ColumnType = rgvAdditionalFields.Columns["addf_EmoType"] as GridViewComboBoxColumn;
                        ColumnType.DataSource = lFieldEmoType;
                        ColumnType.DisplayMember = "Name";
                        ColumnType.ValueMember = "Type";
                        // The grid is bound to a fresh read from the database, so it shows the
                        // rows as saved after the merge.
                        rgvAdditionalFields.DataSource = dok.additional_field.Where(x => x.addf_Sklep == IdUstawienia).ToList();
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("ZaladujDane (additional_fields) {0}", ex.Message), EventType.Error);
                    }

                    try
                    {
                        // When the product options ask for it, every status of this shop is
                        // removed once, so the loop below rebuilds them all with default message
                        // settings. The flag is then cleared and saved so this does not repeat on
                        // the next load.
                        if (uProdukty.DeleteStatus)
                        {
                            List<statusy> del = dok.statusy.Where(x => x.st_Sklep == IdUstawienia).ToList();
                            dok.BulkDelete(del);
                            uProdukty.DeleteStatus = false;
                            uProdukty.Save();
                        }

                        foreach (ShopStatus dr in lShopStatus)
                        {
                            // A status is matched by its shop id; a new one gets empty e-mail, SMS
                            // and HTML texts and all switches off, while an existing one only has
                            // its name refreshed, which keeps the user's message settings.
                            statusy tran = dok.statusy.Where(x => x.st_Sklep == IdUstawienia && x.st_SklepId == dr.Id).FirstOrDefault();
                            if (tran == null)
                                dok.SingleInsert(new statusy()
                                {
                                    st_Email = string.Empty,
                                    st_HTML = string.Empty,
                                    st_Komunikat = string.Empty,
                                    st_msgSMS = string.Empty,
                                    st_Nazwa = dr.Name,
                                    st_Oddzial = null,
                                    st_Paczki = false,
                                    st_Sklep = IdUstawienia,
                                    st_SklepId = dr.Id,
                                    st_SMS = false,
                                    st_Subject = string.Empty,
                                    st_Termin = false,
                                    st_TerminDni = 0
                                });
                            else
                            {
                                tran.st_Nazwa = dr.Name;
                                dok.SingleUpdate(tran);
                            }
                        }

                        lStatuses = dok.statusy.Where(x => x.st_Sklep == IdUstawienia).OrderBy(x => x.st_Nazwa).ToList();
                        // Statuses whose shop id is no longer in the shop's list are collected and
                        // removed in one call. Example: local ids 1, 2, 5 against shop ids 1, 2
                        // delete the row with id 5.
                        List<statusy> lShopDays = dok.statusy.Where(x => x.st_Sklep == IdUstawienia).ToList();
                        List<statusy> lDel = new List<statusy>();
                        foreach (statusy d in lShopDays)
                            if (lShopStatus.Where(x => x.Id == d.st_SklepId).FirstOrDefault() == null)
                                lDel.Add(d);
                        if (lDel.Count > 0)
                            dok.BulkDelete(lDel);
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("ZaladujDane (Statusy) {0}", ex.Message), EventType.Error);
                    }
                    try
                    {
                        foreach (ShopStatus dr in lShopTags)
                        {
                            // Tags are matched by shop id within this setting; a new one is
                            // inserted and an existing one renamed, one row at a time.
                            Tag tran = dok.Tags.Where(x => x.Setting == IdUstawienia && x.TagID == dr.Id).FirstOrDefault();
                            if (tran == null)
                                dok.SingleInsert(new Tag()
                                {
                                    Name = dr.Name,
                                    Setting = IdUstawienia,
                                    TagID = dr.Id
                                });
                            else
                            {
                                tran.Name = dr.Name;
                                dok.SingleUpdate(tran);
                            }
                        }

                        // The entry with Id 0 named "Brak" is added only to the in-memory list
                        // after the database sync, so it can be chosen in the form but is never
                        // stored as a tag.
                        lShopTags.Add(new ShopStatus()
                        {
                            Id = 0,
                            Name = "Brak"
                        });
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("ZaladujDane w Tags {0}", ex.Message), EventType.Error);
                    }
                    try
                    {
                        // Only payments with a positive id are synced.
                        foreach (ShopStatus pay in lShopPays.Where(x => x.Id > 0))
                        {
                            // A stored payment matches when its name equals the shop's trimmed
                            // name ignoring case, or when its shop id is the same. Example: a
                            // stored "przelew" matches a shop entry " Przelew " even if the ids
                            // differ, and then takes the shop's name and id.
                            Payment tran = dok.Payments.Where(x => x.payment_Setting == IdUstawienia && (x.payment_Name.ToString().ToLower() == pay.Name.Trim().ToLower() || x.payment_ShopId == pay.Id)).FirstOrDefault();

                            if (tran == null)
                            {
                                // Two shop payments with the same name yield only one new row,
                                // since each insert first checks the pending batch.
                                if (lPayment.Where(x => x.payment_Name == pay.Name).ToList().Count() == 0)
                                    lPayment.Add(new Payment()
                                    {
                                        payment_OrderType = null,
                                        payment_Name = pay.Name,
                                        payment_Setting = IdUstawienia,
                                        payment_ShopId = pay.Id
                                    });
                            }
                            else
                            {
                                tran.payment_Name = pay.Name;
                                tran.payment_ShopId = pay.Id;

                                lPaymentEdit.Add(tran);
                            }
                        }

                        if (lPayment.Count > 0)
                            dok.BulkInsert(lPayment);
                        if (lPaymentEdit.Count > 0)
                            dok.BulkUpdate(lPaymentEdit);
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("ZaladujDane (Payments) {0}", ex.Message), EventType.Error);
                    }

                    try
                    {
                        // Deliveries are matched only by exact name within this setting and are
                        // only ever added; renamed or removed shop deliveries leave their old rows
                        // untouched.
                        foreach (ShopStatus d in lShopDeliveries.Where(x => x.Id > 0))
                        {
                            Delivery tran = dok.Deliveries.Where(x => x.delivery_Setting == IdUstawienia && x.delivery_Name == d.Name).FirstOrDefault();
                            if (tran == null)
                                lDelivery.Add(new Delivery()
                                {
                                    delivery_Name = d.Name,
                                    delivery_Setting = IdUstawienia
                                });
                        }

                        if (lDelivery.Count > 0)
                            dok.BulkInsert(lDelivery);
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("ZaladujDane (Deliveries) {0}", ex.Message), EventType.Error);
                    }

                    try
                    {
                        foreach (ShopStatus d in lShopChannels.Where(x => x.Id > 0).ToList())
                        {
                            // A stored channel is looked up by its shop SKU. A new row gets no
                            // category, warehouse or symbol and is not excluded; an existing row
                            // only has its name refreshed.
                            Source tran = dok.Sources.Where(x => x.source_Sklep == IdUstawienia && x.source_ShopId == d.SKU).FirstOrDefault();
                            if (tran == null)
                                lChannel.Add(new Source()
                                {
                                    source_Sklep = IdUstawienia,
                                    source_Exclude = false,
                                    source_Category = 0,
                                    source_Name = d.Name,
                                    source_Symbol = string.Empty,
                                    source_CategoryRep = null,
                                    source_Warehouse = null,
                                    source_ShopId = d.Id.ToString()
                                });
                            else
                            {
                                tran.source_Name = d.Name;
                                lChannelEdit.Add(tran);
                            }

                            // Every channel with a positive id, new or existing, is also added to
                            // lChannels for the form, even if the database writes below fail.
                            lChannels.Add(new Record()
                            {
                                Id = d.Id,
                                Name = d.Name,
                                SKU = d.SKU
                            });
                        }

                        if (lChannel.Count > 0)
                            dok.BulkInsert(lChannel);
                        if (lChannelEdit.Count > 0)
                            dok.BulkUpdate(lChannelEdit);
                    }
                    catch (Exception ex)
                    {
                        if (evLog != null)
                            evLog.WriteEntry(string.Format("ZaladujDane (Sources) {0}", ex.Message), EventType.Error);
                    }
                }

                // The entry with Id -1 is added after the sync, so it never reaches the database.
                // Sorting by Id then puts it first, ahead of all real channels, whose ids are
                // positive.
                lChannels.Add(new Record()
                {
                    Id = -1,
                    Name = "Brak konta w przeglądarce",
                    SKU = "-1"
                });
                lChannels = lChannels.OrderBy(z => z.Id).ToList();
            }
            catch (Exception ex)
            {
                // Errors raised outside the per-section blocks, such as in the shop calls above,
                // stop the rest of the load and are only written to the log when one exists.
                if (evLog != null)
                    evLog.WriteEntry(string.Format("ZaladujDane {0}", ex.Message), EventLogEntryType.Error);
            }
        }

        /// <summary>A text read from the database, null as empty and without surrounding spaces.</summary>
        private static string CheckDbString(string value)
        {
            // Example: "  Kolor " gives "Kolor" and null gives an empty string, so names read from
            // the database compare with the shop's names without a null check.
            return (value ?? string.Empty).Trim();
        }
    }
}
