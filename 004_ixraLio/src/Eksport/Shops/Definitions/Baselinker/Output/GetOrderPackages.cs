/*
 * Reply listing an order's packages. Every package field is a string, including the ids, dates and
 * delivery days; only is_return is a bool.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetOrderPackages : Status
    {
        public Package[] packages { get; set; }

        public class Package
        {
            public string package_id { get; set; }
            public string courier_package_nr { get; set; }
            public string courier_inner_number { get; set; }
            public string courier_code { get; set; }
            public string courier_other_name { get; set; }
            /// <summary>
            /// The tracking date is kept as a raw string, so callers must parse it themselves.
            /// </summary>
            public string tracking_status_date { get; set; }
            public string tracking_delivery_days { get; set; }
            public string tracking_status { get; set; }
            public bool is_return { get; set; }
        }
    }
}
