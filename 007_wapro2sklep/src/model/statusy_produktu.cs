/*
 * Maps rows of the statusy_produktu table: a name and SKU keyed by stp_Id, with a unique pair of
 * stp_SklepId and stp_Sklep and an optional sklepy navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("statusy_produktu")]
    public class statusy_produktu
    {
        private int id;
        private int? sklep;
        private int sklepId;
        private string nazwa;
        private string sku;
        private sklepy sklepyEntity;
        [Key]
        public int stp_Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// Second column (2) of unique index IX_StatProd, after stp_SklepId (1); it is also the
        /// foreign key of the sklepy navigation below.
        /// </summary>
        [Index("IX_StatProd", 2, IsUnique = true)]
        [ForeignKey("sklepy")]
        public int? stp_Sklep
        {
            get
            {
                return sklep;
            }
            set
            {
                sklep = value;
            }
        }
        /// <summary>
        /// Non-nullable, so an unset value is 0; two new rows under the same stp_Sklep with
        /// stp_SklepId left at 0 share the pair (0, that sklep), and the second is rejected by
        /// IX_StatProd.
        /// </summary>
        [Index("IX_StatProd", 1, IsUnique = true)]
        public int stp_SklepId
        {
            get
            {
                return sklepId;
            }
            set
            {
                sklepId = value;
            }
        }
        [StringLength(255)]
        public string stp_Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                nazwa = value;
            }
        }
        [StringLength(50)]
        public string stp_SKU
        {
            get
            {
                return sku;
            }
            set
            {
                sku = value;
            }
        }
        public virtual sklepy sklepy
        {
            get
            {
                return sklepyEntity;
            }
            set
            {
                sklepyEntity = value;
            }
        }
    }
}
