/*
 * Target for a languages reply: a status string plus a Languages object that maps each language
 * key to its own string property.
 */
namespace ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetLanguages
{
    public class GetLanguages
    {
        public string status { get; set; }
        public Languages languages { get; set; }
    }

    public class Languages
    {
        /// <summary>
        /// Keys not declared as properties here are skipped when deserializing.
        /// </summary>
        public string pol { get; set; }
        public string eng { get; set; }
        public string hun { get; set; }
        public string aut { get; set; }
        public string jpn { get; set; }
        public string cze { get; set; }
        public string slo { get; set; }
        public string rum { get; set; }        
    }
}
