/*
 * Holds helper types nested in the s_zam form. The OneLoad methods read per-setting lookup data
 * (payments, shop statuses, sources, status mappings) from dataModel, filtered by the current
 * IdUstawienia. On any exception they return an empty list or string and write a warning to evLog
 * instead of throwing. ExportParam, ExportResultParam, WhatNumber and InputMessageParam are plain
 * property bags with no validation or logic of their own. They carry settings, connection strings,
 * collaborators, order data and results between the code that fills them and the code that reads
 * them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Transactions;

using wapro2sklep.model;
using calbetro.Connection;
using lormeVan;

using bralaVik.Helpers;

using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;


using wapro2sklep.Helpers;
using bralaVik;
using static wapro2sklep.model.emow2s;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : Telerik.WinControls.UI.RadForm
    {
        public partial class OneLoad
        {
            /// <summary>
            /// Returns the payments of the current setting whose company name is neither null nor
            /// empty. For example, with IdUstawienia = 5 and rows for setting 5 named "A", "" and
            /// null, only the "A" row comes back. Callers always get a non-null list: on failure
            /// the list is empty and a warning is logged.
            /// </summary>
            public List<Payment> GetPaymentDict()
            {
                List<Payment> paym = new List<Payment>();
                try
                {
                    // ToList runs the query at this point, inside the try block. A failure while
                    // the query executes is therefore caught here rather than later in the
                    // caller's enumeration.
                    paym = dataModel.Payments.Where(p=>p.payment_Setting == IdUstawienia && !string.IsNullOrEmpty(p.payment_CompanyName)).ToList();
                }
                catch (Exception ex)
                {
                    // The assignment above did not complete, so an explicit fresh list keeps the
                    // "never null, empty on error" result clear.
                    paym = new List<Payment>();
                    evLog.WriteEntry("GetPaymentDict: " + ex.Message, bralaVik.Helpers.New.EventType.Warning);
                }
                return paym;
            }

            /// <summary>
            /// Returns every payment row of one setting, including rows with an empty company name
            /// (GetPaymentDict filters those out). Pass idUstawienia to look up another setting;
            /// otherwise the current IdUstawienia is used.
            /// </summary>
            public List<Payment> GetPayments(int? idUstawienia = null)
            {
                List<Payment> paym = new List<Payment>();
                // The guard checks the current IdUstawienia, not the argument. With IdUstawienia =
                // 0, GetPayments(7) returns an empty list without querying. With IdUstawienia = 3,
                // GetPayments(7) returns setting 7's rows and GetPayments() returns setting 3's.
                if (IdUstawienia > 0)
                {
                    try
                    {
                        // The null-coalescing operator picks the explicit argument when one was
                        // given and falls back to the current setting otherwise.
                        int currendId = idUstawienia ?? IdUstawienia;
                        paym = dataModel.Payments.Where(p => p.payment_Setting == currendId).ToList();
                    }
                    catch (Exception ex)
                    {
                        paym = new List<Payment>();
                        evLog.WriteEntry("GetPayments: " + ex.Message, bralaVik.Helpers.New.EventType.Warning);
                    }
                }
                return paym;
            }


            /// <summary>
            /// Returns the shop status rows whose st_Sklep matches the current IdUstawienia. On any
            /// exception it returns an empty list and logs a warning.
            /// </summary>
            public List<statusy> GetMapaStatus()
            {
                List<statusy> stat = new List<statusy>();
                try
                {
                    stat = dataModel.statusy.Where(q => q.st_Sklep == IdUstawienia).ToList();
                }
                catch (Exception ex)
                {
                    stat = new List<statusy>();
                    evLog.WriteEntry("GetMapaStatus: " + ex.Message, bralaVik.Helpers.New.EventType.Warning);
                }
                return stat;
            }

            /// <summary>
            /// Returns the source rows belonging to the current IdUstawienia, with the same
            /// empty-list-and-warning behaviour on error as the other lookups.
            /// </summary>
            public List<Source> GetSources()
            {
                List<Source> source = new List<Source>();
                try
                {
                    source = dataModel.Sources.Where(q => q.source_Sklep == IdUstawienia).ToList();
                }
                catch (Exception ex)
                {
                    source = new List<Source>();
                    evLog.WriteEntry("GetSources: " + ex.Message, bralaVik.Helpers.New.EventType.Warning);
                }
                return source;
            }

            /// <summary>
            /// Translates a shop status number into the symbol of the mapped program status, or
            /// returns an empty string when no mapping exists or the lookup fails. The mapping type
            /// depends on kompletacja: true selects type 1, false selects type 3.
            /// </summary>
            public string GetMapaStatusERP(int changeStatus, bool kompletacja)
            {
                string erp_st = string.Empty;
                try
                {
                    // Worked example: kompletacja = false and changeStatus = 4 search for a
                    // mapping with statm_Typ 3, statm_StatusSklep 4 and the current IdUstawienia.
                    int typeStatus = 1;
                    if (!kompletacja)
                    {
                        typeStatus = 3;
                    }
                    // FirstOrDefault takes one row when several match, and the query sets no
                    // ordering. Duplicate mappings for the same shop, type and status therefore
                    // give no fixed choice.
                    status_mapa st = dataModel.status_mapa.Where(q => q.statm_Sklep == IdUstawienia && q.statm_Typ == typeStatus && q.statm_StatusSklep == changeStatus)
                                                     .FirstOrDefault();

                    if (st != null)
                    {
                        // Reads the symbol through the status_program navigation. If that
                        // reference is null, the resulting exception is caught below and the
                        // method returns an empty string.
                        erp_st = st.status_program.statpro_Symbol;
                    }
                }
                catch (Exception ex)
                {
                    erp_st = string.Empty;
                    // The log prefix is "GetMapaStatus", the same text GetMapaStatus uses.
                    // Failures from the two methods cannot be told apart in the event log by
                    // prefix alone.
                    evLog.WriteEntry("GetMapaStatus: " + ex.Message, bralaVik.Helpers.New.EventType.Warning);
                }

                return erp_st;
            }
        }

        /// <summary>
        /// Parameter object bundling the flags, identifiers, collaborators, order lists,
        /// credentials and connection strings for one run. Every property simply wraps a private
        /// field. Unset values keep their defaults: false, 0, null, and DateTime.MinValue for
        /// TimeStart.
        /// </summary>
        public class ExportParam
        {
            /// <summary>
            /// Boolean switches that are only stored here. Their meaning lies entirely in the code
            /// that reads them, since nothing in this class makes them depend on one another.
            /// </summary>
            private bool zamUpdate;
            private DateTime timeStart;
            private bool enableB2B;
            private bool enableModule2sklep;
            private bool updateOrderOnlyPayment;
            private bool updateOrderOnlyStatus;
            private bool updateOrderOnlyPackage;
            private bool updateOrderShopStatus;
            /// <summary>
            /// The public property over this field is named idProgramu, not idProgramy. Search for
            /// both spellings when tracing its use.
            /// </summary>
            private int idProgramy;
            private int idUstawienia;
            private int firmaId;
            private Produkty produkty;
            private SMTP smtp;
            private Webserwis webserwis;
            private SMS sms;
            /// <summary>
            /// Holds a reference to a BackgroundWorker supplied from outside. This class neither
            /// starts, cancels nor disposes it.
            /// </summary>
            private System.ComponentModel.BackgroundWorker work;
            /// <summary>
            /// Both lists are stored by reference. Whoever set them and whoever reads them share
            /// the same list instances.
            /// </summary>
            private List<bralaVik.web.dok> l_dok;
            private List<bralaVik.web.OrderViewModel> showOrd;
            /// <summary>
            /// License user name and password are kept as plain strings with no processing in this
            /// class.
            /// </summary>
            private string license_User;
            private string license_Pwd;
            private EventLogHelper evlog;
            /// <summary>
            /// Two separate connection strings, exposed as ConnStrEmo and ConnStr. This class does
            /// not check or combine them.
            /// </summary>
            private string connStrEmo;
            private string connStr;

            public bool ZamUpdate
            {
                get
                {
                    return zamUpdate;
                }
                set
                {
                    zamUpdate = value;
                }
            }
            public DateTime TimeStart
            {
                get
                {
                    return timeStart;
                }
                set
                {
                    timeStart = value;
                }
            }
            public bool EnableB2B
            {
                get
                {
                    return enableB2B;
                }
                set
                {
                    enableB2B = value;
                }
            }
            public bool EnableModule2sklep
            {
                get
                {
                    return enableModule2sklep;
                }
                set
                {
                    enableModule2sklep = value;
                }
            }
            public bool UpdateOrderOnlyPayment
            {
                get
                {
                    return updateOrderOnlyPayment;
                }
                set
                {
                    updateOrderOnlyPayment = value;
                }
            }
            public bool UpdateOrderOnlyStatus
            {
                get
                {
                    return updateOrderOnlyStatus;
                }
                set
                {
                    updateOrderOnlyStatus = value;
                }
            }
            public bool UpdateOrderOnlyPackage
            {
                get
                {
                    return updateOrderOnlyPackage;
                }
                set
                {
                    updateOrderOnlyPackage = value;
                }
            }
            public bool UpdateOrderShopStatus
            {
                get
                {
                    return updateOrderShopStatus;
                }
                set
                {
                    updateOrderShopStatus = value;
                }
            }
            public int idProgramu
            {
                get
                {
                    return idProgramy;
                }
                set
                {
                    idProgramy = value;
                }
            }
            public int IdUstawienia
            {
                get
                {
                    return idUstawienia;
                }
                set
                {
                    idUstawienia = value;
                }
            }

            public int FirmaId
            {
                get
                {
                    return firmaId;
                }
                set
                {
                    firmaId = value;
                }
            }

            /// <summary>
            /// The u-prefixed properties carry the Produkty, SMTP, Webserwis and SMS objects. The
            /// same four appear again on InputMessageParam.
            /// </summary>
            public Produkty uProdukty
            {
                get
                {
                    return produkty;
                }
                set
                {
                    produkty = value;
                }
            }

            public SMTP uSMTP
            {
                get
                {
                    return smtp;
                }
                set
                {
                    smtp = value;
                }
            }

            public Webserwis uWebserwis
            {
                get
                {
                    return webserwis;
                }
                set
                {
                    webserwis = value;
                }
            }

            public SMS uSMS
            {
                get
                {
                    return sms;
                }
                set
                {
                    sms = value;
                }
            }

            public System.ComponentModel.BackgroundWorker worker
            {
                get
                {
                    return work;
                }
                set
                {
                    work = value;
                }
            }
            public List<bralaVik.web.dok> lOrders
            {
                get
                {
                    return l_dok;
                }
                set
                {
                    l_dok = value;
                }
            }
            public List<bralaVik.web.OrderViewModel> showOrder
            {
                get
                {
                    return showOrd;
                }
                set
                {
                    showOrd = value;
                }
            }

            public string License_User
            {
                get
                {
                    return license_User;
                }
                set
                {
                    license_User = value;
                }
            }
            public string License_Pwd
            {
                get
                {
                    return license_Pwd;
                }
                set
                {
                    license_Pwd = value;
                }
            }

            public EventLogHelper evLog 
            { 
                get 
                { 
                    return evlog;
                } 
                set 
                { 
                    evlog = value;
                } 
            }

            public string ConnStrEmo
            {
                get
                {
                    return connStrEmo;
                }
                set
                {
                    connStrEmo = value;
                }
            }
            public string ConnStr
            {
                get
                {
                    return connStr;
                }
                set
                {
                    connStr = value;
                }
            }
        }

        /// <summary>
        /// Result container: a report list plus an error message that stays null until something
        /// assigns it.
        /// </summary>
        public class ExportResultParam
        {
            /// <summary>
            /// A public field rather than a property. The constructor sets it to an empty list, so
            /// it is non-null after construction unless a caller assigns null.
            /// </summary>
            public List<bralaVik.web.ReportViewModel> showReport;
            private string errmsg;

            public string errMsg
            {
                get
                {
                    return errmsg;
                }
                set
                {
                    errmsg = value;
                }
            }

            /// <summary>
            /// Creating the list here lets callers add report rows straight away without a null
            /// check.
            /// </summary>
            public ExportResultParam()
            {
                showReport = new List<bralaVik.web.ReportViewModel>();
            }
        }

        /// <summary>
        /// Groups the ways an order can be identified: a numeric id, an order number string, a GUID
        /// string and a Webserwis string.
        /// </summary>
        public class WhatNumber
        {
            private long orderId;
            private string ordNumber;
            private string gUID;
            /// <summary>
            /// This Webserwis is a string. It is not the Webserwis type that ExportParam.uWebserwis
            /// and InputMessageParam.uWebserwis hold.
            /// </summary>
            private string webserwis;

            public long OrderId
            {
                get
                {
                    return orderId;
                }
                set
                {
                    orderId = value;
                }
            }


            public string OrderNumber
            {
                get
                {
                    return ordNumber;
                }
                set
                {
                    ordNumber = value;
                }
            }


            public string GUID
            {
                get
                {
                    return gUID;
                }
                set
                {
                    gUID = value;
                }
            }

            public string Webserwis
            {
                get
                {
                    return webserwis;
                }
                set
                {
                    webserwis = value;
                }
            }
        }

        /// <summary>
        /// Parameter object for a single order message. It holds the message itself, its document
        /// lines, an optional PDF, status and sum values, the setting id, the logger, the same four
        /// collaborators as ExportParam, and two connection strings.
        /// </summary>
        public class InputMessageParam
        {
            /// <summary>
            /// Array assignment copies only the reference. The setter and getter of OrderPDF share
            /// the caller's byte array rather than a copy.
            /// </summary>
            private byte[] orderPDF;
            private int marketPlace;
            /// <summary>
            /// Only stored here; the class attaches no behaviour to OnlyStatus.
            /// </summary>
            private bool onlyStatus;
            /// <summary>
            /// Casing is reversed here: the field is Msg and its public property is msg. The same
            /// holds for Lines and lines below.
            /// </summary>
            private ixraLio.objekty.ERP.MakeOrderMsg Msg;
            private string connStrEmo;
            private string connStr;
            private List<bralaVik.ERP.Dokumenty.Linia> Lines;
            /// <summary>
            /// status and suma are plain stored values, with no range checks or rounding applied by
            /// this class.
            /// </summary>
            private int statusValue;
            private decimal sumaValue;
            /// <summary>
            /// Independent of ExportParam.IdUstawienia. Whoever builds this object must copy the
            /// setting id across explicitly.
            /// </summary>
            private int idUstawienia;
            private EventLogHelper evlog;
            
            private Produkty uProd;
            private SMTP uSmtp;
            private SMS uSms;
            private Webserwis uWebServ;

            public byte[] OrderPDF
            {
                get
                {
                    return orderPDF;
                }
                set
                {
                    orderPDF = value;
                }
            }

            public int MarketPlace
            {
                get
                {
                    return marketPlace;
                }
                set
                {
                    marketPlace = value;
                }
            }

            public bool OnlyStatus
            {
                get
                {
                    return onlyStatus;
                }
                set
                {
                    onlyStatus = value;
                }
            }

            public ixraLio.objekty.ERP.MakeOrderMsg msg
            {
                get
                {
                    return Msg;
                }
                set
                {
                    Msg = value;
                }
            }

            public string ConnStrEmo
            {
                get
                {
                    return connStrEmo;
                }
                set
                {
                    connStrEmo = value;
                }
            }
            public string ConnStr
            {
                get
                {
                    return connStr;
                }
                set
                {
                    connStr = value;
                }
            }

            public List<bralaVik.ERP.Dokumenty.Linia> lines
            {
                get
                {
                    return Lines;
                }
                set
                {
                    Lines = value;
                }
            }

            public int status
            {
                get
                {
                    return statusValue;
                }
                set
                {
                    statusValue = value;
                }
            }

            public decimal suma
            {
                get
                {
                    return sumaValue;
                }
                set
                {
                    sumaValue = value;
                }
            }

            public int IdUstawienia
            {
                get
                {
                    return idUstawienia;
                }
                set
                {
                    idUstawienia = value;
                }
            }

            public EventLogHelper evLog
            {
                get
                {
                    return evlog;
                }
                set
                {
                    evlog = value;
                }
            }

            public Produkty uProdukty
            {
                get
                {
                    return uProd;
                }
                set
                {
                    uProd = value;
                }
            }

            public SMTP uSMTP
            {
                get
                {
                    return uSmtp;
                }
                set
                {
                    uSmtp = value;
                }
            }
            public SMS uSMS
            {
                get
                {
                    return uSms;
                }
                set
                {
                    uSms = value;
                }
            }

            public Webserwis uWebserwis
            {
                get
                {
                    return uWebServ;
                }
                set
                {
                    uWebServ = value;
                }
            }
        }

        public partial class ResultMessageParam
        {
            /// <summary>
            /// Default to false and null, and nothing in this declaration reads or writes them.
            /// </summary>
            private bool returnValue;
            private string errorMessage;
        }
    }
}
