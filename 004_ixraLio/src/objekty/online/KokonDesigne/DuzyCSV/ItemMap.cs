/*
 * Maps the KokonDesigne product CSV onto Item properties by zero-based column position, covering
 * columns 0 through 64 in order. Header text plays no part in the binding. If the feed inserts,
 * drops or reorders a column, every later value shifts into the wrong property, and this raises no
 * error wherever the shifted text still converts to the target type.
 */
namespace ixraLio.objekty.online.KokonDesigne.DuzyCSV
{
    using CsvHelper.Configuration;

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Index 0 is the first column of each row, so sku is always read from the leftmost
            // field.
            Map(m =>  m.sku).Index(0);
            Map(m =>  m.ean).Index(1);
            Map(m =>  m.name).Index(2);
            Map(m =>  m.short_description).Index(3);
            Map(m =>  m.description).Index(4);
            Map(m =>  m.lenght_in_cm).Index(5);
            Map(m =>  m.width_in_cm).Index(6);
            Map(m =>  m.height_in_cm).Index(7);
            Map(m =>  m.material_structured_info).Index(8);
            Map(m =>  m.secondary_material_structured_info).Index(9);
            Map(m =>  m.main_colour).Index(10);
            Map(m =>  m.secondary_colour).Index(11);
            Map(m =>  m.product_wheight).Index(12);
            Map(m =>  m.seat_padding).Index(13);
            Map(m =>  m.back_padding).Index(14);
            Map(m =>  m.armrest_height).Index(15);
            Map(m =>  m.back_width).Index(16);
            Map(m =>  m.back_height).Index(17);
            Map(m =>  m.seat_width).Index(18);
            Map(m =>  m.seat_depth).Index(19);
            Map(m =>  m.adjustable_in_height).Index(20);
            Map(m =>  m.sitting_height).Index(21);
            Map(m =>  m.base_diameter).Index(22);
            Map(m =>  m.stackable).Index(23);
            Map(m =>  m.maximum_sustainable_wheight).Index(24);
            // Column 25 goes to attr_360_rotation; a C# identifier cannot begin with a digit, so
            // the property name cannot start with 360.
            Map(m =>  m.attr_360_rotation).Index(25);
            Map(m =>  m.outside_use).Index(26);
            Map(m =>  m.rocking_back).Index(27);
            Map(m =>  m.headrest_adjustable_in_height).Index(28);
            Map(m =>  m.number_of_bulbs).Index(29);
            Map(m =>  m.watts_per_bulb).Index(30);
            Map(m =>  m.dimmable).Index(31);
            Map(m =>  m.bulb_fitting_type).Index(32);
            Map(m =>  m.hang_cable_max_lenght_in_cm).Index(33);
            Map(m =>  m.hang_cable_adjustable_in_height).Index(34);
            Map(m =>  m.material_description).Index(35);
            Map(m =>  m.structure_material).Index(36);
            Map(m =>  m.drawer_material).Index(37);
            Map(m =>  m.up_shelf_material).Index(38);
            Map(m =>  m.down_shelf_material).Index(39);
            Map(m =>  m.lamp_shade_material).Index(40);
            Map(m =>  m.base_material).Index(41);
            Map(m =>  m.sphere_material).Index(42);
            Map(m =>  m.ceiling_mount_material).Index(43);
            Map(m =>  m.feet_material).Index(44);
            Map(m =>  m.tablet_material).Index(45);
            Map(m =>  m.tablet_lenght).Index(46);
            Map(m =>  m.tablet_width).Index(47);
            Map(m =>  m.tablet_diameter).Index(48);
            Map(m =>  m.to_be_assembled_1no_2yes).Index(49);
            Map(m =>  m.eu_custom_code).Index(50);
            Map(m =>  m.product_type).Index(51);
            Map(m =>  m.attribute_set_code).Index(52);
            // Price is column 53, after the descriptive and dimension columns, so any shift
            // earlier in the row changes the value read as the price.
            Map(m =>  m.price).Index(53);
            Map(m =>  m.url_key).Index(54);
            Map(m =>  m.base_image).Index(55);
            Map(m =>  m.small_image).Index(56);
            Map(m =>  m.thumbnail_image).Index(57);
            Map(m =>  m.additional_images).Index(58);
            Map(m =>  m.categories).Index(59);
            Map(m =>  m.product_websites).Index(60);
            Map(m =>  m.product_online).Index(61);
            Map(m =>  m.visibility).Index(62);
            // Qty and is_in_stock are the last two columns, 63 and 64. A row with fewer than 65
            // fields cannot supply them, and under CsvHelper's default settings reading a missing
            // field fails.
            Map(m =>  m.qty).Index(63);
            Map(m =>  m.is_in_stock).Index(64);
        }
    }
}
