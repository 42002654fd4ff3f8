/*
 * Entity for the producent table, holding a producer record per shop: its own key, a shop number,
 * an id string of up to 50 characters and a name of up to 100. The sklepy navigation property
 * exposes the related shop object. No ForeignKey attribute ties it to producent_Sklep here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace wapro2sklep.model
{
    [Table("producent")]
    public class producent
    {
        private int producentId;
        [Key]
        public int producent_Id
        {
            get
            {
                return producentId;
            }
            set
            {
                producentId = value;
            }
        }

        /// <summary>
        /// Non-nullable int, so every row carries a shop number and a new object starts at 0.
        /// </summary>
        private int producentSklep;
        public int producent_Sklep
        {
            get
            {
                return producentSklep;
            }
            set
            {
                producentSklep = value;
            }
        }

        private string producentIdSklepu;
        /// <summary>
        /// Stored as a string of up to 50 characters rather than an int, so non-numeric ids fit.
        /// </summary>
        [StringLength(50)]
        public string producent_IdSklepu
        {
            get
            {
                return producentIdSklepu;
            }
            set
            {
                producentIdSklepu = value;
            }
        }

        private string producentNazwa;
        [StringLength(100)]
        public string producent_Nazwa
        {
            get
            {
                return producentNazwa;
            }
            set
            {
                producentNazwa = value;
            }
        }

        /// <summary>
        /// Virtual, so Entity Framework can load the shop object lazily on first access.
        /// </summary>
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

        public producent()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
