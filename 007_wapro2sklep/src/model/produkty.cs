/*
 * Entity for the produkty table, linking a product id and a type to a shop number, all three
 * nullable, with a virtual sklepy navigation property for the related shop. No ForeignKey
 * attribute appears, so this class alone does not bind pro_Sklep to sklepy.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace wapro2sklep.model
{
    [Table("produkty")]
    public class produkty
    {
        private int proId;
        [Key]
        public int pro_Id
        {
            get
            {
                return proId;
            }
            set
            {
                proId = value;
            }
        }

        /// <summary>
        /// Null is allowed, so a row may exist without a product id. Filters on this value must
        /// handle null.
        /// </summary>
        private int? proProduktId;
        public int? pro_ProduktId
        {
            get
            {
                return proProduktId;
            }
            set
            {
                proProduktId = value;
            }
        }

        private int? proTyp;
        public int? pro_Typ
        {
            get
            {
                return proTyp;
            }
            set
            {
                proTyp = value;
            }
        }

        /// <summary>
        /// Nullable, so a row can exist without a shop number even though the sklepy property is
        /// declared.
        /// </summary>
        private int? proSklep;
        public int? pro_Sklep
        {
            get
            {
                return proSklep;
            }
            set
            {
                proSklep = value;
            }
        }

        private sklepy shop;
        public virtual sklepy sklepy
        {
            get
            {
                return shop;
            }
            set
            {
                shop = value;
            }
        }

        public produkty()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
