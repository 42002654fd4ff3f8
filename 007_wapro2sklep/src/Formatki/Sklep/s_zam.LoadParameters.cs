/*
 * Reads per-shop configuration from the emow2s database through OneLoad, plus the types that carry
 * options in and results out of an order load. Each OneLoad query filters one table by a
 * shop-setting id, by default the one given to the constructor, and returns a list. Every query
 * catches its own exceptions, logs them and returns an empty list, so callers get no exception and
 * cannot tell a failure from an empty result. All queries share the one emow2s context that the
 * constructor creates and Dispose releases. LoadParameters bundles the inputs and helpers for a
 * load, and LoadReturnParameters carries back an error message and order lists.
 */
namespace wapro2sklep.Formatki.Sklep
{
    using bralaVik.Helpers;
    using bralaVik.Helpers.New;
    using bralaVik.Rejestry.Helpers;
    using bralaVik.web;
    using lormeVan.Set.Zamowienia;
    using Microsoft.Win32.TaskScheduler;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Z.EntityFramework.Extensions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Linq.SqlClient;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.ServiceProcess;
    using System.Transactions;
    using System.Web;
    using System.Windows.Forms;
    using Telerik.WinControls.Data;
    using Telerik.Windows.Documents;
    using Telerik.Windows.Documents.Spreadsheet.Model;
    using wapro2sklep.Helpers;
    using wapro2sklep.model;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using Delivery = wapro2sklep.model.Delivery;

    public partial class s_zam : RadForm
    {
        /// <summary>
        /// The list properties start as empty lists, so callers can add order IDs, numbers, states
        /// or sources without a null check. MarketPlace starts as null and every flag starts as
        /// false.
        /// </summary>
        public class LoadParameters
        {
            public List<long> ReprocessOrderIDs { get; set; } = new List<long>();
            public int? MarketPlace { get; set; } = (int?) null;
            public bool WithOutProcessing { get; set; } = false;
            public bool ForceUpdate { get; set; } = false;
            public bool UpdateOrderOnlyStatus { get; set; } = false;
            public bool UpdateOrderOnlyPayment { get; set; } = false;
            public bool UpdateOrderOnlyPackage { get; set; } = false;
            public bool WithOutPaymentTransaction { get; set; } = false;
            public int IdUstawienia { get; set; }
            public BackgroundWorker worker { get; set; }
            public Produkty uProdukty { get; set; }
            public Webserwis uWebserwis { get; set; }
            public SMTP uSMTP { get; set; }
            public string ConnStrEmo { get; set; }
            public bool ZamUpdate { get; set; }
            public DateTime ZamUpdateData { get; set; }
            public List<string> OrderNumbers { get; set; } = new List<string>();
            public List<int> OneOrderIDs { get; set; } = new List<int>();
            public EventLogHelper evLog { get; set; }
            public List<string> CurrentStates { get; set; } = new List<string>();
            public List<string> CurrentSources { get; set; } = new List<string>();
            public string ConnStr { get; set; }
        }

        /// <summary>
        /// errMsg starts as an empty string and both lists start empty, so a load that finds
        /// nothing still returns usable objects.
        /// </summary>
        public class LoadReturnParameters
        {

            public string errMsg { get; set; } = String.Empty;
            public List<OrderViewModel> showOrder { get; set; } = new List<OrderViewModel>();
            public List<dok> lOrders { get; set; } = new List<dok>();
        }

        /// <summary>
        /// Pairs a SKU with a decimal quantity, so fractional amounts can be stored.
        /// </summary>
        public class Reservation
        {
            public string SKU { get; set; }
            public decimal Qty { get; set; }
        }

        public partial class OneLoad
        {
            /// <summary>
            /// Default shop-setting id that every query filters on, except GetDeliveries when it is
            /// given an explicit id.
            /// </summary>
            int IdUstawienia;
            string ConnStrEmo;
            /// <summary>
            /// Shared context used by every query method until Dispose sets it to null.
            /// </summary>
            emow2s dataModel;
            EventLogHelper evLog;



            /// <summary>
            /// The database context is opened here, before any query runs. Several methods check
            /// evLog for null before they write to it.
            /// </summary>
            public OneLoad(int idUstawienia, string connStrEmo, EventLogHelper Log)
            {
                IdUstawienia = idUstawienia;
                ConnStrEmo = connStrEmo;
                evLog = Log;
                dataModel = new emow2s(ConnStrEmo);
            }

            /// <summary>
            /// After this call dataModel is null. A later query then fails inside its try block, so
            /// it returns an empty list and writes a log entry instead of throwing.
            /// </summary>
            public void Dispose()
            {
                dataModel.Dispose();
                dataModel = null;
            }

            public List<Delivery> GetDeliveries(int? idUstawienia = null)
            {
                List<Delivery> lDelivery = new List<Delivery>();
                try
                {

                    // An explicit argument overrides the instance id. With IdUstawienia = 5,
                    // GetDeliveries() reads setting 5 and GetDeliveries(7) reads setting 7.
                    int currentId = idUstawienia == null ? IdUstawienia : idUstawienia.Value;


                    // Rows with a null delivery_Name are dropped, so every returned delivery has a
                    // name.
                    lDelivery = dataModel.Deliveries.Where(a => a.delivery_Setting == currentId && a.delivery_Name != null).ToList();



                }
                catch (Exception e)
                {
                    lDelivery = new List<model.Delivery>();
                    evLog.WriteEntry(String.Format("Błąd przy pobieraniu metod dostawy [{0}]", e.Message), bralaVik.Helpers.New.EventType.Error);
                }
                return lDelivery;
            }

