namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using System.Collections.Generic;

    using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [System.Reflection.Obfuscation]
    public class GetProductsDataWarehouse : Status
    {
        /// <summary>
        /// String keys, so product ids are kept as text and not parsed to numbers.
        /// </summary>
        public Dictionary<string, Product> products { get; set; } // id produktu + informacje o produkcie

        /// <summary>
        /// The null-handling attributes in this class only control writing. On reading, a missing
        /// field stays null or at its default value.
        /// </summary>
        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        public class Product
        {
            public bool is_bundle { get; set; }
            /// <summary>
            /// Nullable, so a bundle that lacks these fields reads as null instead of zero.
            /// </summary>
            public int? product_id { get; set; } // wymagane jeśli is_bundle = false * 
            public decimal? average_cost { get; set; } // wymagane jeśli is_bundle = false * 
            public string ean { get; set; } // wymagane jeśli is_bundle = false * 
            public string sku { get; set; } // wymagane jeśli is_bundle = false * 
            public string name { get; set; } // wymagane jeśli is_bundle = false * 
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<string, int> stock { get; set; } // identyfikator oddziału magazynu (patrz InventoryWarehouses) + stan magazynowy# wymagane jeśli is_bundle = false *
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<int, int> bundle_products { get; set; } // ID produktów z którego zbudowany jest zestaw + ilość# wymagane jeśli is_bundle = false 
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<string, string> locations { get; set; } // kod lokacji + magazyn (patrz InventoryWarehouses) * 
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<string, decimal> prices { get; set; } // grupa cenowa (patrz InventoryPriceGroups) + cena (nie może być równa 0)* 
            /// <summary>
            /// Not nullable, so a missing rate reads as zero.
            /// </summary>
            public decimal tax_rate { get; set; }
            public decimal weight { get; set; } // w kg * 
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<string, object> text_fields { get; set; } // kod waluty + parametry tekstowe* 
            public string category_id { get; set; } // identyfikator kategorii Baselinker (patrz InventoryCategories)
            public int manufacturer_id { get; set; } // identyfikator producenta (patrz  InventoryManufacturers)
            /// <summary>
            /// Images can arrive as an empty array, null or an id-to-URL object. The converter
            /// keeps only the values of the object form and drops the ids.
            /// </summary>
            [JsonConverter(typeof(JsonSingleOrEmptyArrayConverter<List<string>>))]
            public List<string> images { get; set; } // zdjęcia z możliwością wskazania adresu URL lub identyfikatora (tutaj wpisujemy identyfikator grafiki pobrany z funkcji getImages)
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Dictionary<int, Variant> variants { get; set; }

            public class Variant
            {
                public int variant_id { get; set; } // identyfikator wariantu
                public string name { get; set; } // nazwa wariantu
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public Dictionary<string, decimal> prices { get; set; } // analogiczne jak w produkcie, może się nie pojawić jeżeli warianty dziedziczą informacje
                [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
                public Dictionary<string, int> stock { get; set; } // analogiczne jak w produkcie, może się nie pojawić jeżeli warianty dziedziczą informacje
                public string sku { get; set; } // kod SKU wariantu
                public string ean { get; set; } // kod EAN wariantu
            }
                        
            /// <summary>
            /// Product never refers to this type, because text_fields is read as a dictionary.
            /// </summary>
            public class TextField
            {
                public string name { get; set; } // nazwa produktu, zdefiniowana jako parametr tekstowy
                /// <summary>
                /// The JSON name contains a pipe, so it has to be mapped explicitly.
                /// </summary>
                [JsonProperty("name|PL")]
                public string name_pl { get; set; } // nazwa produktu w języku polskim#(składnia: name|kod języka w linii 365)#np.:#"name|EN": #tytuł produktu#
                            
                public string description { get; set; } // opis produktu
                [JsonProperty("description|PL")]
                public string description_pl { get; set; } // opis produktu w języku polskim#(składnia: description|kod języka w linii 365)#np.:#"description|EN" #opis produktu#
                public Dictionary<string, string> features { get; set; } // cechy wariantu
            }
        }
    }
}
