using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulkQuantities
{
    /// <summary>
    /// One element of a bulk stock update; the product is named by code, id or externals, and only
    /// the fields that are set are sent.
    /// </summary>
    public class UpdateBulkQuantities
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Availability availability { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }

        /// <summary>
        /// Left null unless a single combination of the product is to be changed.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? combination_id { get; set; } // Należy do opcjonalnych - wartość ustawiamy, jeżeli jej potrzebujemy
    }

    public class Availability
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Stock stock { get; set; }  // Stock – Obiekt z informacją o stock ma postać. Nie jest wymagany do wysłania jako komplet. Można przekazać wybrane obiekty, np. „stock”.

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Status status { get; set; } // Status wymagany do zmiany dostępności

        /// <summary>
        /// Whole block is dropped when null, so suppliers already stored stay untouched.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Supplier[] suppliers { get; set; } // Tę sekcję należy dostarczyć, jeżeli produkt jest dostępny w dostawie

    }

    public class Stock
    {
        /// <summary>
        /// Nullable so that 0 can be sent as a real stock level while null leaves it out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; } // Nowa wartość stockQuanity (stock. produktu. W tym endpoincie, nie przekazujemy wartości „rezerwacji”, bo tylko magazyn jest cały
    }

    public class Status
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? auto { get; set; } // Autoamatyczny status dostępności

        /// <summary>
        /// Values 1 to 6 and 8 are listed below; 7 is not among them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; } // Id statusu dostępności
        // 1 – expedited
        // 2 – product is sold out
        // 3 – avaliable in X-X days 
        // 4 – avaliable in 2 weeks
        // 5 – avaliable in 3-4 weeks
        // 6 – preorder
        // 8 – delivery weeks
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
    }

    /// <summary>
    /// One text per language code; only the languages that are set are sent.
    /// </summary>
    public class Name
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    public class Supplier
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }
    }

    /// <summary>
    /// Carries only the purchase price here; the bulk price update has its own, wider Price class
    /// under the same name.
    /// </summary>
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Purchase purchase { get; set; }
    }

    /// <summary>
    /// Net and gross are sent separately, so setting only one leaves the other out of the request.
    /// </summary>
    public class Purchase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// Points at the product by its id in another module instead of by code or id.
    /// </summary>
    public class External
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string module { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string external_id { get; set; }
    }
}
