/*
 * Target shapes for Newtonsoft.Json when reading the AddCustomer reply: a status string, the
 * created user and a warnings array. The nested classes reuse the request's class names in a
 * separate namespace, so they are distinct types and not interchangeable with the request ones.
 * Many members here are object or nullable, which lets them accept null or any JSON type in those
 * keys. Orders converts a decimal value from the JSON into a whole-number int.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.AddCustomer
{
    public class AddCustomer
    {
        public string status { get; set; }
        public User user { get; set; }
        /// <summary>
        /// object[] takes any JSON array, and each element keeps whatever untyped form
        /// Newtonsoft.Json gives it.
        /// </summary>
        public object[] warnings { get; set; }
        
    }

    public class User
    {
        /// <summary>
        /// User's value-typed members, such as id, active, loyalty_points and credit, are not
        /// nullable. A JSON null in one of them makes deserialization throw, while an absent key
        /// leaves it at 0 or false.
        /// </summary>
        public int id { get; set; }
        public string email { get; set; }
        public bool active { get; set; }
        public bool blocked { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public object last_visit { get; set; }
        public bool loyalty { get; set; }
        public int loyalty_points { get; set; }
        public int credit { get; set; }
        public object credit_min { get; set; }
        public bool tax { get; set; }
        public string conditions_accepted { get; set; }
        public object[] fields { get; set; }
        public object[] externals { get; set; }
        public Orders orders { get; set; }
        public Dropshipping dropshipping { get; set; }
        public Price_List price_list { get; set; }
        public Client_Group client_group { get; set; }
        public Parent parent { get; set; }
        public Store store { get; set; }
        public Partner partner { get; set; }
        public Payer payer { get; set; }
        public Admin admin { get; set; }
        public Address[] addresses { get; set; }
        public object[] salesreps { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string company_name { get; set; }
        public string locale { get; set; }
        public string phone { get; set; }
        public string additional_email { get; set; }
        public string payment_term_in_days { get; set; }
        public string currency { get; set; }
        public string opinions_request_lock { get; set; }
    }

    public class Orders
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? count { get; set; }
        /// <summary>
        /// Skipped by the serializer. The JSON key value is read and written only through
        /// valueJson.
        /// </summary>
        [JsonIgnore]
        public int? value { get; set; }
        /// <summary>
        /// Newtonsoft.Json honours JsonProperty on this private property, which makes it the
        /// binding for the value key. The getter widens the stored int to decimal.
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        private decimal? valueJson
        {
            get { return this.value; }
            // The setter's value is the incoming decimal, and this.value is the int property.
            // Truncation drops the fraction toward zero, so 1234.56 becomes 1234 and -7.9 becomes
            // -7. A number outside the int range throws OverflowException in the cast, which fails
            // the whole deserialization.
            set { this.value = value.HasValue ? (int?)decimal.Truncate(value.Value) : null; }
        }
    }

    public class Dropshipping
    {
        /// <summary>
        /// Nullable here, unlike the request's Dropshipping, so a null available deserializes
        /// without error.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? available { get; set; }
        public object cod_account { get; set; }
    }

    public class Price_List
    {
        public object id { get; set; }
        public object name { get; set; }
    }

    public class Client_Group
    {
        /// <summary>
        /// Client_Group types id and wholesale as nullable, so JSON nulls in those keys fit them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? wholesale { get; set; }
    }

    public class Parent
    {
        public object id { get; set; }
        public object email { get; set; }
    }

    public class Store
    {
        /// <summary>
        /// Store members are object here, while the request's Store uses int and string.
        /// </summary>
        public object id { get; set; }
        public object name { get; set; }
    }

    public class Partner
    {
        public object id { get; set; }
        public object click_charge { get; set; }
        public object purchase_charge { get; set; }
        public object purchase_commission { get; set; }
        public object current_charge { get; set; }
    }

    public class Payer
    {
        public object id { get; set; }
        public object email { get; set; }
    }

    public class Admin
    {
        public object id { get; set; }
        public object email { get; set; }
    }

    public class Address
    {
        public int id { get; set; }
        public bool _default { get; set; }
        public bool invoice { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string company { get; set; }
        public string nip { get; set; }
        public string street { get; set; }
        public string street_number_1 { get; set; }
        public string street_number_2 { get; set; }
        public string postcode { get; set; }
        public string city { get; set; }
        public string phone { get; set; }
        public string description { get; set; }
        public string email { get; set; }
        public State state { get; set; }
        public Country country { get; set; }
        public object[] fields { get; set; }
    }

    public class State
    {
        public object id { get; set; }
        public object name { get; set; }
        public object code { get; set; }
    }

    public class Country
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }
}
