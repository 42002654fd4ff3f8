/*
 * Request body for Apaczka order sending and valuation. An Order holds the service id, sender and
 * receiver Party in an AddressBlock, one Shipment per package, an optional Cod and Pickup, and
 * integer flags such as is_zebra.
 */
using System.Collections.Generic;

namespace ixraLio.Parcel.Interface.APACZKA.Request
{
    /// <summary>
    /// Zamówienie Apaczka REST v2 (order_send/, order_valuation/), budowane przez ApaczkaCommon.BuildOrder.
    /// Kwoty (shipment_value, cod.amount) są w groszach.
    /// </summary>
    public class Order
    {
        public int service_id { get; set; }
        public AddressBlock address { get; set; }
        /// <summary>
        /// Option codes mapped to integer values.
        /// </summary>
        public Dictionary<string, int> option { get; set; }
        public string content { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// One entry per package; its weight is decimal while the three dimensions are whole
        /// numbers.
        /// </summary>
        public List<Shipment> shipment { get; set; }
        public string shipment_currency { get; set; }
        /// <summary>
        /// Whole grosze, so a declared value of 123.45 PLN is 12345.
        /// </summary>
        public long shipment_value { get; set; }
        public Cod cod { get; set; }
        public Pickup pickup { get; set; }
        public int is_zebra { get; set; }
    }

    public class AddressBlock
    {
        public Party sender { get; set; }
        public Party receiver { get; set; }
    }

    public class Party
    {
        public string country_code { get; set; }
        public string name { get; set; }
        public string contact_person { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string line1 { get; set; }
        public string line2 { get; set; }
        public string postal_code { get; set; }
        public string city { get; set; }
        public string state_code { get; set; }
        /// <summary>
        /// Integer flag field rather than a bool, like is_nstd and is_zebra.
        /// </summary>
        public int is_residential { get; set; }
        public string foreign_address_id { get; set; }
    }

    public class Shipment
    {
        public int dimension1 { get; set; }
        public int dimension2 { get; set; }
        public int dimension3 { get; set; }
        public decimal weight { get; set; }
        public int is_nstd { get; set; }
        public string shipment_type_code { get; set; }
    }

    public class Cod
    {
        /// <summary>
        /// Also in grosze, so 250.00 PLN cash on delivery is 25000.
        /// </summary>
        public long amount { get; set; }
        public string currency { get; set; }
        public string bankaccount { get; set; }
        public string country { get; set; }
    }

    public class Pickup
    {
        public string type { get; set; }
    }
}
