/*
 * Typed bag of category custom fields: Customfields carries flat values plus mega-menu settings,
 * nesting one Megamenuconfig for menu state and an array of Megamenucolumn for column layout. No
 * logic runs here. Every member is a plain auto-property, so a value changes only when a caller
 * assigns it. The three classes are linked solely through the megaMenuConfig and megaMenuColumns
 * properties.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Category
{
    public class Customfields
    {
        /// <summary>
        /// Reference-type arrays like this one start as null, not empty, when nothing assigns them,
        /// so check for null before iterating.
        /// </summary>
        public string[] megaMenuOrder { get; set; }
        /// <summary>
        /// Value-type members (int, bool) default to 0 and false, so an unassigned field cannot be
        /// told apart from an explicit 0 or false.
        /// </summary>
        public int migration_Tellenor_category_old_id { get; set; }
        public int migration_Tellenor_category_swag_link { get; set; }
        public bool migration_Tellenor_category_wrap_child { get; set; }
        public string migration_Tellenor_category_product_type { get; set; }
        public int migration_Tellenor_category_swag_base_sort { get; set; }
        public string migration_Tellenor_category_mother_category { get; set; }
        public string migration_Tellenor_category_listing_banner_2 { get; set; }
        public int migration_Tellenor_category_percentage_markup { get; set; }
        public bool migration_Tellenor_category_show_face_in_menu { get; set; }
        public bool migration_Tellenor_category_swag_bonus_exclude { get; set; }
        public int migration_Tellenor_category_swag_show_by_default { get; set; }
        public string migration_Tellenor_category_listing_banner_active_2 { get; set; }
        public int migration_Tellenor_category_listing_banner_position_1 { get; set; }
        public int migration_Tellenor_category_listing_banner_position_2 { get; set; }
        /// <summary>
        /// Each Megamenucolumn pairs an int size with a string array of categories, and array order
        /// is kept exactly as assigned.
        /// </summary>
        public Megamenucolumn[] megaMenuColumns { get; set; }
        public string migration_Tellenor_category_crurl { get; set; }
        public string migration_Tellenor_category_old_url { get; set; }
        public string migration_Tellenor_category_menu_media { get; set; }
        public string migration_Tellenor_category_menu_article { get; set; }
        public string migration_Tellenor_category_cr_ceneo_name { get; set; }
        public string migration_Tellenor_category_cr_zbozi_name { get; set; }
        public string migration_Tellenor_category_menu_media_link { get; set; }
        public string migration_Tellenor_category_cr_merchant_name { get; set; }
        public string migration_Tellenor_category_crehler_additional_articles { get; set; }
        public string migration_Tellenor_category_tips_id { get; set; }
        public string migration_Tellenor_category_player_thumb { get; set; }
        public string migration_Tellenor_category_color_main_nav { get; set; }
        /// <summary>
        /// A single Megamenuconfig object, unlike the column array, and null until assigned.
        /// </summary>
        public Megamenuconfig megaMenuConfig { get; set; }
        public bool hide_on_mega_menu { get; set; }
        public string migration_Tellenor_category_sex { get; set; }
        public string migration_Tellenor_category_emotion_on_detail { get; set; }
        public int migration_Tellenor_category_default_sort_id { get; set; }
        public int migration_Tellenor_category_swag_deleted_position { get; set; }
        public string migration_Tellenor_category_propagate_category_ids { get; set; }
        public string cr_partners { get; set; }
        /// <summary>
        /// cr_sponsors is a string array while cr_partners is a single string, so the two need
        /// different handling.
        /// </summary>
        public string[] cr_sponsors { get; set; }
        public string migration_Tellenor_category_listing_banner_active_1 { get; set; }
        public string migration_Tellenor_category_listing_banner_1 { get; set; }
    }

    public class Megamenuconfig
    {
        /// <summary>
        /// hover, active and childrenConfiguration have element type object, so each element must
        /// be inspected or cast at runtime.
        /// </summary>
        public object[] hover { get; set; }
        public object[] active { get; set; }
        /// <summary>
        /// default is a reserved word in C#, hence the underscore prefix. It is a single object,
        /// not an array like its siblings.
        /// </summary>
        public object _default { get; set; }
        public object[] childrenConfiguration { get; set; }
    }

    public class Megamenucolumn
    {
        public int size { get; set; }
        public string[] categories { get; set; }
    }
}
