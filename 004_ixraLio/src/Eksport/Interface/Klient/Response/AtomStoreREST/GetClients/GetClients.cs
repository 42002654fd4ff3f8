/*
 * Newtonsoft.Json model for one page of a client listing from the AtomStore REST API. GetClients
 * holds the paging fields, a Last record and the users array, and each User nests addresses,
 * fields, externals and several small reference objects. Properties typed as object take whatever
 * JSON arrives: primitives become .NET values such as long or string, and objects or arrays become
 * JObject or JArray.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetClients
{
    public class GetClients
    {
        public string status { get; set; }
        /// <summary>
        /// page, limit and total are non-nullable, so a JSON null in any of them makes
        /// deserialization throw.
        /// </summary>
        public int page { get; set; }
        public int limit { get; set; }
        public int total { get; set; }
        public Last last { get; set; }
        /// <summary>
        /// The JSON key "users" maps to the property list. Ignore skips null values, so a null
        /// users field leaves list null rather than failing.
        /// </summary>
        [JsonProperty("users", NullValueHandling = NullValueHandling.Ignore)]
        public User[] list { get; set; }
    }
    public class Last
    {
        /// <summary>
        /// Nullable, so a missing or null id stays null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string modified { get; set; }
    }

    public class User
    {
        /// <summary>
        /// As a plain int, a null id in the JSON throws during deserialization, and the same holds
        /// for the bool and int fields below.
        /// </summary>
        public int id { get; set; }
        public string email { get; set; }
        public bool active { get; set; }
        public bool blocked { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string last_visit { get; set; }
        public bool loyalty { get; set; }
        public int loyalty_points { get; set; }
        public int credit { get; set; }
        /// <summary>
        /// Typed as object so that a number, a string or null can all be accepted.
        /// </summary>
        public object credit_min { get; set; }
        public bool tax { get; set; }
        public string conditions_accepted { get; set; }
        /// <summary>
        /// Same key, label and value shape as Field1 on addresses.
        /// </summary>
        public Field[] fields { get; set; }
        public External[] externals { get; set; }
        public Orders orders { get; set; }
        public Dropshipping dropshipping { get; set; }
        /// <summary>
        /// Price_List, Client_Group, Parent, Partner and Payer hold only object-typed members, so
        /// their values must be cast or inspected before use.
        /// </summary>
        public Price_List price_list { get; set; }
        public Client_Group client_group { get; set; }
        public Parent parent { get; set; }
        public Store store { get; set; }
        public Partner partner { get; set; }
        public Payer payer { get; set; }
        public Admin admin { get; set; }
        /// <summary>
        /// Each Address carries its own fields array, typed Field1.
        /// </summary>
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
        /// <summary>
        /// Both counters are nullable and null values are ignored, so a customer without orders
        /// deserializes without error.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? count { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public float? value { get; set; }
    }

    public class Dropshipping
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? available { get; set; }
        public string cod_account { get; set; }
    }

    public class Price_List
    {
        public object id { get; set; }
        public object name { get; set; }
    }

    public class Client_Group
    {
        public object id { get; set; }
        public object name { get; set; }
        public object wholesale { get; set; }
    }

    public class Parent
    {
        public object id { get; set; }
        public object email { get; set; }
    }

    public class Store
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string name { get; set; }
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
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string email { get; set; }
    }

    public class Field
    {
        public string key { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }

    public class Address
    {
        public int id { get; set; }
        /// <summary>
        /// The JSON key "default" is a C# keyword, so it is mapped onto _default.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public bool _default { get; set; }
        public bool invoice { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string father_name { get; set; }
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
        /// <summary>
        /// State members are object-typed, while Country members are strongly typed and must not be
        /// null.
        /// </summary>
        public State state { get; set; }
        public Country country { get; set; }
        public Field1[] fields { get; set; }
    }

    public class State
    {
        public object id { get; set; }
        public object name { get; set; }
        public object code { get; set; }
    }

    public class Country
    {
        public int id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    public class Field1
    {
        public string key { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }
}
