/*
 * Describes one linked sales channel and its settings as returned in a response. Most settings
 * come as small wrapper objects that share the same five members: Loaded, pkPropertyId, IsChanged,
 * a typed PropertyValue and a PropertyType string. The wrappers differ mainly in the CLR type of
 * PropertyValue (string, bool, int or DateTime), which decides how the JSON value is converted.
 * Two of them also carry a selection-list descriptor. LinkSource itself adds plain members such as
 * DisplayName, PkChannelId, Source and SubSource.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    /// <summary>
    /// IsHeaderOnly, IsHidden, FulfillmentServiceEnabled and PkChannelId are non-nullable, so a
    /// missing key reads as false or 0 and cannot be told apart from an explicit false or 0.
    /// </summary>
    public class LinkSource
    {
        public Sourceversion SourceVersion { get; set; }
        public Enabled Enabled { get; set; }
        public Channeltag ChannelTag { get; set; }
        public Channellocationbinding ChannelLocationBinding { get; set; }
        public Ismultilocation IsMultiLocation { get; set; }
        public Autopopulatedlocations AutoPopulatedLocations { get; set; }
        public Canmodifylocationsonchannel CanModifyLocationsOnChannel { get; set; }
        public Bopissupported BopisSupported { get; set; }
        public Despatchnotes DespatchNotes { get; set; }
        public Cancellationnotes CancellationNotes { get; set; }
        public Refundnotes RefundNotes { get; set; }
        public Returnnotes ReturnNotes { get; set; }
        public Ordersyncdate OrderSyncDate { get; set; }
        public Ordersavelocation OrderSaveLocation { get; set; }
        public Configdiscount ConfigDiscount { get; set; }
        public Processposorders ProcessPosOrders { get; set; }
        public Orderdownloaderrorcount OrderDownloadErrorCount { get; set; }
        public Orderdownloadglobalerrorcount OrderDownloadGlobalErrorCount { get; set; }
        public Orderdespatcherrorcount OrderDespatchErrorCount { get; set; }
        public Orderdespatchglobalerrorcount OrderDespatchGlobalErrorCount { get; set; }
        public Hidesheaderattributes HidesHeaderAttributes { get; set; }
        public Inventorysync InventorySync { get; set; }
        public Stocklocationbinding StockLocationBinding { get; set; }
        public Maxlisted MaxListed { get; set; }
        public Stockpercentage StockPercentage { get; set; }
        public Endwhen EndWhen { get; set; }
        public Invsyncerrorcount InvSyncErrorCount { get; set; }
        public Pricechange PriceChange { get; set; }
        public Pricechangeerrorcount PriceChangeErrorCount { get; set; }
        public Isinventorysynctriggerenabled IsInventorySyncTriggerEnabled { get; set; }
        public Islistingscanrunning IsListingScanRunning { get; set; }
        public Listingscanstartupdatedate ListingScanStartUpdateDate { get; set; }
        public Lastlistingupdatedate LastListingUpdateDate { get; set; }
        public Estimatedinventoryscancomplete EstimatedInventoryScanComplete { get; set; }
        public bool IsHeaderOnly { get; set; }
        public bool IsHidden { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// This plain string sits next to the ConfigDiscount wrapper. The two are filled from
        /// separate JSON keys, and nothing here keeps them in step.
        /// </summary>
        public string ConfigDiscountTyped { get; set; }
        public Postalservicemapping PostalServiceMapping { get; set; }
        public Paymentmethodmapping PaymentMethodMapping { get; set; }
        public int PkChannelId { get; set; }
        public string Source { get; set; }
        public string SourceType { get; set; }
        public bool FulfillmentServiceEnabled { get; set; }
        public string FulfillmentLocation { get; set; }
        public Rule[] Rules { get; set; }
        public Button[] Buttons { get; set; }
        public string SubSource { get; set; }
        /// <summary>
        /// Members typed as object[] hold untyped JSON values after deserialization, so each
        /// element needs a cast or conversion before its fields can be read.
        /// </summary>
        public object[] HeaderAuditValues { get; set; }
    }

    /// <summary>
    /// PropertyValue is a string, so the version is kept as sent, without any numeric parsing.
    /// </summary>
    public class Sourceversion
    {
        public bool Loaded { get; set; }
        /// <summary>
        /// Loaded, pkPropertyId and IsChanged are non-nullable in each wrapper that has them, so
        /// absent keys read as false or 0.
        /// </summary>
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// PropertyValue is a non-nullable bool. A JSON true or false maps directly, a missing key
    /// reads as false, and a JSON null fails conversion under Newtonsoft's default settings.
    /// </summary>
    public class Enabled
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Channeltag
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// Unlike the wrappers around it, this type has only a Locations list of untyped elements and
    /// no Loaded or IsChanged markers.
    /// </summary>
    public class Channellocationbinding
    {
        public object[] Locations { get; set; }
    }

    public class Ismultilocation
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Autopopulatedlocations
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Canmodifylocationsonchannel
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Bopissupported
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// Despatchnotes, Cancellationnotes, Refundnotes and Returnnotes have identical bool-valued
    /// shapes, so JSON for any one of them would bind equally to the others.
    /// </summary>
    public class Despatchnotes
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Cancellationnotes
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Refundnotes
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Returnnotes
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// PropertyValue is a non-nullable DateTime parsed from the JSON date string. A missing key
    /// leaves DateTime.MinValue, and a JSON null fails conversion.
    /// </summary>
    public class Ordersyncdate
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public DateTime PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// Adds OnGetSelectionList to the usual wrapper members. PropertyValue stays a string, so a
    /// chosen option is held as text.
    /// </summary>
    public class Ordersavelocation
    {
        public Ongetselectionlist OnGetSelectionList { get; set; }
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// Ongetselectionlist and Ongetselectionlist1 share the member name Method but use different
    /// member types, Method and Method1, so each selection-list JSON block binds to its own type.
    /// </summary>
    public class Ongetselectionlist
    {
        public Method Method { get; set; }
    }

    /// <summary>
    /// Has the same layout as Ordersavelocation, except that its selection-list descriptor is
    /// Ongetselectionlist1.
    /// </summary>
    public class Configdiscount
    {
        public Ongetselectionlist1 OnGetSelectionList { get; set; }
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Ongetselectionlist1
    {
        public Method1 Method { get; set; }
    }

    public class Processposorders
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public bool PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    /// <summary>
    /// The error-count wrappers hold PropertyValue as a non-nullable int. A missing key reads as 0,
    /// and a number outside Int32 range fails conversion.
    /// </summary>
    public class Orderdownloaderrorcount
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public int PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Orderdownloadglobalerrorcount
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public int PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }

    public class Orderdespatcherrorcount
    {
        public bool Loaded { get; set; }
        public int pkPropertyId { get; set; }
        public bool IsChanged { get; set; }
        public int PropertyValue { get; set; }
        public string PropertyType { get; set; }
    }
}
