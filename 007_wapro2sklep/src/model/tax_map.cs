/*
 * Entity Framework entity whose rows carry a country string, two VAT id strings and several flags,
 * optionally tied to one sklepy row through tax_Sklep.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;


namespace wapro2sklep.model
{
    public partial class tax_map
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int tax_Id { get; set; }

        [StringLength(50)]
        public string tax_Kraj { get; set; }
        /// <summary>
        /// The ForeignKey string names the Sklepy navigation property below, so renaming either one
        /// breaks the mapping.
        /// </summary>
        [ForeignKey("Sklepy")]
        public int? tax_Sklep { get; set; }

        [StringLength(100)]
        public string tax_VatId { get; set; }

        [StringLength(100)]
        public string tax_NewVatId { get; set; }

        public bool tax_IsCompany { get; set; }

        [StringLength(100)]
        public string tax_TypeTransaction { get; set; }

        public bool? tax_IsNet { get; set; }

        public bool tax_NegativeVerified { get; set; }

        public virtual sklepy Sklepy { get; set; }
    }
}
