/*
 * Data classes for an order query: Filters holds date and text field filters, and each Datum is
 * one returned order with its number and string order ids, info sections, folder names, fulfilment
 * state and items.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetOrder
{
    public class Filters
    {
        /// <summary>
        /// Each filter array may be left null; there is no ignore setting on them, so a null array
        /// is written as null.
        /// </summary>
        [System.Reflection.Obfuscation]
        public Datefield[] DateFields { get; set; }
        [System.Reflection.Obfuscation]
        public Textfield[] TextFields { get; set; }
    }

    public class Datefield
    {
        /// <summary>
        /// Each string filter field set to null is omitted from the output, so a date filter can
        /// carry only the bounds it uses.
        /// </summary>
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FieldCode { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }
        /// <summary>
        /// Both dates are strings, so the caller formats them.
        /// </summary>
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DateFrom { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DateTo { get; set; }
    }

    public class Textfield
    {
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        /// <summary>
        /// Visible, CanFilter, CanSort and IsFilterOnly are non-nullable bools, so the ignore
        /// setting never applies and they are always written, false included.
        /// </summary>
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool Visible { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool CanFilter { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool CanSort { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FieldType { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool IsFilterOnly { get; set; }
        /// <summary>
        /// SubFields, HotButtonIcon and HotButtonKey are untyped objects, omitted when null.
        /// </summary>
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object SubFields { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object HotButtonIcon { get; set; }
        [System.Reflection.Obfuscation][JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object HotButtonKey { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Datum
    {
        /// <summary>
        /// The order has two ids: the numeric NumOrderId and the string OrderId.
        /// </summary>
        public int NumOrderId { get; set; }
        public Generalinfo GeneralInfo { get; set; }
        public Shippinginfo ShippingInfo { get; set; }
        public Customerinfo CustomerInfo { get; set; }
        public Totalsinfo TotalsInfo { get; set; }
        public Taxinfo TaxInfo { get; set; }
        /// <summary>
        /// One order can sit in several folders.
        /// </summary>
        public string[] FolderName { get; set; }
        public bool IsPostFilteredOut { get; set; }
        public bool CanFulfil { get; set; }
        public Fulfillment Fulfillment { get; set; }
        public Item[] Items { get; set; }
        /// <summary>
        /// HasItems and TotalItemsSum are taken as given; nothing here derives them from Items.
        /// </summary>
        public bool HasItems { get; set; }
        public int TotalItemsSum { get; set; }
        public string OrderId { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Scheduleddelivery
    {
        /// <summary>
        /// From and To are non-nullable, so when a value is absent Newtonsoft.Json leaves it at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Identifier
    {
        /// <summary>
        /// An identifier with an integer id, a custom flag, image id and url, a tag and a name.
        /// </summary>
        public int IdentifierId { get; set; }
        public bool IsCustom { get; set; }
        public string ImageId { get; set; }
        public string ImageUrl { get; set; }
        public string Tag { get; set; }
        public string Name { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Customerinfo
    {
        /// <summary>
        /// The buyer name comes with a main address and a separate billing address.
        /// </summary>
        public string ChannelBuyerName { get; set; }
        public Address Address { get; set; }
        public Billingaddress BillingAddress { get; set; }
    }
}
