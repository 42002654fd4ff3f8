/*
 * Two identical custom-field shapes for a manufacturer, each with two int and two bool members
 * under migration_Strefa5 prefixes; missing keys default to 0 and false.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Producer
{ 
    public class Customfields{
        public int migration_Strefa5_product_manufacturer_attr1 { get; set; }
        public int migration_Strefa5_product_manufacturer_position { get; set; }
        public bool migration_Strefa5_product_manufacturer_show_logo_in_menu { get; set; }
        public bool migration_Strefa5_product_manufacturer_bonus_system_enable { get; set; }
    }

    /// <summary>
    /// Matches Customfields member for member, so a change to one must be repeated in the other to
    /// keep them alike.
    /// </summary>
    public class Customfields1{
        public int migration_Strefa5_product_manufacturer_attr1 { get; set; }
        public int migration_Strefa5_product_manufacturer_position { get; set; }
        public bool migration_Strefa5_product_manufacturer_show_logo_in_menu { get; set; }
        public bool migration_Strefa5_product_manufacturer_bonus_system_enable { get; set; }
    }
}
