/*
 * Product custom fields as one flat class. Customfields1 holds product labels and a long list of
 * migration_ prefixed values covering ids, sale and bundle flags, sales counts, prices, stock
 * data, export time and linking data. There is no logic, and values are whatever a caller assigns.
 * Value-type members fall back to 0, 0.0, false or DateTime.MinValue when unassigned, and these
 * cannot be told apart from real zeros or false.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class Customfields1
    {
        /// <summary>
        /// productLabels is an untyped object array, so its elements need casting.
        /// </summary>
        public object[] productLabels { get; set; }
        public int migration_Tellenor_product_old_id { get; set; }
        public bool migration_Tellenor_product_is_sale { get; set; }
        public string migration_Tellenor_product_group_id { get; set; }
        public string migration_Tellenor_product_variants { get; set; }
        public bool migration_Tellenor_product_translated { get; set; }
        public int migration_Tellenor_product_daysonstock { get; set; }
        public bool migration_Tellenor_product_hide_buybox { get; set; }
        /// <summary>
        /// Sales counters are int, so they hold whole counts only, up to int.MaxValue (2147483647).
        /// </summary>
        public int migration_Tellenor_product_total_sales { get; set; }
        /// <summary>
        /// Prices here are float, so 19.99 is stored as roughly 19.9899998, and sums of many prices
        /// drift in the last digits.
        /// </summary>
        public float migration_Tellenor_product_detail_price { get; set; }
        public bool migration_Tellenor_product_hide_product { get; set; }
        public bool migration_Tellenor_product_export_variant { get; set; }
        public bool migration_Tellenor_product_is_swag_bundle { get; set; }
        public bool migration_Tellenor_product_old_size_table { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an absent export time reads as DateTime.MinValue.
        /// </summary>
        public DateTime migration_Tellenor_product_export_datetime { get; set; }
        public bool migration_Tellenor_product_images_imported { get; set; }
        public bool migration_Tellenor_product_is_liveshopping { get; set; }
        public string migration_Tellenor_product_old_ordernumber { get; set; }
        public bool migration_Tellenor_product_invalidate_cache { get; set; }
        public int migration_Tellenor_product_sales_sixty_days { get; set; }
        public float migration_Tellenor_product_acquisition_price { get; set; }
        public bool migration_Tellenor_product_is_testing_racket { get; set; }
        public bool migration_Tellenor_product_tension_selection { get; set; }
        public bool migration_Tellenor_product_is_tension_include { get; set; }
        public bool migration_Tellenor_product_swag_bonus_exclude { get; set; }
        public bool migration_Tellenor_product_no_convert_currency { get; set; }
        public bool migration_Tellenor_product_is_swag_live_shopping { get; set; }
        public bool migration_Tellenor_product_is_only_tension_include { get; set; }
        /// <summary>
        /// These stock-related values are strings, not numbers, so any arithmetic on them requires
        /// parsing first.
        /// </summary>
        public string migration_Tellenor_product_pickware_incoming_stock { get; set; }
        public float migration_Tellenor_product_average_acquisition_price { get; set; }
        public string migration_Tellenor_product_pickware_stock_initialized { get; set; }
        public bool migration_Tellenor_product_zenit_hide_floating_buybox { get; set; }
        public string migration_Tellenor_product_pickware_physical_stock_for_sale { get; set; }
        public string migration_Tellenor_product_pickware_stock_initialization_time { get; set; }
        public string migration_Tellenor_product_pickware_stock_management_disabled { get; set; }
        public bool migration_Tellenor_product_crehler_additional_articles_not_inherit { get; set; }
        public string migration_Tellenor_product_manufacturercode { get; set; }
        public string migration_Tellenor_product_old_url { get; set; }
        public bool migration_Tellenor_product_new_import { get; set; }
        public bool migration_Tellenor_product_import_ignore { get; set; }
        public bool migration_Tellenor_product_is_multiprice { get; set; }
        public string migration_Tellenor_product_technology { get; set; }
        /// <summary>
        /// Whole-number id that defaults to 0 when unset.
        /// </summary>
        public int migration_Tellenor_product_baselinker_product_id { get; set; }
        public string migration_Tellenor_product_baselinker_linked_shops { get; set; }
        /// <summary>
        /// detail_price_fixed is an int while detail_price is a float, so comparing the two needs a
        /// numeric conversion first.
        /// </summary>
        public int migration_Tellenor_product_detail_price_fixed { get; set; }
    }
}
