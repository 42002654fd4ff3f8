namespace wapro2sklep.model
{
    /// <summary>
    /// Maps a shop document type and state to a status; every field is optional, so a row may match
    /// loosely.
    /// </summary>
    public class documents_map
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int docm_Id { get; set; }

        /// <summary>
        /// ForeignKey names the sklepy navigation property; a null shop leaves the mapping unlinked
        /// to any shop.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("sklepy")]
        public int? docm_Sklep { get; set; }

        public int? docm_TypeDoc { get; set; }

        public int? docm_Type { get; set; }

        public string docm_State { get; set; }

        public int? docm_Input { get; set; }

        public int? docm_Status { get; set; }

        /// <summary>The shop's invoice that the document was made from (sklep_invoice matches it to Invoice.invoice_id).</summary>
        public int invoice_id { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
