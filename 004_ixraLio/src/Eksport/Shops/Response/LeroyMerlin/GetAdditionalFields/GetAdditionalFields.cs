/*
 * Models the LeroyMerlin list of additional field definitions, each with code, description, label,
 * type, entity and editable and required flags.
 */
namespace ixraLio.Eksport.Shops.Response.LeroyMerlin.GetAdditionalFields
{
    public class GetAdditionalFields
    {
        public Additional_Fields[] additional_fields { get; set; }
        /// <summary>
        /// Set separately and not computed from the length of additional_fields.
        /// </summary>
        public int total_count { get; set; }
    }

    public class Additional_Fields
    {
        public string code { get; set; }
        public string description { get; set; }
        public bool editable { get; set; }
        public string entity { get; set; }
        public string label { get; set; }
        public bool required { get; set; }
        public string type { get; set; }
    }

}
