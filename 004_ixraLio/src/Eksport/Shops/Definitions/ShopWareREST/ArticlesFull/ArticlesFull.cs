/*
 * Models a ShopWare REST article as plain Newtonsoft-bound classes. Response pairs a success flag
 * with a payload of type Data. Maindetail holds per-article fields such as stock, weight and an
 * array of Price tiers, each Price carries its Customergroup, and Tax stands alone. No property
 * has a JsonProperty attribute, so JSON keys bind by Newtonsoft's default name matching, and nulls
 * follow its default handling.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull
{
    using Newtonsoft.Json;
    using System;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Response
    {
        public Data data { get; set; }

        public bool success { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Maindetail
    {
        public int id { get; set; }

        public int articleId { get; set; }

        /// <summary>
        /// Properties typed object take whatever JSON value arrives, including null, and leave its
        /// interpretation to the caller.
        /// </summary>
        public object unitId { get; set; }

        public string number { get; set; }

        public object supplierNumber { get; set; }

        public int kind { get; set; }

        public object additionalText { get; set; }

        public bool active { get; set; }

        /// <summary>
        /// inStock is a non-nullable int, so a JSON null here stops deserialization; weight,
        /// position and minPurchase are nullable and accept null.
        /// </summary>
        public int inStock { get; set; }

        public object stockMin { get; set; }

        public bool lastStock { get; set; }

        public decimal? weight { get; set; }

        public object width { get; set; }

        public object len { get; set; }

        public object height { get; set; }

        public object ean { get; set; }

        public decimal purchasePrice { get; set; }

        public int? position { get; set; }

        public int? minPurchase { get; set; }

        public object purchaseSteps { get; set; }

        public object maxPurchase { get; set; }

        public object purchaseUnit { get; set; }

        public object referenceUnit { get; set; }

        public object packUnit { get; set; }

        public bool shippingFree { get; set; }

        public object releaseDate { get; set; }

        public object shippingTime { get; set; }

        /// <summary>
        /// When the prices key is absent, the array stays null rather than empty, so code that
        /// iterates it must check first.
        /// </summary>
        public Price[] prices { get; set; }

        public Attribute attribute { get; set; }

        public object[] configuratorOptions { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Price
    {
        public int id { get; set; }

        public int articleId { get; set; }

        public int articleDetailsId { get; set; }

        public string customerGroupKey { get; set; }

        public int from { get; set; }

        /// <summary>
        /// to is a string while from is an int, so the upper bound of a tier can hold a non-numeric
        /// value.
        /// </summary>
        public string to { get; set; }

        public decimal price { get; set; }

        /// <summary>
        /// pseudoPrice is a decimal, like price, so a fractional value in the JSON is read as is.
        /// </summary>
        public decimal pseudoPrice { get; set; }

        public decimal percent { get; set; }

        public Customergroup customerGroup { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Customergroup
    {
        public int id { get; set; }

        public string key { get; set; }

        public string name { get; set; }

        public bool tax { get; set; }

        public bool taxInput { get; set; }

        public bool mode { get; set; }

        /// <summary>
        /// discount and the two minimum-order fields are ints, so they hold whole numbers only.
        /// </summary>
        public int discount { get; set; }

        public int minimumOrder { get; set; }

        public int minimumOrderSurcharge { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Tax
    {
        public int id { get; set; }

        /// <summary>
        /// tax is a decimal, unlike the int fields of Customergroup, so a fractional rate keeps its
        /// digits.
        /// </summary>
        public decimal tax { get; set; }

        public string name { get; set; }
    }
}
