/*
 * Response shapes for Newtonsoft.Json to fill from the carrier API, nested inside CheckConnection.
 * Parcels groups a paged point listing. Points carries paging counters and an array of Item, each
 * with location, address, payment and opening-hour details, and Meta repeats the counters.
 * Organizations describes an account record with its address, invoice address and contact person.
 * Property names match JSON keys directly, since no JsonProperty attributes are used.
 */
using System;

namespace ixraLio.Parcel.Interface.MELLERA.Response
{
    ///<summary>
    /// Klasa odpowiedzialna za sprawdzanie apiKey oraz kodu OrganizationId
    ///</summary>
    public class CheckConnection
    {
        /// <summary>
        /// Only a grouping container; it has no members of its own besides nested types.
        /// </summary>
        public class Parcels
        {
            /// <summary>
            /// Paging counters sit beside the items array, and meta holds the same counters again
            /// in its own object.
            /// </summary>
            public class Points
            {
                public string href { get; set; }
                public int count { get; set; }
                public int page { get; set; }
                public int per_page { get; set; }
                public int total_pages { get; set; }
                public Item[] items { get; set; }
                public Meta meta { get; set; }
            }

            public class Meta
            {
                public string href { get; set; }
                public int count { get; set; }
                public int page { get; set; }
                public int per_page { get; set; }
                public int total_pages { get; set; }
            }

            /// <summary>
            /// Many fields are typed object, so any JSON value, including null, an object or an
            /// array, can be stored without a fixed type; readers must inspect the runtime value.
            /// </summary>
            public class Item
            {
                public string href { get; set; }
                public string name { get; set; }
                public string[] type { get; set; }
                public string status { get; set; }
                public Location location { get; set; }
                public object location_type { get; set; }
                public object location_date { get; set; }
                public string location_description { get; set; }
                public string location_description_1 { get; set; }
                public object location_description_2 { get; set; }
                public object distance { get; set; }
                public string opening_hours { get; set; }
                /// <summary>
                /// Inside Parcels, Address resolves to the nested Parcels.Address with line1 and
                /// line2, not to CheckConnection.Address with its street fields.
                /// </summary>
                public Address address { get; set; }
                public Address_Details address_details { get; set; }
                public object phone_number { get; set; }
                public string payment_point_descr { get; set; }
                public string[] functions { get; set; }
                public int partner_id { get; set; }
                public bool is_next { get; set; }
                public bool payment_available { get; set; }
                public Payment_Type payment_type { get; set; }
                public string _virtual { get; set; }
                public object recommended_low_interest_box_machines_list { get; set; }
                public object apm_doubled { get; set; }
                public bool location_247 { get; set; }
                /// <summary>
                /// Opening hours by weekday sit under customer, as arrays of start/end pairs.
                /// </summary>
                public Operating_Hours_Extended operating_hours_extended { get; set; }
                public string agency { get; set; }
                public string image_url { get; set; }
                public bool easy_access_zone { get; set; }
                public object air_index_level { get; set; }
                public object physical_type { get; set; }
                public object physical_type_mapped { get; set; }
                public object physical_type_description { get; set; }
                public object in_mobile_collect_excluded { get; set; }
                public object in_mobile_send_excluded { get; set; }
                public object in_mobile_return_excluded { get; set; }
                public bool express_delivery_send { get; set; }
                public bool express_delivery_collect { get; set; }
                public object delivery_area_id { get; set; }
                public object micro_area_id { get; set; }
            }

            /// <summary>
            /// Coordinates are float, so values keep only single precision.
            /// </summary>
            public class Location
            {
                public float longitude { get; set; }
                public float latitude { get; set; }
            }

            public class Address
            {
                public string line1 { get; set; }
                public string line2 { get; set; }
            }

            /// <summary>
            /// Street, building and flat number come split out here, alongside the two display
            /// lines in address.
            /// </summary>
            public class Address_Details
            {
                public string city { get; set; }
                public string province { get; set; }
                public string post_code { get; set; }
                public string street { get; set; }
                public string building_number { get; set; }
                public string flat_number { get; set; }
            }

            public class Payment_Type
            {
                public string _3 { get; set; }
                public string _0 { get; set; }
                public string _2 { get; set; }
                public string _1 { get; set; }
            }

            public class Operating_Hours_Extended
            {
                public Customer customer { get; set; }
            }

            /// <summary>
            /// Each weekday has its own array, so a day can list several start/end ranges; an
            /// absent day stays null.
            /// </summary>
            public class Customer
            {
                public Monday[] monday { get; set; }
                public Tuesday[] tuesday { get; set; }
                public Wednesday[] wednesday { get; set; }
                public Thursday[] thursday { get; set; }
                public Friday[] friday { get; set; }
                public Saturday[] saturday { get; set; }
                public Sunday[] sunday { get; set; }
            }

            /// <summary>
            /// The seven day classes are identical start/end int pairs kept as separate types, so a
            /// change to one must be repeated in each.
            /// </summary>
            public class Monday
            {
                public int start { get; set; }
                public int end { get; set; }
            }

            public class Tuesday
            {
                public int start { get; set; }
                public int end { get; set; }
            }

            public class Wednesday
            {
                public int start { get; set; }
                public int end { get; set; }
            }

            public class Thursday
            {
                public int start { get; set; }
                public int end { get; set; }
            }

            public class Friday
            {
                public int start { get; set; }
                public int end { get; set; }
            }

            public class Saturday
            {
                public int start { get; set; }
                public int end { get; set; }
            }

            public class Sunday
            {
                public int start { get; set; }
                public int end { get; set; }
            }
        }

        /// <summary>
        /// id and owner_id are nullable longs, so a missing value stays null; created_at and
        /// updated_at are non-nullable DateTime, so a missing value becomes DateTime.MinValue.
        /// </summary>
        public class Organizations
        {
            public string href { get; set; }
            public long? id { get; set; }
            public long? owner_id { get; set; }
            public string name { get; set; }
            public string tax_id { get; set; }
            /// <summary>
            /// bank_account_number is object, so it accepts a string, a number or null.
            /// </summary>
            public object bank_account_number { get; set; }
            public string[] carriers { get; set; }
            public string[] services { get; set; }
            /// <summary>
            /// Outside Parcels this Address names CheckConnection.Address, the street-based shape
            /// below.
            /// </summary>
            public Address address { get; set; }
            public Invoice_Address invoice_address { get; set; }
            public Contact_Person contact_person { get; set; }
            public DateTime created_at { get; set; }
            public DateTime updated_at { get; set; }
        }

        /// <summary>
        /// Address and Invoice_Address have identical fields; line1 and line2 are object, while the
        /// split fields are strings.
        /// </summary>
        public class Address
        {
            public long? id { get; set; }
            public string street { get; set; }
            public string building_number { get; set; }
            public object line1 { get; set; }
            public object line2 { get; set; }
            public string city { get; set; }
            public string post_code { get; set; }
            public string country_code { get; set; }
        }

        public class Invoice_Address
        {
            public long? id { get; set; }
            public string street { get; set; }
            public string building_number { get; set; }
            public object line1 { get; set; }
            public object line2 { get; set; }
            public string city { get; set; }
            public string post_code { get; set; }
            public string country_code { get; set; }
        }

        /// <summary>
        /// Apart from the nullable id, every contact field is object, so their JSON types are not
        /// fixed here.
        /// </summary>
        public class Contact_Person
        {
            public long? id { get; set; }
            public object email { get; set; }
            public object phone { get; set; }
            public object first_name { get; set; }
            public object last_name { get; set; }
        }

    }
}
