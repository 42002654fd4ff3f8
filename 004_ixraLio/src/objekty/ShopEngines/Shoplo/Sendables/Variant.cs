/*
 * Defines product-variant payloads sent to the shop engine. Variant makes every member nullable
 * and marks each with NullValueHandling.Ignore, so only the properties a caller has set appear in
 * the JSON, and unset ones are left out rather than sent as null or 0. VariantVisibility carries a
 * single integer that is always written, and it is tagged with the name "variant" through
 * SendableObjectName.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
    /// <summary>
    /// Every field defaults to null, so a new Variant serializes to {}. Setting only sku to "A1"
    /// and price to 100 serializes to {"sku":"A1","price":100}.
    /// </summary>
    public class Variant
    {
        private string _sku;

        /// <summary>
        /// The numbered property and property_name fields are independent. Nothing requires a name
        /// and its value to be set together, and each is omitted separately when null.
        /// </summary>
        private string _property1;

        private string _propertyName1;

        private string _property2;

        private string _propertyName2;

        /// <summary>
        /// The numeric members are nullable so that "not set" (null, omitted) differs from 0. A 0
        /// is a real value and is written to the JSON.
        /// </summary>
        private int? _price;

        private int? _tax;

        private int? _priceRegular;

        /// <summary>
        /// quantity is the only decimal among the numbers, so a fractional quantity such as 2.5 is
        /// sent as 2.5. The other numeric members are int? and carry whole numbers only.
        /// </summary>
        private decimal? _quantity;

        private int? _weight;

        private int? _magazineGroup;

        /// <summary>
        /// These flag-like members are int? rather than bool, so they are written as JSON numbers,
        /// or left out when null.
        /// </summary>
        private int? _buyIfEmpty;

        private int? _isSet;

        private int? _addToMagazine;

        private int? _availability;

        /// <summary>
        /// The availability text fields are sent as given, with no check against the numeric
        /// availability value.
        /// </summary>
        private string _availabilityDescription;

        private string _availabilityType;

        private string _barcode;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku
        {
            get
            {
                return this._sku;
            }
            set
            {
                this._sku = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string property_1
        {
            get
            {
                return this._property1;
            }
            set
            {
                this._property1 = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string property_name_1
        {
            get
            {
                return this._propertyName1;
            }
            set
            {
                this._propertyName1 = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string property_2
        {
            get
            {
                return this._property2;
            }
            set
            {
                this._property2 = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string property_name_2
        {
            get
            {
                return this._propertyName2;
            }
            set
            {
                this._propertyName2 = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price
        {
            get
            {
                return this._price;
            }
            set
            {
                this._price = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? tax
        {
            get
            {
                return this._tax;
            }
            set
            {
                this._tax = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_regular
        {
            get
            {
                return this._priceRegular;
            }
            set
            {
                this._priceRegular = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                this._quantity = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? weight
        {
            get
            {
                return this._weight;
            }
            set
            {
                this._weight = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? magazine_group
        {
            get
            {
                return this._magazineGroup;
            }
            set
            {
                this._magazineGroup = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? buy_if_empty
        {
            get
            {
                return this._buyIfEmpty;
            }
            set
            {
                this._buyIfEmpty = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? is_set
        {
            get
            {
                return this._isSet;
            }
            set
            {
                this._isSet = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? add_to_magazine
        {
            get
            {
                return this._addToMagazine;
            }
            set
            {
                this._addToMagazine = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? availability
        {
            get
            {
                return this._availability;
            }
            set
            {
                this._availability = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string availability_description
        {
            get
            {
                return this._availabilityDescription;
            }
            set
            {
                this._availabilityDescription = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string availability_type
        {
            get
            {
                return this._availabilityType;
            }
            set
            {
                this._availabilityType = value;
            }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string barcode
        {
            get
            {
                return this._barcode;
            }
            set
            {
                this._barcode = value;
            }
        }
    }

    /// <summary>
    /// A separate payload that carries only the visibility value and is tagged with the name
    /// "variant" through the SendableObjectName attribute.
    /// </summary>
    [SendableObjectName(Name="variant")]
    public class VariantVisibility
    {
        /// <summary>
        /// A non-nullable int without Ignore, so it is always serialized. A new instance sends
        /// "visibility": 0 unless a value is assigned.
        /// </summary>
        private int _visibility;

        public int visibility
        {
            get
            {
                return this._visibility;
            }
            set
            {
                this._visibility = value;
            }
        }
    }
}
