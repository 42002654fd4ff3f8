/*
 * Maps JSON customer-list responses into objects and supplies two Newtonsoft converters for
 * reading values. Customers holds the deserialized list. Each Client carries contact,
 * order-statistics and company data plus a nested ShippingAddress, all as plain get/set properties
 * over private fields with no validation. JsonDateTimeReader turns date or string tokens into a
 * DateTime and falls back to DateTime.MinValue when nothing parses. JsonProductImagesReader turns
 * a JSON object into a dictionary keyed by property name, an array into an empty dictionary and
 * null into null. Both converters report CanWrite as false, so writing those types uses the
 * serializer's default handling.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using bralaVik;
using Newtonsoft.Json.Converters;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and usable only inside this assembly,
    /// while the Client and ShippingAddress types it exposes are public.
    /// </summary>
    class Customers
    {
        /// <summary>
        /// Has no initializer, so an instance built in code holds null here until the setter or the
        /// deserializer assigns a list.
        /// </summary>
        private List<Client> _customers;

        /// <summary>
        /// JsonRequired makes deserialization throw a JsonSerializationException when the
        /// "customers" key is missing or holds null. An empty JSON array passes and yields an empty
        /// list.
        /// </summary>
        [JsonRequired]
        public List<Client> customers
        {
            get
            {
                return this._customers;
            }
            set
            {
                this._customers = value;
            }
        }
    }

    /// <summary>
    /// Property names are written in snake_case so they match the JSON keys directly without a name
    /// mapping. Renaming a property therefore changes the key it reads and writes.
    /// </summary>
    public class Client
    {
        private int _id;

        private string _name;

        private string _lastName;

        private string _email;

        private string _phone;

        private string _city;

        /// <summary>
        /// The numeric fields are plain int, so they cannot hold null and default to 0 until a
        /// value is read.
        /// </summary>
        private int _ordersCount;

        private int _ordersPriceSum;

        private string _acceptNewsletter;

        private string _state;

        private string _street;

        private string _number;

        private string _zipCode;

        private string _discountValue;

        private string _bankAccount;

        private int _lastOrderId;

        private DateTime _lastOrderDate;

        private string _companyName;

        private string _companyStreet;

        private string _companyNumber;

        private string _companyZipCode;

        private string _companyCity;

        private string _companyCountry;

        private string _companyNip;

        private string _tags;

        /// <summary>
        /// Stays null unless the JSON carries a shipping_address object or a caller assigns one.
        /// </summary>
        private ShippingAddress _shippingAddress;

        /// <summary>
        /// On a non-nullable int, NullValueHandling.Ignore makes the deserializer skip a JSON null,
        /// so id stays 0 instead of a null being forced into an int. When writing, an int is never
        /// null, so it is always emitted, even as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// For string properties, Ignore works in both directions. A null name is left out of the
        /// serialized output, and a JSON null leaves the current value unchanged.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_name
        {
            get
            {
                return this._lastName;
            }
            set
            {
                this._lastName = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                this._phone = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }

        /// <summary>
        /// A missing or null count reads as 0, which cannot be told apart from a customer whose
        /// count really is 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int orders_count
        {
            get
            {
                return this._ordersCount;
            }
            set
            {
                this._ordersCount = value;
            }
        }

        /// <summary>
        /// Follows the same rule as orders_count: a missing or null value leaves 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int orders_price_sum
        {
            get
            {
                return this._ordersPriceSum;
            }
            set
            {
                this._ordersPriceSum = value;
            }
        }

        /// <summary>
        /// Held as a string rather than a bool, so the JSON text is kept exactly as received, with
        /// no conversion or check.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string accept_newsletter
        {
            get
            {
                return this._acceptNewsletter;
            }
            set
            {
                this._acceptNewsletter = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string state
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street
        {
            get
            {
                return this._street;
            }
            set
            {
                this._street = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number
        {
            get
            {
                return this._number;
            }
            set
            {
                this._number = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string zip_code
        {
            get
            {
                return this._zipCode;
            }
            set
            {
                this._zipCode = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string discount_value
        {
            get
            {
                return this._discountValue;
            }
            set
            {
                this._discountValue = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string bank_account
        {
            get
            {
                return this._bankAccount;
            }
            set
            {
                this._bankAccount = value;
            }
        }

        /// <summary>
        /// Reads as 0 when the key is absent or null, which is the same value it has for a customer
        /// with no recorded order id.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int last_order_id
        {
            get
            {
                return this._lastOrderId;
            }
            set
            {
                this._lastOrderId = value;
            }
        }

        /// <summary>
        /// DateTime is non-nullable, so a missing or null value leaves default(DateTime), which
        /// equals DateTime.MinValue. No converter attribute is attached here, so the serializer's
        /// own date handling applies unless JsonDateTimeReader is registered in the serializer
        /// settings.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime last_order_date
        {
            get
            {
                return this._lastOrderDate;
            }
            set
            {
                this._lastOrderDate = value;
            }
        }

        /// <summary>
        /// The company_* fields are independent strings. Nothing requires them to be filled
        /// together, so any subset may be null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_name
        {
            get
            {
                return this._companyName;
            }
            set
            {
                this._companyName = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_street
        {
            get
            {
                return this._companyStreet;
            }
            set
            {
                this._companyStreet = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_number
        {
            get
            {
                return this._companyNumber;
            }
            set
            {
                this._companyNumber = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_zip_code
        {
            get
            {
                return this._companyZipCode;
            }
            set
            {
                this._companyZipCode = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_city
        {
            get
            {
                return this._companyCity;
            }
            set
            {
                this._companyCity = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_country
        {
            get
            {
                return this._companyCountry;
            }
            set
            {
                this._companyCountry = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_nip
        {
            get
            {
                return this._companyNip;
            }
            set
            {
                this._companyNip = value;
            }
        }

        /// <summary>
        /// All tags arrive in this single string. No splitting is done here.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tags
        {
            get
            {
                return this._tags;
            }
            set
            {
                this._tags = value;
            }
        }

        /// <summary>
        /// This property has no JsonProperty attribute, so default null handling applies. A null
        /// address is written as "shipping_address": null, and a JSON null sets the property to
        /// null, so readers of its fields must check for null first.
        /// </summary>
        public ShippingAddress shipping_address
        {
            get
            {
                return this._shippingAddress;
            }
            set
            {
                this._shippingAddress = value;
            }
        }
    }

    /// <summary>
    /// A nested address object. Every member is a string marked with Ignore, so null parts are
    /// omitted on write and skipped on read.
    /// </summary>
    public class ShippingAddress
    {
        private string _company;

        private string _firstName;

        private string _lastName;

        private string _street;

        private string _number;

        private string _zipCode;

        private string _region;

        private string _city;

        private string _country;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company
        {
            get
            {
                return this._company;
            }
            set
            {
                this._company = value;
            }
        }

        /// <summary>
        /// These names are kept apart from Client.name and Client.last_name, so they can differ
        /// from the customer's own names.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string first_name
        {
            get
            {
                return this._firstName;
            }
            set
            {
                this._firstName = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_name
        {
            get
            {
                return this._lastName;
            }
            set
            {
                this._lastName = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street
        {
            get
            {
                return this._street;
            }
            set
            {
                this._street = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number
        {
            get
            {
                return this._number;
            }
            set
            {
                this._number = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string zip_code
        {
            get
            {
                return this._zipCode;
            }
            set
            {
                this._zipCode = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string region
        {
            get
            {
                return this._region;
            }
            set
            {
                this._region = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country
        {
            get
            {
                return this._country;
            }
            set
            {
                this._country = value;
            }
        }
    }

    /// <summary>
    /// A read-only converter that produces a DateTime from either an already-parsed date token or a
    /// string token. Any other token, or text that cannot be parsed, yields DateTime.MinValue
    /// instead of an exception.
    /// </summary>
    class JsonDateTimeReader : JsonConverter
    {
        /// <summary>
        /// IsAssignableFrom(objectType) matches DateTime itself only. A DateTime? target is
        /// Nullable&lt;DateTime&gt;, so it does not match and is handled by the serializer's
        /// default logic.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return typeof(DateTime).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// Because CanWrite is false, Newtonsoft does not route writes through this converter, and
        /// DateTime values are written by the default handling.
        /// </summary>
        public override bool CanWrite => false;

        public override bool CanRead => true;

        //write not use
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new Exception("Je potřeba dopsat metodu pro zápis nové projektové velikosti.");
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // new DateTime() equals DateTime.MinValue. That value is returned whenever the token
            // type is not Date or String.
            var dateTimeValue = new DateTime();

            // A Date token appears when the outer reader's DateParseHandling has already turned
            // the text into a date, and a String token appears when it has not. Both cases go
            // through the same string parse below.
            if (reader.TokenType == JsonToken.Date || reader.TokenType == JsonToken.String)
            {
                // JToken.Load consumes the current token from the outer reader, so that reader
                // ends up past this value. CreateReader then gives a separate reader over just
                // that token, which the using block disposes.
                using (var jsonReader = Newtonsoft.Json.Linq.JToken.Load(reader).CreateReader())
                {
                    // The culture and parse settings are copied from the outer reader so that
                    // ReadAsString formats a Date token the same way the outer reader would.
                    jsonReader.Culture = reader.Culture;
                    jsonReader.DateParseHandling = reader.DateParseHandling;
                    jsonReader.DateTimeZoneHandling = reader.DateTimeZoneHandling;
                    jsonReader.FloatParseHandling = reader.FloatParseHandling;

                    // ReadAsString returns the token as text, and DateTime.TryParse reads it with
                    // the current culture. On failure, TryParse sets the out value to
                    // DateTime.MinValue and its false result is ignored. For example, "abc" yields
                    // DateTime.MinValue.
                    DateTime.TryParse(jsonReader.ReadAsString(), out dateTimeValue);
                }

            }

            return dateTimeValue;
        }
    }

    /// <summary>
    /// A read-only converter for image maps. It turns a JSON object into a Dictionary&lt;string,
    /// Image&gt;, any JSON array into an empty dictionary, and JSON null into null.
    /// </summary>
    class JsonProductImagesReader : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Matches Dictionary<string, Image> or a type derived from it.
            return typeof(Dictionary<string, Image>).IsAssignableFrom(objectType);
        }

        public override bool CanWrite => false;

        public override bool CanRead => true;

        //write not use
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new Exception("Je potřeba dopsat metodu pro zápis nové projektové velikosti.");
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The choice depends only on the first token of the value.
            switch (reader.TokenType)
            {
                case JsonToken.StartArray:
                    // Loading the array consumes it completely, so the outer reader resumes at the
                    // next property. The array's contents are discarded, so both [] and a
                    // non-empty array give an empty dictionary.
                    Newtonsoft.Json.Linq.JArray jarr = Newtonsoft.Json.Linq.JArray.Load(reader);
                    return new Dictionary<string, Image>();
                case JsonToken.Null:
                    // A JSON null gives null rather than an empty dictionary, so callers have to
                    // handle both results.
                    return null;
                default:
                    // Every other token is treated as the start of an object. ReadImages loads it
                    // with JObject.Load, which throws a JsonReaderException if the token is not
                    // StartObject.
                    return ReadImages(reader, serializer);
            }
        }

        /// <summary>
        /// Builds a new dictionary from the JSON object at the reader's position and fills it
        /// through the serializer passed in, so that serializer's settings apply to each Image.
        /// </summary>
        private Dictionary<string, Image> ReadImages(JsonReader reader, JsonSerializer serializer)
        {
            Dictionary<string, Image> images = new Dictionary<string, Image>();

            // JObject.Load consumes the whole object from the outer reader. The reader created
            // from the loaded object is read separately and disposed at the end of the block.
            using (var jsonReader = Newtonsoft.Json.Linq.JObject.Load(reader).CreateReader())
            {
                jsonReader.Culture = reader.Culture;
                jsonReader.DateParseHandling = reader.DateParseHandling;
                jsonReader.DateTimeZoneHandling = reader.DateTimeZoneHandling;
                jsonReader.FloatParseHandling = reader.FloatParseHandling;

                // Populate adds one entry per JSON property: the property name becomes the key and
                // its value is deserialized as an Image. For example, an object with properties
                // "1" and "2" gives two entries keyed "1" and "2".
                serializer.Populate(jsonReader, images);
            }

            return images;
        }
    }
}
