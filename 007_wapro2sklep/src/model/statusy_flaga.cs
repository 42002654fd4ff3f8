/*
 * Maps rows of the statusy_flaga table, each pairing a sf_Flaga number with an optional statusy
 * row and an optional sklepy row through two navigation properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("statusy_flaga")]
    public class statusy_flaga
    {
        private int id;
        private int? flaga;
        private int? status;
        private int? ustawieniaId;
        private sklepy sklepyEntity;
        private statusy statusyEntity;
        [Key]
        public int sf_Id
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
        public int? sf_Flaga
        {
            get
            {
                return flaga;
            }
            set
            {
                flaga = value;
            }
        }
        /// <summary>
        /// Names the Statusy property as this key's navigation, tying each row to a statusy row by
        /// its st_Id; null leaves the row without a status.
        /// </summary>
        [ForeignKey("Statusy")]
        public int? sf_Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        /// <summary>
        /// The sklepy link is keyed by this sf_UstawieniaId column because the attribute names
        /// Sklepy explicitly; null leaves the link unset.
        /// </summary>
        [ForeignKey("Sklepy")]
        public int? sf_UstawieniaId
        {
            get
            {
                return ustawieniaId;
            }
            set
            {
                ustawieniaId = value;
            }
        }
        public virtual sklepy Sklepy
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
        public virtual statusy Statusy
        {
            get
            {
                return statusyEntity;
            }
            set
            {
                statusyEntity = value;
            }
        }
    }
}
