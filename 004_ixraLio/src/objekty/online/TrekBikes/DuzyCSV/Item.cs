/*
 * Describes one row of the large CSV feed as 104 string properties and binds them to columns
 * purely by position through a CsvHelper ClassMap. ItemMap maps each property exactly once, in
 * declaration order, to indices 0 through 103, so the property order in the class and the index
 * order in the map line up one to one. Because every column is a string, prices, dates and codes
 * are read as raw text and no conversion happens while reading.
 */
using System;
using System.Linq;
using CsvHelper.Configuration.Attributes;
using CsvHelper.Configuration;


namespace ixraLio.objekty.online.TrekBikes.DuzyCSV
{
    public class Item
    {

            /// <summary>
            /// The order of these properties does not decide binding; ItemMap's indices do, so
            /// moving a property here changes nothing unless its Index call changes too.
            /// </summary>
            public string LANGUAGE { get; set; }

            public string UPC { get; set; }

            public string SKU_ID { get; set; }

            public string PARENT_ID { get; set; }

            public string BRAND { get; set; }

            public string SHORT_DESCRIPTION { get; set; }

            public string LONG_DESCRIPTION { get; set; }

            public string PARENT_NAME { get; set; }

            public string MODEL_YEAR { get; set; }

            public string SIZE { get; set; }

            public string GENDER { get; set; }

            public string STATUS { get; set; }

            public string PRODUCT_TYPE_LL { get; set; }

            public string PRODUCT { get; set; }

            public string CATEGORY { get; set; }

            public string WEBSHOP_ITEM { get; set; }

            public string PROFILE { get; set; }

            public string P1_NOW { get; set; }

            public string COUNTRY_OF_ORIGIN_ABBR { get; set; }

            public string COUNTRY_OF_ORIGIN_NAME { get; set; }

            public string SIZE1 { get; set; }

            /// <summary>
            /// RRPPRICE, BASEPRICE and SALEPRICE are text, so a value such as 1.299,00 or 1299.00
            /// is kept exactly as it appears in the file, with no culture applied.
            /// </summary>
            public string RRPPRICE { get; set; }

            public string BASEPRICE { get; set; }

            public string CURRENCY { get; set; }

            public string SALEPRICE { get; set; }

            /// <summary>
            /// The sale dates stay strings too, so a malformed or empty date never fails the read;
            /// any date parsing has to happen after reading.
            /// </summary>
            public string SALE_EFFDATE { get; set; }

            public string SALE_EXPDATE { get; set; }

            public string STANDARD { get; set; }

            public string BRONZE { get; set; }

            public string IBD { get; set; }

            public string GOLD { get; set; }

            public string PREMIUM { get; set; }

            public string FLAGSHIP { get; set; }

            public string COLOR_NAME { get; set; }

            public string SIMPCOLR_ABBR { get; set; }

            public string SIMPCOLR { get; set; }

            public string SIMPCLR_1 { get; set; }

            public string SIMPCLR_2 { get; set; }

            public string COLOR_CODE { get; set; }

            public string COLOR_CODE_1 { get; set; }

            public string COLOR_CODE_2 { get; set; }

            public string CONSUMER_SITE_URL { get; set; }

            public string IMAGE_1_URL { get; set; }

            public string IMAGE_2_URL { get; set; }

            public string IMAGE_3_URL { get; set; }

            public string ARCHIVE_PRODUCT_REDIRECT { get; set; }

            public string BASIC_SPEC_FRAME { get; set; }

            public string FRAME_MATERIAL { get; set; }

            public string RIM_SIZE { get; set; }

            public string BRAND_FORK { get; set; }

            public string BASIC_SPEC_FORK { get; set; }

            public string BRAND_REARSUSPENSION { get; set; }

            /// <summary>
            /// Double underscores in names such as this one need not match any header text, since
            /// ItemMap binds by index.
            /// </summary>
            public string BASIC_SPEC_SUSPENSION__REAR { get; set; }

            public string BASIC_SPEC_WHEELS { get; set; }

