/*
 * Flat holders for custom-field values, plus a small Option pair of group and option strings.
 * Customfields3 mixes string, int, float and bool properties and has no logic, and Payload refers
 * to Option through its options array.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    /// <summary>
    /// Apart from short_name, every property carries the migration_Strefa5_product_ prefix, and
    /// renaming one changes the member that callers see.
    /// </summary>
    public class Customfields3
    {
        public string migration_Strefa5_product_age { get; set; }
        /// <summary>
        /// Non-nullable int, like the other int fields here, so an unset value is 0 rather than
        /// null and cannot be told apart from a real 0.
        /// </summary>
        public int migration_Strefa5_product_old_id { get; set; }
        /// <summary>
        /// Bool flags default to false when unset, so false here may mean either an explicit false
        /// or no value at all.
        /// </summary>
        public bool migration_Strefa5_product_is_sale { get; set; }
        public string migration_Strefa5_product_hand_size { get; set; }
        public string migration_Strefa5_product_experience { get; set; }
        public bool migration_Strefa5_product_translated { get; set; }
        public int migration_Strefa5_product_daysonstock { get; set; }
        public bool migration_Strefa5_product_hide_buybox { get; set; }
        public int migration_Strefa5_product_total_sales { get; set; }
        /// <summary>
        /// Typed int here but float in the Product namespace's Customfields, so this class cannot
        /// hold a fractional price.
        /// </summary>
        public int migration_Strefa5_product_detail_price { get; set; }
        public bool migration_Strefa5_product_hide_product { get; set; }
        public string migration_Strefa5_product_rocket_attack { get; set; }
        public bool migration_Strefa5_product_export_variant { get; set; }
        public bool migration_Strefa5_product_is_swag_bundle { get; set; }
        public bool migration_Strefa5_product_old_size_table { get; set; }
        /// <summary>
        /// Kept as a string here, whereas Customfields in the Product namespace types the same name
        /// as DateTime; any parsing is left to the caller.
        /// </summary>
        public string migration_Strefa5_product_export_datetime { get; set; }
        public bool migration_Strefa5_product_is_liveshopping { get; set; }
        public bool migration_Strefa5_product_invalidate_cache { get; set; }
        public string migration_Strefa5_product_manufacturercode { get; set; }
        public string migration_Strefa5_product_physical_fitness { get; set; }
        public int migration_Strefa5_product_sales_sixty_days { get; set; }
        /// <summary>
        /// Acquisition prices use float, which keeps about seven significant digits, unlike the
        /// decimal? amounts elsewhere in this namespace.
        /// </summary>
        public float migration_Strefa5_product_acquisition_price { get; set; }
        public bool migration_Strefa5_product_is_testing_racket { get; set; }
        public bool migration_Strefa5_product_tension_selection { get; set; }
        public bool migration_Strefa5_product_is_tension_include { get; set; }
        public bool migration_Strefa5_product_swag_bonus_exclude { get; set; }
        public bool migration_Strefa5_product_no_convert_currency { get; set; }
        public string migration_Strefa5_product_player_requirements { get; set; }
        public string migration_Strefa5_product_frequency_of_playing { get; set; }
        public int migration_Strefa5_product_baselinker_product_id { get; set; }
        public bool migration_Strefa5_product_is_swag_live_shopping { get; set; }
        public string migration_Strefa5_product_baselinker_linked_shops { get; set; }
        public bool migration_Strefa5_product_is_only_tension_include { get; set; }
        /// <summary>
        /// Several stock-related fields here are strings, not numbers, so callers must parse them
        /// before doing any arithmetic.
        /// </summary>
        public string migration_Strefa5_product_pickware_incoming_stock { get; set; }
        public int migration_Strefa5_product_trustmate_average_grade { get; set; }
        public int migration_Strefa5_product_trustmate_reviews_count { get; set; }
        public float migration_Strefa5_product_average_acquisition_price { get; set; }
        public string migration_Strefa5_product_pickware_stock_initialized { get; set; }
        public bool migration_Strefa5_product_zenit_hide_floating_buybox { get; set; }
        public string migration_Strefa5_product_pickware_physical_stock_for_sale { get; set; }
        public string migration_Strefa5_product_pickware_stock_initialization_time { get; set; }
        public string migration_Strefa5_product_pickware_stock_management_disabled { get; set; }
        public bool migration_Strefa5_product_crehler_additional_articles_not_inherit { get; set; }
        public string short_name { get; set; }
        public string migration_Strefa5_product_gender { get; set; }
        public string migration_Strefa5_product_group_id { get; set; }
        public string migration_Strefa5_product_variants { get; set; }
        public string migration_Strefa5_product_technology { get; set; }
        public string migration_Strefa5_product_crehler_additional_articles { get; set; }
        public int migration_Strefa5_product_detail_price_fixed { get; set; }
    }

    /// <summary>
    /// Pairs a group label with an option label; Payload.options holds an array of these.
    /// </summary>
    public class Option
    {
        public string group { get; set; }
        public string option { get; set; }
    }

}
