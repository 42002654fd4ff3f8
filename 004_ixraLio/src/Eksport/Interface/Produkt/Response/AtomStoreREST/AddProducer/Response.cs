/*
 * Deserialization target for the store API's reply after adding a producer: a status string plus
 * the stored producer record, with its contact and address fields and any links to external
 * modules. Property names are matched to the JSON keys by name, so renaming one stops it binding.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.AddProducer
{
    public class AddProducer
    {
        public string status { get; set; }
        public Producer producer { get; set; }
    }

    public class Producer
    {
        public int id { get; set; }
        public string name { get; set; }
        public string company_name { get; set; }
        public string url { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string street { get; set; }
        public string street_number_1 { get; set; }
        public string street_number_2 { get; set; }
        public string postcode { get; set; }
        public string city { get; set; }
        public string country_code { get; set; }
        /// <summary>
        /// Stays null when the reply has no externals key.
        /// </summary>
        public External[] externals { get; set; }
    }

    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }



}
