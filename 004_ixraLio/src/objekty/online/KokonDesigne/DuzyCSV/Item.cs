/*
 * Holds one row of the large product CSV as read by KokonDesignConnector.PrzetworzDuzyCSV, which
 * parses the file with a # delimiter, casts each parsed object to Item and splits the list into
 * chunks. Every column is kept as text, so measurements, prices, quantities and yes/no flags are
 * not checked or converted here; any parsing falls to the code that consumes the rows.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.KokonDesigne.DuzyCSV {
    /// <summary>
    /// Has no constructor logic or validation, so every property holds exactly what the CSV
    /// transformation produced for that row.
    /// </summary>
    public class Item {
        public string sku { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
        public string short_description { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Dimension columns, like all the others, are raw text, so no unit conversion or numeric
        /// check happens in this type.
        /// </summary>
        public string lenght_in_cm { get; set; }
        public string width_in_cm { get; set; }
        public string height_in_cm { get; set; }
        public string material_structured_info { get; set; }
        public string secondary_material_structured_info { get; set; }
        public string main_colour { get; set; }
        public string secondary_colour { get; set; }
        public string product_wheight { get; set; }
        public string seat_padding { get; set; }
        public string back_padding { get; set; }
        public string armrest_height { get; set; }
        public string back_width { get; set; }
        public string back_height { get; set; }
        public string seat_width { get; set; }
        public string seat_depth { get; set; }
        public string adjustable_in_height { get; set; }
        public string sitting_height { get; set; }
        public string base_diameter { get; set; }
        public string stackable { get; set; }
        public string maximum_sustainable_wheight { get; set; }
        public string attr_360_rotation { get; set; }
        public string outside_use { get; set; }
        public string rocking_back { get; set; }
        public string headrest_adjustable_in_height { get; set; }
        public string number_of_bulbs { get; set; }
        public string watts_per_bulb { get; set; }
        public string dimmable { get; set; }
        public string bulb_fitting_type { get; set; }
        public string hang_cable_max_lenght_in_cm { get; set; }
        public string hang_cable_adjustable_in_height { get; set; }
        public string material_description { get; set; }
        public string structure_material { get; set; }
        public string drawer_material { get; set; }
        public string up_shelf_material { get; set; }
        public string down_shelf_material { get; set; }
        public string lamp_shade_material { get; set; }
        public string base_material { get; set; }
        public string sphere_material { get; set; }
        public string ceiling_mount_material { get; set; }
        public string feet_material { get; set; }
        public string tablet_material { get; set; }
        public string tablet_lenght { get; set; }
        public string tablet_width { get; set; }
        public string tablet_diameter { get; set; }
        public string to_be_assembled_1no_2yes { get; set; }
        public string eu_custom_code { get; set; }
        public string product_type { get; set; }
        public string attribute_set_code { get; set; }
        /// <summary>
        /// Kept as a string, so decimal separators and any formatting from the file pass through
        /// unchanged.
        /// </summary>
        public string price { get; set; }
        public string url_key { get; set; }
        public string base_image { get; set; }
        public string small_image { get; set; }
        public string thumbnail_image { get; set; }
        /// <summary>
        /// Holds the whole additional-images cell as one string; any list inside it is not split
        /// here.
        /// </summary>
        public string additional_images { get; set; }
        public string categories { get; set; }
        public string product_websites { get; set; }
        public string product_online { get; set; }
        public string visibility { get; set; }
        /// <summary>
        /// Stock columns are strings as well, so a consumer comparing quantities must parse them
        /// itself.
        /// </summary>
        public string qty { get; set; }
        public string is_in_stock { get; set; }
    }
}