            public string BASIC_SPEC_TIRES { get; set; }

            public string BASIC_SPEC_HUB__FRONT { get; set; }

            public string BASIC_SPEC_HUB__REAR { get; set; }

            public string BASIC_SPEC_RIMS { get; set; }

            public string BRAND_SHIFTER { get; set; }

            public string BASIC_SPEC_SHIFTERS { get; set; }

            public string BASIC_SPEC_DERAILLEUR__FRONT { get; set; }

            public string BASIC_SPEC_DERAILLEUR__REAR { get; set; }

            public string BASIC_SPEC_CRANK { get; set; }

            public string BASIC_SPEC_BOTTOM_BRACKET { get; set; }

            public string BASIC_SPEC_CASSETTE { get; set; }

            public string BASIC_SPEC_CHAIN { get; set; }

            public string BRAND_BRAKE { get; set; }

            public string BRAKE_TYPE { get; set; }

            public string BASIC_SPEC_BRAKESET { get; set; }

            public string BASIC_SPEC_ROTOR_SIZE { get; set; }

            public string BASIC_SPEC_PEDALS { get; set; }

            public string BASIC_SPEC_SADDLE { get; set; }

            public string BASIC_SPEC_SEATPOST { get; set; }

            public string BASIC_SPEC_HANDLEBAR { get; set; }

            public string BASIC_SPEC_STEM { get; set; }

            public string BASIC_SPEC_HEADSET { get; set; }

            public string BASIC_SPEC_GRIPS { get; set; }

            public string BASIC_SPEC_CHAINGUARD_CASE { get; set; }

            public string BASIC_SPEC_FENDERS { get; set; }

            public string BASIC_SPEC_CARRIER__FRONT { get; set; }

            public string BASIC_SPEC_CARRIER__REAR { get; set; }

            public string BASIC_SPEC_LIGHT__FRONT { get; set; }

            public string BASIC_SPEC_LIGHT__REAR { get; set; }

            public string BASIC_SPEC_DYNAMO { get; set; }

            public string BASIC_SPEC_KICKSTAND { get; set; }

            public string BASIC_SPEC_LOCK { get; set; }

            public string BASIC_SPEC_EXTRAS { get; set; }

            public string BASIC_SPEC_BATTERY { get; set; }

            public string BASIC_SPEC_CONTROLLER { get; set; }

            public string BASIC_SPEC_MOTOR { get; set; }

            public string ABBREVIATED_SPEC_MOTOR_POWER { get; set; }

            public string IMAGE_ALT1_URL { get; set; }

            public string IMAGE_ALT2_URL { get; set; }

            public string IMAGE_ALT3_URL { get; set; }

            public string IMAGE_ALT4_URL { get; set; }

            public string IMAGE_ALT5_URL { get; set; }

            public string IMAGE_ALT6_URL { get; set; }

            public string IMAGE_ALT7_URL { get; set; }

            public string IMAGE_ALT8_URL { get; set; }

            public string IMAGE_ALT9_URL { get; set; }

            public string OVERVIEW { get; set; }

            public string KEY_FEATURES { get; set; }

            public string TECH_FEATURES { get; set; }

            /// <summary>
            /// ECO_CONTRIBUTION_Price is the last column, bound to index 103 in ItemMap.
            /// </summary>
            public string ECO_CONTRIBUTION_Price { get; set; }
    }

