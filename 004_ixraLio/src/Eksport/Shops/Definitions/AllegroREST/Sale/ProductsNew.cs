/*
 * Maps one product-offer JSON document onto Products and the small classes nested next to it;
 * ProductsNew only groups them. Typed properties cover name, parameters, images, price, stock,
 * location, delivery, description, category and publication, while many other sections are
 * declared as object and keep whatever JSON value arrives. Nullable bool, decimal and int members
 * let an absent key stay null instead of turning into false or zero. Property names are the JSON
 * keys, so renaming one changes which key it binds to.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale
{
    public class ProductsNew
    {
        public class Products
        {
            public string name { get; set; }
            /// <summary>
            /// Each productSet entry pairs a product with a quantity, and each product has its own
            /// id, publication status and parameters.
            /// </summary>
            public Productset[] productSet { get; set; }
            public Parameter1[] parameters { get; set; }
            public string[] images { get; set; }
            public Aftersalesservices afterSalesServices { get; set; }
            public Payments payments { get; set; }
            public Sellingmode sellingMode { get; set; }
            public Promotion promotion { get; set; }
            public Stock stock { get; set; }
            public Location location { get; set; }
            public Delivery delivery { get; set; }
            public Description description { get; set; }
            public External external { get; set; }
            public Category category { get; set; }
            public object tax { get; set; }
            public object taxSettings { get; set; }
            public object sizeTable { get; set; }
            public Discounts discounts { get; set; }
            public object contact { get; set; }
            public object fundraisingCampaign { get; set; }
            public object messageToSellerSettings { get; set; }
            public object[] attachments { get; set; }
            public object b2b { get; set; }
            public object additionalServices { get; set; }
            public object compatibilityList { get; set; }
            public Additionalmarketplaces additionalMarketplaces { get; set; }
            public string id { get; set; }
            public string language { get; set; }
            public Publication1 publication { get; set; }
            public Validation validation { get; set; }
            /// <summary>
            /// Non-nullable, so a missing createdAt or updatedAt leaves DateTime.MinValue, not
            /// null.
            /// </summary>
            public DateTime createdAt { get; set; }
            public DateTime updatedAt { get; set; }
        }


        public class Promotion
        {
            /// <summary>
            /// No NullValueHandling is set, so with default Newtonsoft settings a null flag is
            /// written back out as an explicit null.
            /// </summary>
            public bool? bold { get; set; }
            public bool? highlight { get; set; }
            public bool? emphasized { get; set; }
        }

        public class Aftersalesservices
        {
            public Impliedwarranty impliedWarranty { get; set; }
            public Returnpolicy returnPolicy { get; set; }
            public object warranty { get; set; }
        }

        public class Impliedwarranty
        {
            public string id { get; set; }
        }

        public class Returnpolicy
        {
            public string id { get; set; }
        }

        public class Payments
        {
            public string invoice { get; set; }
        }

        public class Sellingmode
        {
            public string format { get; set; }
            public Price price { get; set; }
            public object startingPrice { get; set; }
            public object minimalPrice { get; set; }
        }

        public class Price
        {
            /// <summary>
            /// A missing amount is null, and currency is a separate string, so amount and currency
            /// can each be present without the other.
            /// </summary>
            public decimal? amount { get; set; }
            public string currency { get; set; }
        }

        public class Stock
        {
            public int? available { get; set; }
            public string unit { get; set; }
        }

        public class Location
        {
            public string countryCode { get; set; }
            public string province { get; set; }
            public string city { get; set; }
            public string postCode { get; set; }
        }
        public class Delivery
        {
            public Shippingrates shippingRates { get; set; }
            /// <summary>
            /// A plain string, so any duration text is kept as received and not parsed.
            /// </summary>
            public string handlingTime { get; set; }
            public object additionalInfo { get; set; }
            public object shipmentDate { get; set; }
        }
        public class Shippingrates
        {
            public string id { get; set; }
        }

        public class Description
        {
            public Section[] sections { get; set; }
        }

        public class Section
        {
            public Item[] items { get; set; }
        }

        public class Item
        {
            /// <summary>
            /// Each item carries type, content and url as strings, and this class sets no rule
            /// about which of content or url is filled for a given type.
            /// </summary>
            public string type { get; set; }
            public string content { get; set; }
            public string url { get; set; }
        }

        public class External
        {
            public string id { get; set; }
        }

        public class Category
        {
            public string id { get; set; }
        }

        public class Discounts
        {
            public object wholesalePriceList { get; set; }
        }

        public class Additionalmarketplaces
        {
            /// <summary>
            /// The lowercase property name allegrocz is the key bound from JSON, while the class is
            /// named AllegroCz.
            /// </summary>
            public AllegroCz allegrocz { get; set; }
        }

        public class AllegroCz
        {
            public object sellingMode { get; set; }
            public Publication publication { get; set; }
        }

        /// <summary>
        /// Publication (state), Publication1 (status plus scheduling fields) and Publication2
        /// (status) are separate types with different fields, used by AllegroCz, Products and
        /// Product respectively.
        /// </summary>
        public class Publication
        {
            public string state { get; set; }
        }

        public class Publication1
        {
            public string status { get; set; }
            public object duration { get; set; }
            public object endedBy { get; set; }
            public object endingAt { get; set; }
            public object startingAt { get; set; }
            /// <summary>
            /// A plain bool, so an absent republish key reads as false.
            /// </summary>
            public bool republish { get; set; }
            public Marketplaces marketplaces { get; set; }
        }

        public class Marketplaces
        {
            public Base _base { get; set; }
            public object[] additional { get; set; }
        }

        public class Base
        {
            public string id { get; set; }
        }
        public class Validation
        {
            public object[] errors { get; set; }
            public object[] warnings { get; set; }
            /// <summary>
            /// Non-nullable, so validatedAt is DateTime.MinValue when absent, while errors and
            /// warnings keep untyped entries.
            /// </summary>
            public DateTime validatedAt { get; set; }
        }
        public class Productset
        {
            public Product product { get; set; }
            public Quantity quantity { get; set; }
        }

        public class Product
        {
            public string id { get; set; }
            public Publication2 publication { get; set; }
            public Parameter[] parameters { get; set; }
        }

        public class Publication2
        {
            public string status { get; set; }
        }

        public class Parameter
        {
            public string id { get; set; }
            public string name { get; set; }
            public string[] values { get; set; }
            public string[] valuesIds { get; set; }
            public object rangeValue { get; set; }
        }

        public class Quantity
        {
            /// <summary>
            /// A non-nullable int, so a missing value reads as 0.
            /// </summary>
            public int value { get; set; }
        }

        /// <summary>
        /// Has the same fields as Parameter but is a distinct type, so arrays of the two cannot be
        /// assigned to each other directly.
        /// </summary>
        public class Parameter1
        {
            public string id { get; set; }
            public string name { get; set; }
            public string[] values { get; set; }
            public string[] valuesIds { get; set; }
            public object rangeValue { get; set; }
        }
    }
}