            public List<status_msg> GetEvents()
            {
                List<status_msg> lMessages = new List<status_msg>();
                try
                {

                    // Only messages with msgs_Status above zero are returned. Status 0 and
                    // negative statuses are left out.
                    lMessages = dataModel.status_Message.Where(a => a.msgs_Sklep == IdUstawienia && a.msgs_Status > 0).ToList();
                }
                catch (Exception e)
                {
                    lMessages = new List<model.status_msg>();
                    if (evLog != null) evLog.WriteEntry(String.Format("Błąd przy pobieraniu listy eventów [{0}]", e.Message), bralaVik.Helpers.New.EventType.Error);
                }
                return lMessages;
            }

            public List<ShopStateMap> GetShopStateMaps()
            {
                List<ShopStateMap> listaMapowania = new List<ShopStateMap>();
                try
                {
                    // Returns every state mapping row for this shop setting, with no further
                    // filtering.
                    listaMapowania = dataModel.ShopStateMaps.Where(a => a.ssm_Setting == IdUstawienia).ToList();
                }
                catch (Exception e)
                {
                    listaMapowania = new List<model.ShopStateMap>();
                    if (evLog != null) evLog.WriteEntry(String.Format("Błąd przy pobieraniu listy mapowania stanów sklep<->pro [{0}]", e.Message), bralaVik.Helpers.New.EventType.Error);
                }
                return listaMapowania;
            }

            public List<DistributorSearch> GetDistributors()
            {
                List<DistributorSearch> lRet = new List<DistributorSearch>();
                try
                {

                    // Only rows with dist_Enable true are kept. Each row is projected to its name
                    // and tax ID only, so no other distributor columns reach the caller.
                    lRet = dataModel.distributor_maps.Where(a => a.dist_Shop == IdUstawienia && a.dist_Enable == true)
                        .Select(a => new DistributorSearch
                        {
                            Name = a.dist_Name,
                            TaxID = a.dist_TaxID
                        })
                        .ToList();



                }
                catch (Exception e)
                {
                    lRet = new List<DistributorSearch>();
                    if (evLog != null) evLog.WriteEntry(String.Format("Błąd przy próbie załadowania z bazy danych list distrybutorów", e.Message), bralaVik.Helpers.New.EventType.Error);
                }
                return lRet;
            }

            public List<lormeVan.Set.Faktury.WzorzecWydruku> GetWzorce()
            {
                List<lormeVan.Set.Faktury.WzorzecWydruku> lRET = new List<lormeVan.Set.Faktury.WzorzecWydruku>();
                try
                {
                    // The numeric setting id is formatted straight into the SQL text. Only
                    // templates with document type 'F' are selected. SqlQuery maps the two columns
                    // onto WzorzecWydruku properties by name.
                    string strSQL = String.Format(@"SELECT wzor_Kod, wzor_Nazwa
                                            from wzory where wzor_Sklep = {0} and wzor_Dokument = 'F'", IdUstawienia);
                    lRET = dataModel.Database.SqlQuery<lormeVan.Set.Faktury.WzorzecWydruku>(strSQL).ToList();
                }
                catch (Exception e)
                {
                    // On failure the list is still the empty one created above, because the
                    // assignment never completed.
                    if (evLog != null) evLog.WriteEntry("GetWzorce:" + e.Message, EventLogEntryType.Error);
                }
                return lRET;
            }

            public List<lormeVan.Set.Faktury.ERPPayment> GetWaproPayments(string dbName, int FirmaId)
            {
                List<lormeVan.Set.Faktury.ERPPayment> lPayments = new List<lormeVan.Set.Faktury.ERPPayment>();
                try
                {
                    // A CommandTimeout of 0 removes the time limit. The setting is stored on the
                    // shared context, so it also applies to later queries through dataModel.
                    dataModel.Database.CommandTimeout = 0;
                    // Only payment forms whose active window contains the server's current time
                    // are selected. For example, fk_AktywnaOD yesterday and fk_AktywnaDO tomorrow
                    // qualify, while a form that expired yesterday does not. FirmaId is formatted
                    // into the text, while dbName and the type flag go in as parameters.
                    string strSQL = String.Format(@"select fk_Id from dbo.formaplat where fk_AktywnaOD <= getdate() and fk_AktywnaDO >= getdate() and fk_Firma = {0} and fk_Baza = @dbName
                                          and fk_Typ = @enabled", FirmaId);
                    // A null dbName is sent as DBNull. Under SQL Server's default ANSI_NULLS
                    // setting, fk_Baza = NULL matches no row, so the result is empty.
                    lPayments = dataModel.Database.SqlQuery<lormeVan.Set.Faktury.ERPPayment>(strSQL,
                        new SqlParameter("@dbName", (object)dbName ?? DBNull.Value),
                        new SqlParameter("@enabled", true)).ToList();
                }
                catch (Exception e)
                {
                    if (evLog != null) evLog.WriteEntry(String.Format("GetWaproPayments:[{0}]:[{1}]", e.Message, dbName), bralaVik.Helpers.New.EventType.Error);
                }
                return lPayments;
            }

            public List<Source> GetSourceWarehouseMap()
            {
                List<Source> listaRet = new List<model.Source>();
                try
                {

                    // Sources with a null or zero-or-lower source_Warehouse are excluded, so each
                    // returned source names a positive warehouse id.
                    listaRet = dataModel.Sources.Where(a => a.source_Sklep == IdUstawienia && a.source_Warehouse != null && a.source_Warehouse > 0).ToList();

                }
                catch (Exception e)
                {
                    listaRet = new List<model.Source>();
                    evLog.WriteEntry("Błąd :" + e.Message, bralaVik.Helpers.New.EventType.Error);
                }
                return listaRet;
            }

        }

    }
}
