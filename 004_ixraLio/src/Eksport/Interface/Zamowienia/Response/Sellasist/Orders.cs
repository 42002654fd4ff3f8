/*
 * Models a shorter order record under Orders, with status, a billing address with country, and
 * payment. Several members are typed object, namely shop, flat_number, state and most payment
 * fields, so their values need a type check before use.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Orders
    {

        /// <summary>
        /// Here id is a string and total a float, unlike OrderID.Order; a float holds only about
        /// seven significant digits.
        /// </summary>
        public class Order
        {

            public string id { get; set; }

            public string date { get; set; }

            public Status status { get; set; }

            public Bill_Address bill_address { get; set; }

            public Payment payment { get; set; }

            public string email { get; set; }

            public float total { get; set; }

            public string comment { get; set; }

            public string source { get; set; }

            public object shop { get; set; }
        }

        public class Status
        {

            public string id { get; set; }

            public string name { get; set; }
        }

        public class Bill_Address
        {

            public string name { get; set; }

            public string surname { get; set; }

            public string street { get; set; }

            public string home_number { get; set; }

            public object flat_number { get; set; }

            public string description { get; set; }

            public string postcode { get; set; }

            public string city { get; set; }

            public object state { get; set; }

            public string phone { get; set; }

            public string company_name { get; set; }

            public string company_nip { get; set; }

            public Country country { get; set; }
        }

        public class Country
        {

            public string id { get; set; }

            public string name { get; set; }

            public string code { get; set; }
        }

        /// <summary>
        /// paid is a string and cod a plain int that reads 0 when unset, while id, name and
        /// paid_date are object.
        /// </summary>
        public class Payment
        {

            public object id { get; set; }

            public object name { get; set; }

            public string paid { get; set; }

            public object paid_date { get; set; }

            public int cod { get; set; }

            public string status { get; set; }

            public string currency { get; set; }
        }
    }
}
