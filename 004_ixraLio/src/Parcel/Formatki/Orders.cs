/*
 * Loads the orders waiting to be packed from an ERP database through raw SQL and returns them in
 * one output object, together with their items, delivery addresses and optional thumbnails. Each
 * order is given a delivery template, carrier, printer, COD, insurance and package size. One
 * ModelPackage context serves the whole run: it reads settings, printers, deliveries and
 * shippings, and for program ids 2 and 7 it adds ERP custom-field columns by rewriting the
 * caller's order query before running it. The run also writes to the database: it deletes unnamed
 * delivery rows, inserts newly seen "ERP-" delivery methods, registers unseen orders, and deletes
 * saved package drafts when asked not to keep them. Orders that cannot be resolved are collected
 * during the loop and removed afterwards, while saved drafts are appended in place of their
 * orders.
 */
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using PhoneNumbers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using Telerik.Reporting;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;

namespace ixraLio.Parcel.Formatki
{
    public partial class Orders_cs : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Exceptions from the body become Error and Msg on the returned object instead of
        /// propagating. The input object is changed in place: Settings may gain IdUstawienia, Days
        /// may be set to 7, and QueryOrder may be rewritten.
        /// </summary>
        public static UniversalControl.OutputOrder LoadOrders(UniversalControl.InuputOrder input, String connStrEmo)
        {
            UniversalControl.OutputOrder output = new UniversalControl.OutputOrder();
            try
            {
                Dns.GetHostName();
                using (model.ModelPackage con = new model.ModelPackage(connStrEmo))
                {
                    // The list starts with a synthetic entry of id 0, named from GetProgramName,
                    // followed by every Settings row. Id 0 can therefore be chosen and matched
                    // like any real setting.
                    List<model.sklepy> lShops = new List<model.sklepy>();
                    // Printers are loaded once for the current setting and reused for every order
                    // in the loop.
                    var lPrinters = con.Printers.Where(a => a.Setting == input.IdUstawienia).ToList();
                    string nameMain = config_cs.GetProgramName(input.IdProgramu);
                    lShops.Add(new model.sklepy() { s_Id = 0, s_Nazwa = nameMain });
                    lShops.AddRange(con.Settings.ToList());
                    // With no settings selected, only the current setting IdUstawienia is used.
                    // This affects the shop filter, the delivery filter and the per-order setting
                    // check.
                    if (input.Settings.Count == 0)
                    {
                        input.Settings.Add(input.IdUstawienia);
                    }

                    // Keeps only the shops whose id is selected. For example, Settings {0, 3}
                    // keeps the synthetic main entry and shop 3.
                    output.lShops = lShops.Where(a => input.Settings.Contains(a.s_Id)).ToList();

                    DateTime startDate = DateTime.Now;

                    // A Days value of 0 means a default of 7. Days is passed as the positional SQL
                    // parameter of the order query.
                    if (input.Days == 0)
                    {
                        input.Days = 7;
                    }

                    // Only program ids 2 and 7 get ERP custom-field columns spliced into
                    // QueryOrder.
                    if (input.IdProgramu == 2 || input.IdProgramu == 7)
                    {
                        // queryQuestion collects select expressions, each ending in a comma, and
                        // queryQuestionJoin holds the join to the custom-field table. If both stay
                        // empty, the rewrite of QueryOrder adds only whitespace.
                        string queryQuestion = string.Empty;
                        string queryQuestionJoin = string.Empty;
                        
                        try
                        {
                            // Maps each remark of shop IdUstawienia that names a custom field to
                            // its column 'pa.S<PlaceholderIndex>', ordered by that index. The
                            // remark whose dictionary name is 'Paczkomat' is flagged as the
                            // delivery point. {0} is the ERP database name and {1} the setting id.
                            string queryFormat = 
                                "Select 'pa.S' + CAST(p.PlaceholderIndex AS NVARCHAR(50)) as FieldId, " + Environment.NewLine +
                                "p.Name as [FieldName], " + Environment.NewLine +
                                "cast( case when us_Nazwa = 'Paczkomat' then 1 else 0 end as bit) as IsDeliveryPoint" + Environment.NewLine +
                                "  FROM[dbo].[uwagi]" +
                                "   Inner JOIN[dbo].[sl_uwagi] on(us_Id = u_Klucz)" +
                                "   Inner JOIN[{0}].DataExtensions.CurrentExtensionProperties p on(p.Name = u_PoleWlasne and p.EntityId = -11 and p.TypeId = 3) " + Environment.NewLine +
                                " Where u_Sklep = {1} and Len(IsNULL(u_PoleWlasne,'')) > 0 order by p.PlaceholderIndex";
                            // Both values are inlined into the SQL text by string.Format, not
                            // passed as SQL parameters.
                            string queryFieldsExtended = string.Format(queryFormat, input.ErpDB, input.IdUstawienia);
                            output.lFields = con.Database.SqlQuery<UniversalControl.Field>(queryFieldsExtended).ToList();
                            if (output.lFields.Count > 0)
                            {
                                // indexQuestion advances for every field, including the delivery
                                // point, so the aliases can skip numbers. For fields [A, point, B]
                                // the aliases are Field1, DeliveryPointbyERP and Field3.
                                int indexQuestion = 1;
                                foreach (UniversalControl.Field field in output.lFields)
                                {
                                    if (field.IsDeliveryPoint)
                                    {
                                        // The fixed alias lets the column bind to the Order's
                                        // DeliveryPointbyERP property. The field's display name is
                                        // kept on the output.
                                        queryQuestion += string.Format("IsNULL({0}, '') as [DeliveryPointbyERP],", field.FieldId);
                                        output.DeliveryPointbyERP = field.FieldName;
                                    }
                                    else
                                    {
                                        queryQuestion += string.Format("IsNull({0}, '') as [Field{1}], ", field.FieldId, indexQuestion);
                                    }

                                    indexQuestion++;
                                }
                                // The join is keyed on the ERP document id d.Id and is added only
                                // when at least one field was found.
                                queryQuestionJoin = string.Format(" Left JOIN [{0}].[ModelDanychContainer].Dokumenty_PolaWlasneDokumentZK_Adv2 pa on (pa.Id=d.Id) ", input.ErpDB);
                            }

                            //UŻYCIE PÓL WŁASNYCH MOŻE BYĆ ZMIENIONE
                            if (input.uDeliveryMain.ReplaceDeliveryMethod && !string.IsNullOrEmpty(input.uDeliveryMain.FieldChangeDeliveryMethod))
                            {
                                // A second query lists custom fields of another type, with column
                                // names 'pa.B<PlaceholderIndex>'. It runs only when
                                // delivery-method replacement is enabled and a field name is
                                // configured.
                                queryFormat =
                                "Select 'pa.B' + CAST(p.PlaceholderIndex AS NVARCHAR(50)) as FieldId, p.Name as [FieldName]" +
                                "from [{0}].DataExtensions.CurrentExtensionProperties p " +
                                "Where p.EntityId = -11 and p.TypeId  in (6)";

                                queryFieldsExtended = string.Format(queryFormat, input.ErpDB);
                                List<UniversalControl.Field> lFields = con.Database.SqlQuery<UniversalControl.Field>(queryFieldsExtended).ToList();
                                if (lFields.Count > 0)
                                {
                                    // Names are compared case-insensitively and trimmed, and the
                                    // first match wins. With no match, no replacement column is
                                    // added, but the join is still set below.
                                    var fieldExist = lFields.Where(a => a.FieldName.Trim().ToLower() == input.uDeliveryMain.FieldChangeDeliveryMethod.Trim().ToLower()).FirstOrDefault();
                                    if (fieldExist != null)
                                    {
                                        // A null value is read as false. The resulting
                                        // IsReplaceDeliveryMethod flag is what later allows an
                                        // order's delivery method to be swapped for the ERP one.
                                        queryQuestion += string.Format("Cast(IsNULL({0}, 0) as bit) as [IsReplaceDeliveryMethod],", fieldExist.FieldId);
                                    }
                                    // The join is set here as well, so it is present when only
                                    // this query found fields. When both queries found fields, the
                                    // same string is assigned twice.
                                    queryQuestionJoin = string.Format(" Left JOIN [{0}].[ModelDanychContainer].Dokumenty_PolaWlasneDokumentZK_Adv2 pa on (pa.Id=d.Id) ", input.ErpDB);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors in the custom-field lookup are only logged. The order query
                            // still runs with whatever expressions were collected before the
                            // exception.
                            input.evLog.WriteEntry($"Błąd podczas pobierania pól własnych z bazy danych: {ex.Message}", bralaVik.Helpers.New.EventType.Error);
                        }

                        // Both replacements need these exact fragments in the caller's QueryOrder.
                        // The extra columns go right after DescriptionDocument and the join goes
                        // just before the WHERE clause. If a fragment is absent, that part is not
                        // inserted.
                        input.QueryOrder = input.QueryOrder.Replace("d.Uwagi as DescriptionDocument,", "d.Uwagi as DescriptionDocument, " + queryQuestion)
                            .Replace("Where way.Id is null", queryQuestionJoin + " Where way.Id is null");
                    }

                    // QueryFlag receives the ERP database name as {0}.
                    string queryFlags = string.Format(input.QueryFlag, input.ErpDB);
                    output.lFlags = con.Database.SqlQuery<UniversalControl.Flag>(queryFlags).ToList();

                    // Days is the single positional parameter of QueryOrder. The result rows bind
                    // to UniversalControl.Order by column alias.
                    List<UniversalControl.Order> lOrders = con.Database.SqlQuery<UniversalControl.Order>(input.QueryOrder, input.Days).ToList();
                    // A MyFlagId of 0 or less keeps every order. A positive value keeps only
                    // orders carrying that flag.
                    if(input.MyFlagId > 0)
                        lOrders = lOrders.Where(a=>a.FlagId == input.MyFlagId).ToList();

                    output.lCurriers = Shipping.GetCurriers();
                    output.lShippings = Shipping.DeliveryTypes(connStrEmo);
                    // Deliveries are limited to the selected settings, and a null delivery_Setting
                    // counts as setting 0.
                    output.lDeliveries = con.Deliveries.Where(a => input.Settings.Contains(a.delivery_Setting ?? 0)).ToList();
                    var lOtherShippings = con.Shippings.ToList();
                    //Sprawdzenie sposobów dostarczeń czy mają coś ustawione jak nie to usunięcie.
                    var lCheckDeliver = output.lDeliveries.Where(a => a.delivery_Name == null).ToList();
                    // Deliveries with a null name are bulk-deleted from the database and also
                    // removed from the in-memory list. This keeps them out of the name comparisons
                    // later on.
                    if (lCheckDeliver.Count > 0)
                    {
                        con.BulkDelete(lCheckDeliver);
                        foreach (var item in lCheckDeliver)
                        {
                            output.lDeliveries.Remove(item);
                        }
                    }

                    //Dodanie nowych sposobów dostawy, które pojawiły się w bazie ERP
                    List<UniversalControl.Order> forsDeliver = lOrders.Where(a => a.DeliveryMethod != null && a.DeliveryMethod.StartsWith("ERP-")).ToList();
                    if (forsDeliver.Count > 0)
                    {
                        // Collects the distinct ERP delivery method names. Names differing only in
                        // case or spacing are still separate keys here.
                        List<String> forDeliver = forsDeliver.GroupBy(a => a.DeliveryMethod).Select(a => a.Key).ToList();
                        bool checkInsert = false;
                        foreach (string ss in forDeliver) {
                            // The existing-delivery check ignores case and surrounding spaces. A
                            // new row is inserted with template 0 and empty defaults, so until a
                            // template is assigned, orders using it fall back to DefaultTemplate
                            // or are dropped.
                            if (output.lDeliveries.Where(a => a.delivery_Name.ToLower().Trim() == ss.ToLower().Trim()).FirstOrDefault() == null)
                            {
                                var addDeliver = new model.Delivery()
                                {
                                    delivery_Name = ss,
                                    delivery_Setting = input.IdUstawienia,
                                    delivery_SKU = string.Empty,
                                    delivery_ShopCode = string.Empty,
                                    delivery_Label = 0,
                                    delivery_PaymentOnDelivery = false,
                                    delivery_ShipmentInsurance = false,
                                    delivery_Printer = string.Empty,
                                    delivery_ShipmentDepth = null,
                                    delivery_ShipmentHeight = null,
                                    delivery_ShipmentWeight = null,
                                    delivery_ShipmentWidth = null,
                                    delivery_Template = 0,
                                    delivery_TAX = string.Empty,
                                    delivery_Payment = string.Empty,
                                    delivery_PackageSize = 0
                                };
                                con.SingleInsert(addDeliver);
                                checkInsert = true;
                            }
                        }

                        if (checkInsert)
                        {
                            // After any insert, the list is reloaded from every Deliveries row,
                            // not only the selected settings. Later lookups may therefore see
                            // deliveries of other settings.
                            output.lDeliveries = con.Deliveries.ToList();
                        }

                    }

                    // lClosedOrders collects orders to remove after the loop. lClosedOrdersAdd
                    // holds draft orders rebuilt from saved JSON, which are appended after the
                    // removal.
                    List<UniversalControl.Order> lClosedOrders = new List<UniversalControl.Order>();
                    List<UniversalControl.Order> lClosedOrdersAdd = new List<UniversalControl.Order>();
                    // Uzupełenie pustami danymi czy brak wyboru sposobu dostawy BRAK
                    lOrders.Where(a => string.IsNullOrEmpty(a.DeliveryMethod)).ToList().ForEach(a => a.DeliveryMethod = "BRAK");
                    lOrders = lOrders.Where(a => !string.IsNullOrEmpty(a.DeliveryMethod)).ToList();
                    List<int> orderIds = lOrders.Select(o => o.Id).ToList();
                    // Drafts for all loaded orders are read in one query and keyed by OrderId.
                    // ToDictionary throws on a duplicate OrderId, and the outer catch turns that
                    // into an error result.
                    var prepares = con.Waybill_prepares.AsNoTracking()  // .AsNoTracking() jeśli nie potrzebujesz śledzenia encji
                        .Where(p => orderIds.Contains(p.OrderId))
                        .ToDictionary(p => p.OrderId);
                    // col counts only the orders that reach the progress step. Orders that leave
                    // the loop early through continue are not counted.
                    int col = 0;

                    foreach (UniversalControl.Order order in lOrders)
                    {
                        // Setting 0 with no zamowienia row means the order is new. It is
                        // registered under IdUstawienia and its Setting is updated in memory. If a
                        // row already exists, Setting stays 0.
                        if (order.Setting == 0)
                        {
                            // This is one database query per order whose Setting is 0.
                            var checkOrder = con.zamowienia.Where(a => a.lz_Zamowienie == order.Id).FirstOrDefault();
                            if (checkOrder == null)
                            {
                                order.Setting = input.IdUstawienia;
                                var zamowienie = new model.zamowienia()
                                {
                                    lz_Zamowienie = order.Id,
                                    lz_CzyFaktura = false,
                                    lz_Data = order.Date,
                                    lz_COD = order.IsCOD,
                                    lz_Dostawa = order.DeliveryMethod,
                                    lz_eMail = order.Email,
                                    lz_GUID = string.Empty,
                                    lz_Hash = string.Empty,
                                    lz_HostName = HostName(),
                                    lz_IdSklepu = null,
                                    lz_Number2sklep = order.Number,
                                    lz_MarketPlace = 0,
                                    lz_NumerERP = order.Number, 
                                    lz_NumerFaktury = string.Empty,
                                    lz_NumerListu = string.Empty,
                                    lz_NumerSklepu = string.Empty,
                                    lz_Paczkomat = order.DeliveryPointbyERP,
                                    lz_Platnosc = order.PaymentName,
                                    lz_Sklep = input.IdUstawienia,
                                    lz_Spakowano = false,
                                    lz_Status = null,
                                    lz_Suma = order.Amount,
                                    lz_Telefon = order.Phone,
                                    lz_Usunieto = false,
                                    lz_Version = input.EmoAppVersion,
                                    lz_Wyslano = false,
                                    lz_Zaplacono = null,
                                    lz_Zrealizowano = false
                                };
                                con.SingleInsert(zamowienie);
                            }
                        }

                        // A non-empty OrderIDs list keeps only the listed orders; all others are
                        // dropped before any draft or template handling. An empty list keeps every
                        // order.
                        if (input.OrderIDs.Count > 0 && input.OrderIDs.Where(a => a == order.Id).Count() == 0)
                        {
                            lClosedOrders.Add(order);
                            continue;
                        }
                        else
                        {
                            //zmieniamy sposób dostawy
                            if (input.uDeliveryMain.ReplaceDeliveryMethod && order.IsReplaceDeliveryMethod && !string.IsNullOrEmpty(order.ERPDeliveryMethod))
                            {
                                // The ERP method is used only when the feature is on, the order's
                                // custom field is set, and ERP supplied a method.
                                order.DeliveryMethod = order.ERPDeliveryMethod;
                            }

                            //Brak zapisanego punktu odbioru
                            if (string.IsNullOrEmpty(order.DeliveryPoint) || order.IsReplaceDeliveryMethod)
                            {
                                //Pobranie z field extended
                                if (!string.IsNullOrEmpty(order.DeliveryPointbyERP))
                                {
                                    // The ERP delivery point fills an empty point. It also
                                    // overrides an existing point when the order's replacement
                                    // flag is set.
                                    order.DeliveryPoint = order.DeliveryPointbyERP;
                                }
                            }
                            model.waybill_prepare prepare;
                            // prepare stays null when no draft exists for this order.
                            prepares.TryGetValue(order.Id, out prepare);
                            if (prepare != null)
                            {
                                // When drafts are kept, the saved JSON replaces the order: the ERP
                                // order goes on the removal list and the draft is queued for
                                // appending. The rest of the loop is skipped, so the draft keeps
                                // its saved template and printer. If DeliveryJSON deserializes to
                                // null, the order is processed normally.
                                if (!input.NoSavePackage)
                                {
                                    UniversalControl.Order orderJson = JsonConvert.DeserializeObject<UniversalControl.Order>(prepare.DeliveryJSON);
                                    if (orderJson != null)
                                    {
                                        //Na wypadek problemów przywracam numer telefonu
                                        if (string.IsNullOrEmpty(orderJson.Phone))
                                        {
                                            // An empty phone in the draft is refilled from the
                                            // current ERP order.
                                            orderJson.Phone = order.Phone;
                                        }
                                        //Na wypadek problemów przywracam maila
                                        if (string.IsNullOrEmpty(orderJson.Email))
                                        {
                                            // An empty email in the draft is refilled in the same
                                            // way.
                                            orderJson.Email = order.Email;
                                        }

                                        lClosedOrders.Add(order);
                                        lClosedOrdersAdd.Add(orderJson);

                                        List<Shipping.PackagePack> jsonList = JsonConvert.DeserializeObject<List<Shipping.PackagePack>>(prepare.PackageJSON);
                                        if (jsonList != null)
                                        {
                                            // Package lists from every restored draft are gathered
                                            // into one flat ManyPackages list.
                                            output.ManyPackages.AddRange(jsonList);
                                        }
                                        continue;
                                    }
                                }
                                else
                                {
                                    // With NoSavePackage set, the draft is deleted from the
                                    // database and the order is rebuilt from ERP data.
                                    con.SingleDelete(prepare);
                                }
                            }

                            //sprawdzanie czy oder ma odppowiedni setings jak nie ma to usuwanie sprawdzenie czy na liście ordera w ustawieniu
                            if (!input.Settings.Contains(order.Setting) && order.Setting != 0)
                            {
                                // Orders whose non-zero setting is not selected are dropped and
                                // logged. The log names the setting, or uses a fixed placeholder
                                // when the setting id is unknown.
                                var sklep = lShops.Where(a => a.s_Id == order.Setting).FirstOrDefault();
                                if (sklep != null)
                                {
                                    string errors = $"Zamówienie {order.Number} pochodzi z ustawienia {sklep.s_Nazwa} który nie jest w zakładce Paczki->Konfiguracja->Wybrane ustawienia zaznaczone";
                                    input.evLog.WriteEntry(errors, System.Diagnostics.EventLogEntryType.Information);
                                    lClosedOrders.Add(order);
                                }
                                else
                                {
                                    string errors = $"Zamówienie {order.Number} pochodzi z ustawienia {"Brak"} który nie jest w zakładce Paczki->Konfiguracja->Wybrane ustawienia zaznaczone";
                                    input.evLog.WriteEntry(errors, System.Diagnostics.EventLogEntryType.Information);
                                    lClosedOrders.Add(order);
                                }
                                continue;
                            }

                            //sprawdzony jak są używane dostawy nie stosowane
                            var checkDeliver = output.lDeliveries.Where(a => a.delivery_Setting == order.Setting || order.Setting == 0).FirstOrDefault(a => a.delivery_Name != null && a.delivery_Name.Trim().ToLower() == order.DeliveryMethod.Trim().ToLower());
                            // The delivery is found by name among the deliveries of the order's
                            // setting, or among all deliveries when Setting is 0. It counts as
                            // usable only when both its template and its shipping are positive;
                            // otherwise DefaultTemplate, which is a delivery_Id, is tried.
                            if (checkDeliver == null || (checkDeliver.delivery_Template == null || checkDeliver.delivery_Shipping == null || checkDeliver.delivery_Template == 0 || checkDeliver.delivery_Shipping == 0))
                            {
                                if (input.DefaultTemplate > 0)
                                {
                                    // The fallback may itself be missing or incomplete. In that
                                    // case the order fails the next check and is dropped.
                                    checkDeliver = output.lDeliveries.Where(a => a.delivery_Id == input.DefaultTemplate).FirstOrDefault();
                                }
                            }

                            // A usable delivery fills in the order below. Any other outcome drops
                            // the order with a warning.
                            if (checkDeliver != null && checkDeliver.delivery_Template != null && checkDeliver.delivery_Template > 0 && checkDeliver.delivery_Shipping != null && checkDeliver.delivery_Shipping > 0)
                            {
                                // The shipping's flag and ERP shipping are copied onto the order
                                // as the values to change to.
                                var shippingCheck = lOtherShippings.Where(a => a.Id == checkDeliver.delivery_Shipping.Value).FirstOrDefault();
                                if (shippingCheck != null)
                                {
                                    order.ChangeFlag = shippingCheck.Flag;
                                    order.ChangeShippingERP = shippingCheck.ShippingERP;
                                }

                                var deliveryType = output.lShippings.Where(a => a.Id == checkDeliver.delivery_Template.Value).FirstOrDefault();
                                // A template id missing from lShippings drops only this order.
                                if (deliveryType == null)
                                {
                                    lClosedOrders.Add(order);
                                    continue;
                                }
                                // A TypePrinter of -1 means no printer type is chosen yet. The
                                // steps below try the user's printer, then the user's per-delivery
                                // printer, then the setting printers, and finally the delivery's
                                // own printer.
                                order.DeliveryID = checkDeliver.delivery_Id;
                                order.TemplateID = deliveryType.Id;
                                order.Label = checkDeliver.delivery_Label;
                                order.TypePrinter = -1;
                                order.Printer = string.Empty;
                                
                                //na podstawie wybranego użytkowani
                                if (input.EmoUserID != null) 
                                {
                                    // A printer stored on the user wins outright, together with
                                    // its type.
                                    var checkUser = con.AppUsers.Where(a => a.Id == input.EmoUserID).FirstOrDefault();
                                    if (checkUser != null && !string.IsNullOrEmpty(checkUser.Printer))
                                    {
                                        order.Printer = checkUser.Printer;
                                        order.TypePrinter = checkUser.TypePrinter;
                                    }
                                    else
                                    {
                                        // Otherwise the user's per-delivery printers are tried:
                                        // one registered for this computer's host name, else the
                                        // first one. Only Printer is set, so TypePrinter stays -1
                                        // and is resolved from the setting printers below.
                                        var lUserDeliverPrinter = con.DeliveryUsers.Where(a => a.UserId == input.EmoUserID && a.DeliveryId == order.DeliveryID)
                                            .ToList();
                                        if (lUserDeliverPrinter != null)
                                        {
                                            var hostName = Dns.GetHostName();
                                            var forComputer = lUserDeliverPrinter.Where(a => a.ComputerId == hostName).FirstOrDefault();
                                            if (forComputer != null)
                                            {
                                                order.Printer = forComputer.PrintId;
                                            }
                                            else
                                            {
                                                var forAll = lUserDeliverPrinter.FirstOrDefault();
                                                if (forAll != null)
                                                {
                                                    order.Printer = forAll.PrintId;
                                                }
                                            }
                                        }
                                    }
                                }

                                var lPrinter = lPrinters.Where(a => a.Setting == input.IdUstawienia).ToList();
                                // With no printer yet, the setting printer registered for this
                                // host is chosen, else the first setting printer.
                                if (string.IsNullOrEmpty(order.Printer))
                                {
                                    if (lPrinter != null)
                                    {
                                        var hostName = Dns.GetHostName();
                                        var PrinterComp = lPrinter.Where(a => a.ComputerId == hostName).FirstOrDefault();
                                        if (PrinterComp != null)
                                        {
                                            order.Printer = PrinterComp.PrintId;
                                            order.TypePrinter = PrinterComp.TypePrint;
                                        }
                                        else
                                        {
                                            var PrinterAll = lPrinter.FirstOrDefault();
                                            if (PrinterAll != null)
                                            {
                                                order.Printer = PrinterAll.PrintId;
                                                order.TypePrinter = PrinterAll.TypePrint;
                                            }
                                        }
                                    }
                                }
                                else if (order.TypePrinter == -1)
                                {
                                    // A printer with an unknown type is looked up in the setting
                                    // printers. If it is not listed, it is replaced by the first
                                    // setting printer, if there is one.
                                    var printCheck = lPrinter.Where(a => a.PrintId == order.Printer).FirstOrDefault();
                                    if (printCheck != null)
                                    {
                                        order.Printer = printCheck.PrintId;
                                        order.TypePrinter = printCheck.TypePrint;
                                    }
                                    else
                                    {
                                        var PrinterAll = lPrinter.FirstOrDefault();
                                        if (PrinterAll != null)
                                        {
                                            order.Printer = PrinterAll.PrintId;
                                            order.TypePrinter = PrinterAll.TypePrint;
                                        }
                                    }
                                }


                                // If the type is still unresolved, for example when there is no
                                // user and no setting printers, the delivery's own printer and
                                // type are used.
                                if (order.TypePrinter == -1)
                                {
                                    order.Printer = checkDeliver.delivery_Printer;
                                    order.TypePrinter = checkDeliver.delivery_TypePrinter;
                                }

                                // The carrier comes from the template's Currier value cast to int.
                                order.Carrier = (int)deliveryType.Currier;
                                // An ERP COD value is kept. Only a null value takes the delivery's
                                // default.
                                if (!order.IsCOD.HasValue)
                                {
                                    order.IsCOD = checkDeliver.delivery_PaymentOnDelivery;
                                }

                                if (!string.IsNullOrEmpty(order.PaymentName) && input.uDeliveryMain.CODPayments.Count > 0)
                                {
                                    // A non-empty CODPayments list overrides both sources: COD
                                    // becomes true exactly when the payment name is in the list.
                                    // For example, the list ["Pobranie"] with payment "Przelew"
                                    // gives false.
                                    order.IsCOD = input.uDeliveryMain.CODPayments.Contains(order.PaymentName) ? true : false;
                                }

                                // Insurance follows the same rule: the ERP value is kept and only
                                // null takes the delivery default.
                                if (!order.IsInsurance.HasValue)
                                    order.IsInsurance = checkDeliver.delivery_ShipmentInsurance;

                                // The order title is used as the description only when IsTitle is
                                // set.
                                order.Description = input.IsTitle ? order.Title : string.Empty;
                                // The package type is the one whose Id equals the delivery's
                                // package size. An SKU of "Automat" or an empty SKU shows "---";
                                // otherwise the type's Name is shown. With no match, the size is
                                // cleared and its id set to 0.
                                var lPackages = input.lTypes.Where(a => a.Id == checkDeliver.delivery_PackageSize).FirstOrDefault();
                                if (lPackages != null)
                                {
                                    order.PackageSizeId = checkDeliver.delivery_PackageSize;
                                    if (lPackages.SKU == "Automat" || string.IsNullOrEmpty(lPackages.SKU))
                                    {
                                        order.PackageSize = "---";
                                    }
                                    else
                                    {
                                        order.PackageSize = lPackages.Name;
                                    }
                                }
                                else
                                {
                                    order.PackageSize = string.Empty;
                                    order.PackageSizeId = 0;
                                }
                            }
                            else
                            {
                                // Dropped here because neither the order's delivery nor the
                                // default is usable. The warning is written only when a log is
                                // supplied.
                                lClosedOrders.Add(order);

                                if (input.evLog != null)
                                {
                                    string errors = $"Zamówienie {order.Number} nie ma przypisanego szablonu. Prosimy dla sposobu dostawy: {order.DeliveryMethod} o przypisanie szablonu w zakładce Paczki->Szablony przesyłek.";
                                    input.evLog.WriteEntry(errors, EventType.Warning);
                                }
                            }

                            //odświerzam tylko co 10 zamówień
                            if (input.bw != null && col % 10 == 0)
                            {
                                // Progress is reported at col 0, 10, 20 and so on, with the full
                                // order count, dropped orders included, passed as the user state.
                                input.bw.ReportProgress(col, lOrders.Count);
                            }
                            col++;
                        }
                    }

                    if (lClosedOrders.Count > 0)
                    {
                        // When every order was dropped, an error is set, but the loop still runs.
                        // Orders restored from drafts are also counted as dropped here, so the
                        // error is set only when no draft was restored.
                        if (lOrders.Count == lClosedOrders.Count && lClosedOrdersAdd.Count == 0)
                        {
                            // The message lists the distinct delivery methods of all loaded
                            // orders.
                            List<String> forDeliver = lOrders.GroupBy(a => a.DeliveryMethod).Select(a => a.Key).ToList();
                            output.Error = true;
                            output.Msg = $"Żadne z zamówień nie ma przypisanego szablonu. Prosimy dla sposobów dostawy: {string.Join(",", forDeliver)} o przypisanie szablonu w zakładce Paczki->Szablony przesyłek. Na wszelki wypadek sprawdź też błędy być może jest inny powód braku zamówień.";
                        }

                        // Removal happens after the loop because the list cannot be changed while
                        // it is being enumerated.
                        foreach (var item in lClosedOrders)
                        {
                            lOrders.Remove(item);
                        }
                    }

                    if (lClosedOrdersAdd.Count > 0)
                    {
                        // Restored drafts are appended after the remaining processed orders.
                        lOrders.AddRange(lClosedOrdersAdd);
                    }

                    // The output holds this same list instance, including the appended drafts.
                    output.lOrders = lOrders;

                    // Items and addresses are queried only when at least one order remains, so the
                    // id lists joined into those queries are never empty.
                    if (lOrders.Count > 0)
                    {
                        string servicesSQL = string.Empty;
                        if (input.ShowServices)
                        {
                            servicesSQL = UniversalControl.AddShowServices(input.IdProgramu);
                        }

                        string queryJoinItem = string.Empty;
                        string queryJoinItemStorages = string.Empty;
                        string queryItemField = input.QueryItemField;
                        bool isImage = false;
                        // Thumbnails are built only when an item join is configured.
                        if (!string.IsNullOrEmpty(input.QueryItemJoin))
                        {
                            // The join templates receive the "[ErpDB]." prefix as {0}.
                            queryJoinItem = string.Format(input.QueryItemJoin, string.Format("[{0}].", input.ErpDB));
                            isImage = true;
                        }

                        if (!string.IsNullOrEmpty(input.QueryPakowanieLocationJoin))
                        {
                            queryJoinItemStorages = string.Format(input.QueryPakowanieLocationJoin, string.Format("[{0}].", input.ErpDB));
                        }

                        // QueryItem placeholders are filled in this order: the comma-joined order
                        // ids as {0}, the ERP prefix as {1}, then services SQL, item join, item
                        // field, location and storage join as {2} to {6}. IdUstawienia is passed
                        // as the positional SQL parameter.
                        string queryFormat = string.Format(input.QueryItem, string.Join(",", lOrders.Select(a => a.Id).ToList()), string.Format("[{0}].", input.ErpDB), servicesSQL, queryJoinItem, queryItemField, input.QueryPakowanieLocation, queryJoinItemStorages);
                        output.lItems = con.Database.SqlQuery<UniversalControl.ItemPack>(queryFormat, input.IdUstawienia).ToList();

                        //Uzupełnienie adresów dostawy
                        queryFormat = string.Format(input.QueryDelivery, string.Join(",", lOrders.Select(a => a.DeliveryAddressId).ToList()), string.Format("[{0}].", input.ErpDB));
                        // QueryDelivery receives the comma-joined delivery address ids and the ERP
                        // prefix. IdUstawienia is again the SQL parameter.
                        output.lDeliveryAddress = con.Database.SqlQuery<UniversalControl.MiejsceDostawy>(queryFormat, input.IdUstawienia).ToList();
                        // An address with an empty name takes the customer name of the first order
                        // that uses that address id.
                        foreach (var item in output.lDeliveryAddress.Where(a => string.IsNullOrEmpty(a.Nazwa)).ToList())
                        {
                            var order = lOrders.Where(a => a.DeliveryAddressId == item.Id).FirstOrDefault();
                            if (order != null)
                            {
                                item.Nazwa = order.Customer;
                            }
                        }

                        //Uzupełnienie miniaturek
                        if (isImage)
                        {
                            foreach (var cur in output.lItems)
                            {
                                try
                                {
                                    // The thumbnail size defaults to 100 when ImageSize is 0. A
                                    // failing item is logged and left without a thumbnail, and the
                                    // other items continue.
                                    cur.Thumbnail = CreateThumbnail(cur.Image, input.ImageSize == 0 ? 100 : input.ImageSize);
                                }
                                catch (Exception ex)
                                {
                                    if (input.evLog != null)
                                    {
                                        input.evLog.WriteEntry($"Błąd podczas tworzenie miniaturki. Symbol: *{cur.SKU}* Opis: {ex.Message}", EventType.Error);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Fields filled before the failure stay on the output, so a caller may receive
                // partial lists along with the error.
                output.Error = true;
                output.Msg = $"Błąd przy ładowaniu listów. Opis: {ex.Message}";
                if(input.evLog != null)
                {
                    input.evLog.WriteEntry(output.Msg, EventType.Error);
                }
            }

            // The same object is returned on success and on failure. Callers must check Error and
            // Msg.
            return output;
        }
    }
}
