/*
 * Holds the shared data types and static helpers of the parcel-shipping screens. The helpers read
 * and write label files, either in a given folder or in a default folder under
 * CommonApplicationData, and turn a program id into a query fragment. MakeField and UpdatePole
 * share one settings page. MakeField clears the page, adds one Panel of Telerik controls named
 * after each ParcelControl.Name and fills them from uDelivery.GetValue. UpdatePole later takes the
 * page's first control as that Panel, writes each editor's value back through SetValue under the
 * same name, and calls Save, so it must run after MakeField has built the page. The nested classes
 * carry orders, items, delivery addresses, job parameters and call inputs and outputs between the
 * shipping steps.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ixraLio.formatki;
using System.Drawing.Printing;
using System.IO;
using ixraLio.Parcel.model;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using calbetro.Connection;
using bralaVik.Rejestry.Helpers;
using ixraLio.formatki.DaneDystrybutorow;
using System.Management;
using System.Diagnostics;

namespace ixraLio.Parcel.Formatki
{
    public class UniversalControl
    {
        /// <summary>
        /// Reads the file "&lt;identyfikator&gt;.&lt;extensionFile&gt;" from folder. When folder is
        /// null or empty it reads from the Listy subfolder of a vendor folder under
        /// CommonApplicationData, creating both folders if they are missing. For example,
        /// ("D:\out", 123, "zpl") reads "D:\out\123.zpl". Any exception, including a missing file,
        /// yields null, so callers must check for null rather than catch.
        /// </summary>
        public static byte[] PrintFile(string folder,long identyfikator, string extensionFile)
        {
            byte[] retval = null;
            try
            {
                var fl = folder;
                if (string.IsNullOrEmpty(folder))
                {
                    // The parent folder is checked and created before its Listy child, so both
                    // exist before the read; the read then fails only if the file itself is
                    // absent.
                    var folderData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "vendor.example");
                    if (!System.IO.Directory.Exists(folderData))
                        System.IO.Directory.CreateDirectory(folderData);

                    var folderLabels = System.IO.Path.Combine(folderData, "Listy");
                    if (!System.IO.Directory.Exists(folderLabels))
                        System.IO.Directory.CreateDirectory(folderLabels);

                    fl = folderLabels;
                }

                // The path is joined with a literal backslash rather than Path.Combine, so folder
                // is expected without a trailing separator.
                retval = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}.{2}", fl, identyfikator,extensionFile));
            }
            catch (Exception)
            {
                // The exception is discarded, so a missing file, a locked file and a bad path all
                // look the same to the caller: a null result.
                retval = null;
            }

            return retval;
        }
        /// <summary>
        /// The members are numbered explicitly from 1, so their integer values stay fixed wherever
        /// they are stored. No member is 0, so default(JobType) and an unset property hold a value
        /// that matches no named member.
        /// </summary>
        public enum JobType
        {
            Print = 1,
            ShowUI = 2,
            Background=3,
            Skip =4,
            Finish=5,
            Hide = 6,
            Send = 7,
            ERPOff = 8
        }
        /// <summary>
        /// Parameter bag for one shipping job. Every string property with an initializer starts
        /// empty rather than null, so consumers can concatenate or compare it without null checks.
        /// </summary>
        public class JobOrder
        {
            public JobType Type { get; set; }
            public Shipping.PrintType PrintType { get; set; }
            public Shipping.DeliveryType CheckService { get; set; }
            public Shipping.PackageType CheckSKU { get; set; }

            public string OrderNumber { get; set; }
            public string Customer { get; set; }
            public int DeliveryID { get; set; }
            public int TemplateID { get; set; }
            public int ShippingID { get; set; }
            public bool PaymentOnDelivery { get; set; }
            public bool ShipmentInsurance { get; set; }
            public bool AddFlag { get; set; }
            public bool AddWayBill { get; set; }
            public int? Label { get; set; }
            public decimal Weight { get; set; }
            public int DeliveryAdrressID { get; set; }
            public decimal Height { get; set; }
            public decimal Width { get; set; }
            public decimal Depth { get; set; }
            public decimal Amount { get; set; }
            public bool IsWayBill { get; set; }

            public string Msg { get; set; } = string.Empty;
            /// <summary>
            /// Each JobOrder gets its own EmoPrinter instance with TypPrinter 0 and Name "0", so
            /// changing one job's printer does not affect another job.
            /// </summary>
            public EmoPrinter Printer { get; set; } = new EmoPrinter() { TypPrinter =0,Name="0"};
            public string AddServices { get; set; } = string.Empty;
            public string SKUPackage { get; set; } = string.Empty;
            /// <summary>
            /// This is a public field, not a property. Json.NET serializes public fields by
            /// default, so it still appears in JSON, but reflection or binding code that looks only
            /// at properties will not see it.
            /// </summary>
            public List<ixraLio.Parcel.Shipping.PackagePack> ManyPackages=new List<ixraLio.Parcel.Shipping.PackagePack>();
            public int Flag { get; set; }
            public int ChangeShippingERP { get; set; }
            public int OrderID { get; set; }
            public List<long> WayBills { get; set; } = new List<long>();
            public string DeliveryPoint { get; set; } = string.Empty;
            public string Email { get; set; } = string.Empty;
            public string Phone { get; set; } = string.Empty;
            public string TaxID { get; set; } = string.Empty;
            /// <summary>
            /// Defaults to "PLN", whereas Order.Currency defaults to an empty string, so copying
            /// between the two types needs care with that default.
            /// </summary>
            public string Currency { get; set; } = "PLN";
            public string ReturnMsg { get; set; } = string.Empty;
            public string TrackingNumber { get; set; } = string.Empty;
            public string Description { get; set; } = string.Empty;
            public string DescriptionDocument { get; set; } = string.Empty;
        }
        public class EmoPrinter
        {
            public string Name { get; set; }
            public int TypPrinter { get; set; }
        }
        /// <summary>
        /// One order line prepared for packing. Weight, dimensions, Price and Amount are nullable,
        /// so an unknown value is null rather than 0. Image holds raw bytes, while Icon and
        /// Thumbnail hold ready System.Drawing images.
        /// </summary>
        public class ItemPack
        {
            public int OrderID { get; set; }
            public int LP { get; set; }
            public string Name { get; set; }
            public string SKU { get; set; }
            public string Typ { get; set; }
            public string EAN { get; set; }
            public string ExtraEANs { get; set; }
            public decimal Qty { get; set; }
            public decimal QtyIn { get; set; }
            public bool Pack { get; set; }
            public decimal? Weight { get; set; }
            public decimal? Height { get; set; }
            public decimal? Width { get; set; }
            public decimal? Length { get; set; }

            public string JmRozmiar { get; set; }
            public string JmMasa { get; set; }

            public Image Icon { get; set; }
            public byte[] Image { get; set; }
            public Image Thumbnail { get; set; }
            public decimal? Price { get; set; }
            public decimal? Amount { get; set; }

            public bool IsService { get; set; }

            public string Location { get; set; }
            public string Description { get; set; }
        }

        public class MiejsceDostawy
        {
            [DisplayName("Id")]
            public int Id { get; set; }
            [DisplayName("Nazwa")]
            public string Nazwa { get; set; }
            [DisplayName("Linia1")]
            public string Linia1 { get; set; }
            [DisplayName("Linia2")]
            public string Linia2 { get; set; }
            [DisplayName("Linia3")]
            public string Linia3 { get; set; }
            [DisplayName("Linia calosc")]
            public string LiniaCalosc { get; set; }
            [DisplayName("Ulica")]
            public string Ulica { get; set; }
            [DisplayName("Nr domu")]
            public string NrDomu { get; set; }
            [DisplayName("Nr lokalu")]
            public string NrLokalu { get; set; }
            [DisplayName("Kraj")]
            public string Kraj { get; set; }
            [DisplayName("Miejscowość")]
            public string Miejscowosc { get; set; }
            [DisplayName("Kod pocztowy")]
            public string KodPocztowy { get; set; }
        }
        /// <summary>
        /// Derives from MiejsceDostawy, so it can be stored in a List&lt;MiejsceDostawy&gt; such as
        /// lDeliveryAddress while still carrying the extra Prepare flag.
        /// </summary>
        public class MiejsceDostawyPrepare: MiejsceDostawy
        {
            public bool Prepare { get; set; }
        }
        /// <summary>
        /// A separate type rather than a subclass, for editing an address. ReadOnly(true) on Id and
        /// the Linia fields makes property grids show them as uneditable, while the street, number,
        /// city, country and postal-code fields stay editable. DeliveryPoint and Phone are added
        /// for editing alongside them.
        /// </summary>
        public  class MiejsceDostawyEdit
        {
            [System.ComponentModel.ReadOnly(true)]
            [DisplayName("Id")]
            public int Id { get; set; }
            [DisplayName("Nazwa")]
            public string Nazwa { get; set; }
            [ReadOnly(true)]
            [DisplayName("Linia1")]
            public string Linia1 { get; set; }
            [ReadOnly(true)]
            [DisplayName("Linia2")]
            public string Linia2 { get; set; }
            [ReadOnly(true)]
            [DisplayName("Linia3")]
            public string Linia3 { get; set; }
            [ReadOnly(true)]
            [DisplayName("Linia calosc")]
            public string LiniaCalosc { get; set; }
            [DisplayName("Ulica")]
            public string Ulica { get; set; }
            [DisplayName("Nr domu")]
            public string NrDomu { get; set; }
            [DisplayName("Nr lokalu")]
            public string NrLokalu { get; set; }
            [DisplayName("Kraj")]
            public string Kraj { get; set; }
            [DisplayName("Miejscowość")]
            public string Miejscowosc { get; set; }
            [DisplayName("Kod pocztowy")]
            public string KodPocztowy { get; set; }

            [DisplayName("Punkt odbioru")]
            public string DeliveryPoint { get; set; }
            [DisplayName("Telefon")]
            public string Phone { get; set; }
        }
        /// <summary>
        /// Result of loading orders. Every list starts empty, so a consumer can iterate without
        /// null checks even when Error is set and nothing was loaded; Msg carries the text that
        /// goes with the outcome.
        /// </summary>
        public class OutputOrder
        {
            public bool Error { get; set; }
            public string DeliveryPointbyERP { get; set; } = string.Empty;
            public List<Field> lFields { get; set; } = new List<Field>();
            public List<sklepy> lShops { get; set; } = new List<sklepy>();
            public List<Order> lOrders { get; set; } = new List<Order>();
            public List<Shipping.CurrierList> lCurriers { get; set; } = new List<Shipping.CurrierList>();
            public List<Shipping.DeliveryType> lShippings { get; set; } = new List<Shipping.DeliveryType>();
            public List<ixraLio.Parcel.model.Delivery> lDeliveries { get; set; } = new List<ixraLio.Parcel.model.Delivery>();
            public List<ItemPack> lItems { get; set; } = new List<ItemPack>();
            public List<MiejsceDostawy> lDeliveryAddress { get; set; } = new List<MiejsceDostawy>();
            public List<ixraLio.Parcel.Shipping.PackagePack> ManyPackages { get; set; } = new List<ixraLio.Parcel.Shipping.PackagePack>();
            public string Msg { get; set; } = string.Empty;
            public List<Flag> lFlags { get; set; } = new List<Flag>();
        }



        /// <summary>
        /// Describes one selectable field. IsDeliveryPoint marks the field whose value is treated
        /// as the delivery point.
        /// </summary>
        public class Field
        {
            public string FieldId { get; set; }
            public string FieldName { get; set; }
            public bool IsDeliveryPoint { get; set; }
        }
        public class Flag
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }
        /// <summary>
        /// One order as passed through shipping. ProcessingErrors has no initializer, unlike the
        /// other collections in this file, so it stays null until something assigns it.
        /// </summary>
        public class Order
        {
            public bool IsReplaceDeliveryMethod { get; set; }
            public List<string> ProcessingErrors { get; set; }
            public int SplitId { get; set; }
            public bool IsSplit { get; set; }
            public int CustomerId { get; set; }

            public int EventID { get; set; }
            public bool IsOrderUpdate { get; set; }

            public string EmoUser { get; set; } = string.Empty;
            public bool IsSent { get; set; }
            public bool IsExcludedFromShipping { get; set; }
            public int Id { get; set; }
            public string Number { get; set; }
            public string ExternalNumber { get; set; }
            public DateTime? Date { get; set; }
            public string Customer { get; set; }
            public string DeliveryMethod { get; set; }
            public string ERPDeliveryMethod { get; set; } = string.Empty;

            public int Carrier { get; set; }

            //parametry wysyłki
            public int DeliveryID { get; set; }
            public int TemplateID { get; set; }
            /// <summary>
            /// Defaults to true, so a newly created order counts as selected for making unless it
            /// is cleared.
            /// </summary>
            public bool Make { get; set; } = true;
            public string Printer { get; set; }
            public int? Label { get; set; }
            public int TypePrinter { get; set; }
            public int? PackageSizeId { get; set; }

            //dodatki
            public string PackageSize { get; set; } = string.Empty;
            public string DeliveryPoint { get; set; } = string.Empty;
            public string DeliveryPointbyERP { get; set; } = string.Empty;

            //komunikat
            public string Message { get; set; } = string.Empty;
            public string TrackingNumber { get; set; } = string.Empty;
            public int? DeliveryAddressId { get; set; }
            public string Email { get; set; } = string.Empty;
            public string Phone { get; set; } = string.Empty;
            public string TaxID { get; set; } = string.Empty;

            /// <summary>
            /// Nullable, but initialized to 0, so it is null only when set to null on purpose.
            /// </summary>
            public int? FlagId { get; set; } = 0;
            public bool AddWayBill { get; set; }

            public decimal Amount { get; set; }
            public string Currency { get; set; } = string.Empty;
            public string Title { get; set; } = string.Empty;
            /// <summary>
            /// IsInsurance starts as false while IsCOD starts as null, so code reading IsCOD has to
            /// handle the unset case separately.
            /// </summary>
            public bool? IsInsurance { get; set; } = false;
            public bool? IsCOD { get; set; }
            public string Description { get; set; } = string.Empty;
            public string PaymentName { get; set; } = string.Empty;
            public ixraLio.Parcel.model.Delivery Delivery { get; set; }

            public string DescriptionDocument { get; set; } = string.Empty;
            public int Flag { get; set; }
            public int ChangeShippingERP { get; set; }
            public int ChangeFlag { get; set; }
            public int Setting { get; set; }

            public bool AddFlag { get; set; }

            /// <summary>
            /// Ten generic text slots, all starting empty rather than null.
            /// </summary>
            public string Field1 { get; set; } = string.Empty;
            public string Field2 { get; set; } = string.Empty;
            public string Field3 { get; set; } = string.Empty;
            public string Field4 { get; set; } = string.Empty;
            public string Field5 { get; set; } = string.Empty;
            public string Field6 { get; set; } = string.Empty;
            public string Field7 { get; set; } = string.Empty;
            public string Field8 { get; set; } = string.Empty;
            public string Field9 { get; set; } = string.Empty;
            public string Field10 { get; set; } = string.Empty;
        }
       
        /// <summary>
        /// Result of making shipments: an error flag, the processed orders and a message. The list
        /// starts empty, so it is never null after construction.
        /// </summary>
        public class OutputMakeShipping
        {
            public bool Error { get; set; }
            public List<Order> lOrders { get; set; } = new List<Order>();
            public string Msg { get; set; } = string.Empty;
        }
        /// <summary>
        /// Input for making shipments. It gathers the settings ids, user identities, database
        /// configuration, API address and the already loaded orders, items, flags and addresses.
        /// WithOutAlert and WithOutRaport both default to true.
        /// </summary>
        public class InuputMakeShipping
        {
            public int IdUstawienia { get; set; }
            public int UserID { get; set; }
            public int IdProgramu { get; set; }
            public bool SplitMultiParcelIntoSingles { get; set; }
            public Guid? EmoUserID { get; set; }
            /// <summary>
            /// A WinForms control. WinForms controls may only be touched on the thread that created
            /// them, so work running on bw has to reach the UI through this control's Invoke.
            /// </summary>
            public System.Windows.Forms.Control UIContext { get; set; }
            public bool OnlyOneConnection { get; set; }
            public bool ErrorCmdLog { get; set; }
            public bool IsCheckFileBWS { get; set; } = false;
            public bool CollectDataAndSuggest { get; set; } = false;
            public bool CreateManualWZ { get; set; } = false;
            public bool CreateDocument { get; set; } = false;

            public string PoleSpedytor { get; set; } = string.Empty;
            public string PolePaczki { get; set; } = string.Empty;
            public List<ixraLio.Parcel.Shipping.PackagePack> ManyPackages { get; set; } = new List<ixraLio.Parcel.Shipping.PackagePack>();
            public calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters AppConfig { get; set; }
            /// <summary>
            /// Defaults to null, so every use must check for null first, as MakeField does with its
            /// own evLog.
            /// </summary>
            public EventLogHelper evLog { get; set; } = null;
            public BackgroundWorker bw { get; set; }
            public string UserBSW { get; set; } = string.Empty;
            public string EmoProgramName { get; set; } = string.Empty;
            public string EmoAppVersion { get; set; } = string.Empty;
            public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; } = null;
            public List<Flag> lFlags { get; set; } = new List<Flag>();
            public List<ItemPack> lItems { get; set; } = new List<ItemPack>();
            public List<Order> lOrders { get; set; } = new List<Order>();
            public List<MiejsceDostawy> lDeliveryAddress { get; set; } = new List<MiejsceDostawy>();
            public string ERPDB { get; set; } = string.Empty;
            public string UrlAPI { get; set; } = string.Empty;
            public bool WithOutAlert { get; set; } = true;
            public bool WithOutRaport { get; set; } = true;
        }
        /// <summary>
        /// Input for loading orders: the order ids, settings ids, the query parts to splice into
        /// database queries, the image size and a few switches. ImageSize defaults to 100.
        /// </summary>
        public class InuputOrder
        {
            public BackgroundWorker bw { get; set; } = null;

            /// <summary>
            /// A public field, like JobOrder.ManyPackages, and initialized empty, so ids can be
            /// added without creating the list first.
            /// </summary>
            public List<int> OrderIDs =new List<int>();
            public int ImageSize { get; set; } = 100;
            public List<int> Settings { get; set; } = new List<int>();
            public string ErpDB { get; set; } = string.Empty;
            public string QueryFlag { get; set; } = string.Empty;
            public string QueryOrder { get; set; } = string.Empty;
            public string QueryItem { get; set; } = string.Empty;
            public string QueryItemField { get; set; } = "NULL";
            public string QueryDelivery { get; set; } = string.Empty;
            public string QueryItemJoin { get; set; } = string.Empty;
            public bool NoSavePackage { get; set; } = false;
            public int MyFlagId { get; set; } = 0;
            public string EmoAppVersion { get; set; } = string.Empty;
            public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; } = null;
            public string QueryPakowanieLocationJoin { get; set; }
            public string QueryPakowanieLocation { get; set; }
            public int DefaultTemplate { get; set; } = 0;
            public bool ShowServices { get; set; } = false;
            public Guid? EmoUserID { get; set; }
            public int Days { get; set; } = 0;
            public int IdUstawienia { get; set; } = 0;
            public int IdProgramu { get; set; } = 0;
            public bool IsTitle { get; set; } = false;
            public EventLogHelper evLog { get; set; } = null;
            /// <summary>
            /// Unlike the other lists here, it starts as null, so code reading it must check for
            /// null.
            /// </summary>
            public List<Shipping.PackageType> lTypes { get; set; } = null;


        }
        /// <summary>
        /// Describes one settings field for MakeField. Name becomes the control's Name and the key
        /// used with GetValue and SetValue. Decription becomes the label or checkbox text, Maskuj
        /// turns on password masking and IsReadOnly locks text boxes. Rodzaj picks the control kind
        /// and defaults to Text.
        /// </summary>
        public class ParcelControl
        {
            public int Key { get; set; }
            public string Parcel { get; set; }
            public string Name { get; set; }
            public string Decription { get; set; }
            public string ToolTip { get; set; }
            public bool Maskuj { get; set; }
            public bool IsRequired { get; set; }
            public bool IsReadOnly { get; set; }
            public RodzajKontrolki Rodzaj { get; set; } = RodzajKontrolki.Text;
        }

        /// <summary>
        /// Maps a program id to a query fragment that the caller appends. Ids 1, 2 and 7 give a
        /// leading-comma item (",2", ",1" and ",1"). Id 3 gives an OR condition on the first
        /// character of a.RODZAJ. Any other id gives an empty string. The caller must insert the
        /// result where that syntax fits: a list for the comma forms, a WHERE condition for the OR
        /// form. For example, 7 returns ",1" and 5 returns "".
        /// </summary>
        public static string AddShowServices(int IdProgramu)
        {
            string result = string.Empty;
            switch (IdProgramu)
            {
                case 1: result = ",2"; break;
                case 2 : result = ",1"; break;
                case 7 : result = ",1"; break;
                case 3:
                    result = "or Left(a.RODZAJ,1) = 'U'";break;
                default:result=string.Empty;break;
            }

            return result;
        }

        /// <summary>
        /// Same folder fallback and null-on-failure rule as the long overload, but the identifier
        /// is a string and the extension is always pdf. For example, (null, "AB12") reads
        /// "...\Listy\AB12.pdf".
        /// </summary>
        public static byte[] PrintFile(string folder, string identyfikator)
        {
            byte[] retval = null;
            try
            {
                var fl = folder;
                if (string.IsNullOrEmpty(folder))
                {
                    var folderData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "vendor.example");
                    if (!System.IO.Directory.Exists(folderData))
                        System.IO.Directory.CreateDirectory(folderData);

                    var folderLabels = System.IO.Path.Combine(folderData, "Listy");
                    if (!System.IO.Directory.Exists(folderLabels))
                        System.IO.Directory.CreateDirectory(folderLabels);

                    fl = folderLabels;
                }

                retval = System.IO.File.ReadAllBytes(string.Format("{0}\\{1}.pdf", fl, identyfikator));
            }
            catch (Exception)
            {
                retval = null;
            }

            return retval;
        }
        /// <summary>
        /// Writes content to "&lt;folder&gt;\&lt;identyfikator&gt;.&lt;extensionFile&gt;". When
        /// folder is null or empty it writes to the Labels subfolder of the vendor folder, creating
        /// it if needed. File.WriteAllBytes replaces any existing file with the same name.
        /// </summary>
        public static void SaveFile(string folder,byte[] content ,long identyfikator,string extensionFile)
        {
            try
            {
                var fl = folder;
                if (string.IsNullOrEmpty(folder))
                {
                    var folderData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "vendor.example");
                    if (!System.IO.Directory.Exists(folderData))
                        System.IO.Directory.CreateDirectory(folderData);

                    var folderLabels = System.IO.Path.Combine(folderData, "Labels");
                    if (!System.IO.Directory.Exists(folderLabels))
                        System.IO.Directory.CreateDirectory(folderLabels);

                    fl = folderLabels;
                }

                // A null content array makes WriteAllBytes throw, which lands in the catch below,
                // so nothing is saved and only the error file is written.
                File.WriteAllBytes(string.Format("{0}\\{1}.{2}", fl, identyfikator,extensionFile), content);
            }
            catch (Exception ex)
            {
                // On failure, the exception message and stack trace go to
                // list_err_<identyfikator>.txt at a fixed ProgramData path, replacing an older
                // error file for the same id. An exception from this write happens inside the
                // catch and is not caught, so it reaches the caller.
                File.WriteAllText(string.Format(@"C:\ProgramData\vendor.example\list_err_{0}.txt",identyfikator), ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// String-identifier twin of the overload above, with the same Labels fallback, overwrite
        /// and error-file behaviour.
        /// </summary>
        public static void SaveFile(string folder, byte[] content, string identyfikator, string extensionFile)
        {
            try
            {
                var fl = folder;
                if (string.IsNullOrEmpty(folder))
                {
                    var folderData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "vendor.example");
                    if (!System.IO.Directory.Exists(folderData))
                        System.IO.Directory.CreateDirectory(folderData);

                    var folderLabels = System.IO.Path.Combine(folderData, "Labels");
                    if (!System.IO.Directory.Exists(folderLabels))
                        System.IO.Directory.CreateDirectory(folderLabels);

                    fl = folderLabels;
                }

                File.WriteAllBytes(string.Format("{0}\\{1}.{2}", fl, identyfikator, extensionFile), content);
            }
            catch (Exception ex)
            {
                File.WriteAllText(string.Format(@"C:\ProgramData\vendor.example\list_err_{0}.txt", identyfikator), ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Saves the settings page back into uDelivery. It requires the page to hold a Panel as its
        /// first control, as MakeField leaves it. A page with no controls makes Controls[0] throw.
        /// </summary>
        public static void UpdatePole(RadPageViewPage selectPage, bralaVik.Rejestry.Helpers.Delivery uDelivery)
        {
            if (selectPage != null)
            {
                var panel = selectPage.Controls[0] as System.Windows.Forms.Panel;

                if (panel != null)
                {
                    // Only RadTextBox, RadSpinEditor and RadCheckBox values are written back;
                    // labels, buttons and any other control are skipped.
                    foreach (var item in panel.Controls)
                    {
                        if (item is RadTextBox)
                        {
                            var control = (RadTextBox)item;
                            // The key is the control's Name, which MakeField set to
                            // ParcelControl.Name, so each value returns to the setting it was
                            // loaded from.
                            uDelivery.SetValue(control.Name, control.Text);
                        }
                        else if (item is RadSpinEditor)
                        {
                            var control = (RadSpinEditor)item;
                            // The decimal value is stored as text. A spinner showing 7 with no
                            // decimal places stores "7", which MakeField later reads back with
                            // int.TryParse.
                            uDelivery.SetValue(control.Name, control.Value.ToString());
                        }
                        else if (item is RadCheckBox)
                        {
                            var control = (RadCheckBox)item;
                            // bool.ToString gives "True" or "False".
                            uDelivery.SetValue(control.Name, control.Checked.ToString());
                        }
                    }

                    // Save runs once, after every value is set, and only when the Panel was found.
                    // A null page or a first control that is not a Panel saves nothing and raises
                    // no error.
                    uDelivery.Save();
                }
            }
        }
        /// <summary>
        /// Rebuilds a settings page: one row per ParcelControl, each pre-filled from uDelivery,
        /// then a Save button wired to event1 and, if withCheckButton is set, a Check button wired
        /// to event2. Any exception is logged to evLog when it is given and otherwise dropped.
        /// Because the page is cleared first, a failure can leave the page empty.
        /// </summary>
        public static void MakeField(RadPageViewPage page,List<ParcelControl> controls,EventHandler event1,EventHandler event2,string themeName,bralaVik.Rejestry.Helpers.Delivery uDelivery, EventLogHelper evLog,bool withCheckButton)
        {
            try
            {
                // Clearing first keeps repeated calls from stacking panels and lets the new panel
                // become Controls[0], which UpdatePole depends on.
                page.Controls.Clear();
                var panel = new System.Windows.Forms.Panel();
                panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                panel.AutoScroll = true;
                panel.AutoSize = true;
                panel.Dock = DockStyle.Fill;
                // Child widths below are computed from this starting width, not from the size the
                // Fill dock gives the panel after layout. For example, a 800-wide page gives a
                // 750-wide panel and 540-wide editors.
                panel.Width = page.Width - 50;

                // top is the y position of the next row, and m is the left margin used only for
                // checkboxes; labelled rows start at x 0.
                int top = 30;
                int m = 30;
                bool isNotEmpty = false;

                foreach (var item in controls)
                {
                    var isMultiline = (item.Rodzaj == RodzajKontrolki.Multi ? true : false);
                    if (item.Rodzaj == RodzajKontrolki.Check)
                    {
                        var checkbox = new RadCheckBox();
                        checkbox.Text = item.Decription;
                        checkbox.Top = top;
                        checkbox.Name = item.Name;
                        checkbox.Width = panel.Width - 100;
                        checkbox.Left = m;


                        var value = uDelivery.GetValue(item.Name);
                        if (value != null)
                        {
                            // This is an unboxing cast, so the stored value must be a boxed bool.
                            // Any other type, such as the string "True", throws
                            // InvalidCastException, which aborts the rest of the page through the
                            // catch below.
                            checkbox.Checked = (bool)value;
                        }
                        else
                        {
                            checkbox.Checked = false;
                        }

                        panel.Controls.Add(checkbox);
                    }
                    else if (item.Rodzaj == RodzajKontrolki.Combo)
                    {
                        // The label keeps its default Left of 0 and is 200 wide, so the editor
                        // starts at x 210 and takes the remaining width minus 10.
                        var lbl = new RadLabel();

                        if (!string.IsNullOrEmpty(item.ToolTip))
                        {
                            lbl.LabelElement.ToolTipText = item.ToolTip;
                        }

                        lbl.Top = top;
                        lbl.Text = item.Decription + ":";
                        lbl.Width = 200;

                        var cbo = new RadDropDownList();
                        cbo.Name = item.Name;
                        cbo.Top = top;
                        cbo.Width = panel.Width - lbl.Width - 10;
                        cbo.Left = lbl.Left + lbl.Width + 10;

                        var value = uDelivery.GetValue(item.Name);
                        int kurier_typ_pocztowa = 0;
                        // A missing, unparsable or zero setting becomes 7. For example, "3" gives
                        // 3, while "abc" leaves TryParse at 0 and so gives 7.
                        if (value == null)
                        {
                            kurier_typ_pocztowa = 7;
                        }
                        else
                        {
                            int.TryParse(value.ToString(), out kurier_typ_pocztowa);

                            if (kurier_typ_pocztowa == 0)
                            {
                                kurier_typ_pocztowa = 7;
                            }
                        }

                        cbo.SelectedValue = kurier_typ_pocztowa;

                        // The editor is added before its label. UpdatePole selects controls by
                        // type, so this order does not affect saving.
                        panel.Controls.Add(cbo);
                        panel.Controls.Add(lbl);
                    }
                    else if (item.Rodzaj == RodzajKontrolki.NumericUpDown)
                    {
                        var lbl = new RadLabel();

                        if (!string.IsNullOrEmpty(item.ToolTip))
                        {
                            lbl.LabelElement.ToolTipText = item.ToolTip;
                        }

                        lbl.Top = top;
                        lbl.Text = item.Decription + ":";
                        lbl.Width = 200;

                        var nud = new RadSpinEditor();
                        nud.Name = item.Name;
                        nud.Top = top;
                        nud.Width = panel.Width - lbl.Width - 10;
                        nud.Left = lbl.Left + lbl.Width + 10;
                        // Only whole numbers from 1 to 365 in steps of 1 are accepted, which
                        // matches the 7 used as the default below.
                        nud.DecimalPlaces = 0;
                        nud.Minimum = 1;
                        nud.Maximum = 365;
                        nud.Increment = 1;

                        if (isMultiline)
                        {
                            nud.Height = 5 * nud.Height;
                        }


                        var value = uDelivery.GetValue(item.Name);
                        int days = 0;
                        if (value == null)
                        {
                            days = 7;
                        }
                        else
                        {
                            // Same fallback as the combo: null, unparsable or 0 gives 7. For
                            // example, "30" gives 30.
                            int.TryParse(value.ToString(), out days);

                            if (days == 0)
                            {
                                days = 7;
                            }
                        }

                        nud.Value = days;

                        panel.Controls.Add(nud);
                        panel.Controls.Add(lbl);
                    }
                    else
                    {
                        var lbl = new RadLabel();

                        if (!string.IsNullOrEmpty(item.ToolTip))
                        {
                            lbl.LabelElement.ToolTipText = item.ToolTip;
                        }

                        lbl.Top = top;
                        lbl.Text = item.Decription + ":";
                        lbl.Width = 200;

                        var txb = new RadTextBox();
                        txb.Name = item.Name;
                        txb.Top = top;
                        txb.Width = panel.Width - lbl.Width - 10;
                        txb.Left = lbl.Left + lbl.Width + 10;
                        // Multi rows get a multi-line box five times the normal height, which is
                        // why those rows advance by 120 instead of 30.
                        txb.Multiline = isMultiline;
                        txb.ReadOnly = item.IsReadOnly;

                        if (isMultiline)
                        {
                            txb.Height = 5 * txb.Height;
                        }

                        if (item.Maskuj == true)
                        {
                            // Masking changes only the display; Text still holds the real value,
                            // and UpdatePole saves it unchanged.
                            txb.PasswordChar = '*';
                        }

                        // A missing setting shows as an empty box, so saving without typing stores
                        // an empty string for it.
                        var value = uDelivery.GetValue(item.Name);
                        if (value != null)
                        {
                            txb.Text = value.ToString();
                        }
                        else
                        {
                            txb.Text = string.Empty;
                        }

                        panel.Controls.Add(txb);
                        panel.Controls.Add(lbl);
                    }

                    // Each row advances top by 30, or by 120 after a multi-line box. For example,
                    // the kinds Text, Multi, Text are placed at 30, 60 and 180, and the buttons
                    // then start at 210.
                    top = top + (isMultiline ? 120 : 30);
                    isNotEmpty = true;
                }

                // With an empty controls list no buttons are added, and the page gets only an
                // empty panel.
                if (isNotEmpty)
                {
                    var myButton1 = new RadButton();
                    myButton1.ThemeName = themeName;
                    // The Save button carries the page title as its Name, which lets a handler
                    // shared by several pages read from the sender which page was clicked.
                    myButton1.Name = page.Text;
                    myButton1.Click += event1;
                    myButton1.Left = panel.Width - 100;
                    myButton1.Width = 100;
                    myButton1.Top = top;
                    myButton1.Height = 30;
                    myButton1.Text = "Zapisz";
                    panel.Controls.Add(myButton1);

                    // The Check button sits 35 below Save. It gets no Name, so only its handler
                    // tells it apart from other buttons.
                    top = top + 35;

                    if (withCheckButton)
                    {
                        myButton1 = new RadButton();
                        myButton1.ThemeName = themeName;
                        myButton1.Click += event2;
                        myButton1.Left = panel.Width - 100;
                        myButton1.Width = 100;
                        myButton1.Top = top;
                        myButton1.Height = 30;
                        myButton1.Text = "Sprawdź";
                        panel.Controls.Add(myButton1);
                    }
                }

                // The panel is added last, after all its children, and becomes the page's only
                // control, which is what UpdatePole reads as Controls[0].
                page.Controls.Add(panel);
            }
            catch (Exception err)
            {
                if (evLog != null)
                {
                    // The exception is not rethrown, so a caller sees no failure. Without an evLog
                    // the error leaves no trace.
                    evLog.WriteEntry("Błąd w metodzie tworzącej kontrolke dystrybutora. Opis: " + err.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }
    }
}