    /// <summary>
    /// ItemMap takes effect only when registered with a CsvHelper context; without it CsvHelper
    /// auto-maps by matching header names to property names instead of by position.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        /// <summary>
        /// Each Map(...).Index(n) reads field n of a record, counting from 0, into the property,
        /// and sets the column position when writing, so header names play no part in matching. For
        /// example, in a record whose first three fields are a language value, a UPC and a SKU,
        /// those land in LANGUAGE, UPC and SKU_ID.
        /// </summary>
        public ItemMap()
        {
            // Indices must stay contiguous and aligned with the file's column order; a column
            // inserted in the feed shifts every later field into the wrong property without any
            // error, because all targets are strings.
            Map(m => m.LANGUAGE).Index(0);

            Map(m => m.UPC).Index(1);

            Map(m => m.SKU_ID).Index(2);

            Map(m => m.PARENT_ID).Index(3);

            Map(m => m.BRAND).Index(4);

            Map(m => m.SHORT_DESCRIPTION).Index(5);

            Map(m => m.LONG_DESCRIPTION).Index(6);

            Map(m => m.PARENT_NAME).Index(7);

            Map(m => m.MODEL_YEAR).Index(8);

            Map(m => m.SIZE).Index(9);

            Map(m => m.GENDER).Index(10);

            Map(m => m.STATUS).Index(11);

            Map(m => m.PRODUCT_TYPE_LL).Index(12);

            Map(m => m.PRODUCT).Index(13);

            Map(m => m.CATEGORY).Index(14);

            Map(m => m.WEBSHOP_ITEM).Index(15);

            Map(m => m.PROFILE).Index(16);

            Map(m => m.P1_NOW).Index(17);

            Map(m => m.COUNTRY_OF_ORIGIN_ABBR).Index(18);

            Map(m => m.COUNTRY_OF_ORIGIN_NAME).Index(19);

            Map(m => m.SIZE1).Index(20);

            // Field 21 feeds RRPPRICE: a record whose 22nd field is 999.99 yields the string
            // 999.99 in RRPPRICE, while field 23 goes to CURRENCY as separate text.
            Map(m => m.RRPPRICE).Index(21);

            Map(m => m.BASEPRICE).Index(22);

            Map(m => m.CURRENCY).Index(23);

            Map(m => m.SALEPRICE).Index(24);

            Map(m => m.SALE_EFFDATE).Index(25);

            Map(m => m.SALE_EXPDATE).Index(26);

            Map(m => m.STANDARD).Index(27);

            // Indices 27 to 32 fill six consecutive string columns named STANDARD through
            // FLAGSHIP; each is read independently, and nothing here ties them to the price
            // columns.
            Map(m => m.BRONZE).Index(28);

            Map(m => m.IBD).Index(29);

            Map(m => m.GOLD).Index(30);

            Map(m => m.PREMIUM).Index(31);

            Map(m => m.FLAGSHIP).Index(32);

            Map(m => m.COLOR_NAME).Index(33);

            Map(m => m.SIMPCOLR_ABBR).Index(34);

            Map(m => m.SIMPCOLR).Index(35);

            Map(m => m.SIMPCLR_1).Index(36);

            // Indices 33 to 40 hold eight colour-related columns in a fixed order; swapping two
            // Index values here would silently swap their contents.
            Map(m => m.SIMPCLR_2).Index(37);

            Map(m => m.COLOR_CODE).Index(38);

            Map(m => m.COLOR_CODE_1).Index(39);

            Map(m => m.COLOR_CODE_2).Index(40);

            Map(m => m.CONSUMER_SITE_URL).Index(41);

            // Indices 42 to 44 fill the first three image columns; the IMAGE_ALT ones sit much
            // later, at 91 to 99.
            Map(m => m.IMAGE_1_URL).Index(42);

            Map(m => m.IMAGE_2_URL).Index(43);

            Map(m => m.IMAGE_3_URL).Index(44);

            Map(m => m.ARCHIVE_PRODUCT_REDIRECT).Index(45);

            // The spec block runs from index 46 to 90 without gaps.
            Map(m => m.BASIC_SPEC_FRAME).Index(46);

            Map(m => m.FRAME_MATERIAL).Index(47);

            Map(m => m.RIM_SIZE).Index(48);

            Map(m => m.BRAND_FORK).Index(49);

            Map(m => m.BASIC_SPEC_FORK).Index(50);

            Map(m => m.BRAND_REARSUSPENSION).Index(51);

            Map(m => m.BASIC_SPEC_SUSPENSION__REAR).Index(52);

            Map(m => m.BASIC_SPEC_WHEELS).Index(53);

            Map(m => m.BASIC_SPEC_TIRES).Index(54);

            Map(m => m.BASIC_SPEC_HUB__FRONT).Index(55);

            Map(m => m.BASIC_SPEC_HUB__REAR).Index(56);

            Map(m => m.BASIC_SPEC_RIMS).Index(57);

            Map(m => m.BRAND_SHIFTER).Index(58);

            Map(m => m.BASIC_SPEC_SHIFTERS).Index(59);

            Map(m => m.BASIC_SPEC_DERAILLEUR__FRONT).Index(60);

            Map(m => m.BASIC_SPEC_DERAILLEUR__REAR).Index(61);

            Map(m => m.BASIC_SPEC_CRANK).Index(62);

            Map(m => m.BASIC_SPEC_BOTTOM_BRACKET).Index(63);

            Map(m => m.BASIC_SPEC_CASSETTE).Index(64);

            Map(m => m.BASIC_SPEC_CHAIN).Index(65);

            Map(m => m.BRAND_BRAKE).Index(66);

            Map(m => m.BRAKE_TYPE).Index(67);

            Map(m => m.BASIC_SPEC_BRAKESET).Index(68);

            Map(m => m.BASIC_SPEC_ROTOR_SIZE).Index(69);

            Map(m => m.BASIC_SPEC_PEDALS).Index(70);

            Map(m => m.BASIC_SPEC_SADDLE).Index(71);

            Map(m => m.BASIC_SPEC_SEATPOST).Index(72);

            Map(m => m.BASIC_SPEC_HANDLEBAR).Index(73);

            Map(m => m.BASIC_SPEC_STEM).Index(74);

            Map(m => m.BASIC_SPEC_HEADSET).Index(75);

            Map(m => m.BASIC_SPEC_GRIPS).Index(76);

            Map(m => m.BASIC_SPEC_CHAINGUARD_CASE).Index(77);

            Map(m => m.BASIC_SPEC_FENDERS).Index(78);

            Map(m => m.BASIC_SPEC_CARRIER__FRONT).Index(79);

            Map(m => m.BASIC_SPEC_CARRIER__REAR).Index(80);

            Map(m => m.BASIC_SPEC_LIGHT__FRONT).Index(81);

            Map(m => m.BASIC_SPEC_LIGHT__REAR).Index(82);

            Map(m => m.BASIC_SPEC_DYNAMO).Index(83);

            Map(m => m.BASIC_SPEC_KICKSTAND).Index(84);

            Map(m => m.BASIC_SPEC_LOCK).Index(85);

            Map(m => m.BASIC_SPEC_EXTRAS).Index(86);

            Map(m => m.BASIC_SPEC_BATTERY).Index(87);

            Map(m => m.BASIC_SPEC_CONTROLLER).Index(88);

            Map(m => m.BASIC_SPEC_MOTOR).Index(89);

            // Index 90 ends the spec block; the next nine indices go to the IMAGE_ALT columns.
            Map(m => m.ABBREVIATED_SPEC_MOTOR_POWER).Index(90);

            Map(m => m.IMAGE_ALT1_URL).Index(91);

            Map(m => m.IMAGE_ALT2_URL).Index(92);

            Map(m => m.IMAGE_ALT3_URL).Index(93);

            Map(m => m.IMAGE_ALT4_URL).Index(94);

            Map(m => m.IMAGE_ALT5_URL).Index(95);

            Map(m => m.IMAGE_ALT6_URL).Index(96);

            Map(m => m.IMAGE_ALT7_URL).Index(97);

            Map(m => m.IMAGE_ALT8_URL).Index(98);

            Map(m => m.IMAGE_ALT9_URL).Index(99);

            // The last four indices, 100 to 103, hold the free-text columns; fields beyond index
            // 103 in a record are left unassigned by this map.
            Map(m => m.OVERVIEW).Index(100);

            Map(m => m.KEY_FEATURES).Index(101);

            Map(m => m.TECH_FEATURES).Index(102);

            Map(m => m.ECO_CONTRIBUTION_Price).Index(103);

        }

    }
}
