/*
 * Request body for the AtomStoreREST AddCustomer call, serialized with Newtonsoft.Json. Most
 * optional members carry NullValueHandling.Ignore, so leaving them null removes the key from the
 * JSON. Members without it, such as email, active, addresses, the name fields and phone, are
 * always written, as null when unset. The nested classes describe sub-objects, and object-typed
 * members accept any value the caller assigns.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Klient.Request.AtomStoreREST.AddCustomer
{
    public class AddCustomer
    {
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string password { get; set; }        
        /// <summary>
        /// Nullable but with no ignore rule, so an unset value is sent as an explicit "active":
        /// null rather than left out.
        /// </summary>
        public bool? active { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? blocked { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string created { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? loyalty { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? loyalty_points { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? credit { get; set; }        
        /// <summary>
        /// Typed as object, so a number, a string or a nested object is each written in its own
        /// JSON form. Null is omitted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object credit_min { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? tax { get; set; }       
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string conditions_accepted { get; set; }        
        
        /// <summary>
        /// Null omits the key. An empty array is still written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Field[] fields { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dropshipping dropshipping { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price_List price_list { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Client_Group client_group { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Parent parent { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Store store { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Partner partner { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Payer payer { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Admin admin { get; set; }        
        /// <summary>
        /// No ignore rule here: a null array is written as "addresses": null and an empty one as
        /// [].
        /// </summary>
        public Address[] addresses { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] salesreps { get; set; }        
        /// <summary>
        /// first_name, last_name, company_name and phone have no ignore rule and appear in every
        /// request body, as null when unset.
        /// </summary>
        public string first_name { get; set; }        
        public string last_name { get; set; }        
        public string company_name { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string locale { get; set; }        
        public string phone { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string additional_email { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string payment_term_in_days { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string opinions_request_lock { get; set; }
    }

    /// <summary>
    /// available is a plain int, so an unset value goes out as 0. The whole dropshipping object
    /// disappears only when the reference on AddCustomer is null.
    /// </summary>
    public class Dropshipping
    {
        public int available { get; set; }
        public string cod_account { get; set; }
    }

    public class Price_List
    {
        /// <summary>
        /// Price_List, Client_Group, Parent, Partner and Payer hold object members with no ignore
        /// rules. Inside an assigned instance, every unset member is written as null.
        /// </summary>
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
        /// <summary>
        /// Store and Admin use a non-nullable int id, so an unset id is written as 0 once the
        /// object itself is assigned.
        /// </summary>
        public int id { get; set; }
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
        public int id { get; set; }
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

    /// <summary>
    /// One customer address. Only _default, state, fields and country.id have ignore rules; every
    /// other member is written even when null.
    /// </summary>
    public class Address
    {        
        /// <summary>
        /// The C# name avoids the keyword default, and JsonProperty maps it back to the JSON key
        /// "default". Since the property is a non-nullable bool, it is always written, false
        /// included.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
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
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public State state { get; set; }
        /// <summary>
        /// country has no ignore rule, so a null reference is written as "country": null.
        /// </summary>
        public Country country { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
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
        /// <summary>
        /// Omitted when null, so a country can be sent by name and code alone.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    /// <summary>
    /// Same shape as Field, declared separately as the element type of an address's fields array.
    /// </summary>
    public class Field1
    {
        public string key { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }
}
