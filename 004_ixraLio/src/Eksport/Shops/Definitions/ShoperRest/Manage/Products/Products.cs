using System.Collections.Generic;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products
{
    public class Product
    {
        public System.Collections.Generic.List<int> categories { get; set; }
        public System.Collections.Generic.List<int> related { get; set; }
        public System.Collections.Generic.List<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock> options { get; set; }
        public Dictionary<string, string> attributes { get; set; }
        public bool is_product_of_day { get; set; }
        public bool unit_price_calculation { get; set; }
        public decimal? dimension_h { get; set; }
        public decimal? dimension_l { get; set; }
        public decimal? dimension_w { get; set; }
        public decimal? other_price { get; set; }
        public decimal? vol_weight { get; set; }
        public int bestseller { get; set; }
        public int newproduct { get; set; }
        public int tax_id { get; set; }
        public int unit_id { get; set; }
        public int? category_id { get; set; }
        public int? currency_id { get; set; }
        public int? gauge_id { get; set; }
        public int? group_id { get; set; }
        public int? producer_id { get; set; }
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Special_Offer special_offer { get; set; }
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Stock stock { get; set; }
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Translations translations { get; set; }
        public string additional_producer { get; set; }
        public string code { get; set; }
        public string ean { get; set; }
        public string pkwiu { get; set; }
    }

    public class Attributes
    {
    }

    public class Pl_PL
    {
        public bool? active { get; set; }
        public bool? main_page { get; set; }
        public int? main_page_order { get; set; }
        public int order { get; set; }
        public string description { get; set; }
        public string name { get; set; }
        public string seo_description { get; set; }
        public string seo_keywords { get; set; }
        public string seo_title { get; set; }
        public string short_description { get; set; }
    }

    public class Special_Offer
    {
        public DateTime date_from { get; set; }
        public DateTime date_to { get; set; }
        public decimal discount { get; set; }
        public decimal discount_special { get; set; }
        public decimal discount_wholesale { get; set; }
        public int promo_id { get; set; }
    }

    public class Stock
    {
        public decimal? stock { get; set; }
        public decimal calculation_unit_ratio { get; set; }
        public decimal price { get; set; }
        public decimal price_buying { get; set; }
        public decimal price_buying_net { get; set; }
        public decimal price_special { get; set; }
        public decimal price_wholesale { get; set; }
        public decimal weight { get; set; }
        public int availability_id { get; set; }
        public int calculation_unit_id { get; set; }
        public int delivery_id { get; set; }
    }

    public class Translations
    {
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL pl_PL { get; set; }
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL en_US { get; set; }
    }
}
