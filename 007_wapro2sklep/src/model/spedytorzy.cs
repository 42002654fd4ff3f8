/*
 * Maps rows of the spedytorzy table: a caller-assigned int key, a name of up to 50 characters, an
 * optional sklepy id and its navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("spedytorzy")]
    public class spedytorzy
    {
        private int id;
        private string nazwa;
        private int? sklep;
        private sklepy sklepyEntity;
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not create this id; each inserted
        /// row must carry its own sped_Id, and a repeated one violates the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sped_Id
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
        [StringLength(50)]
        public string sped_Nazwa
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
        /// <summary>
        /// No ForeignKey attribute joins this column to the sklepy navigation below.
        /// </summary>
        public int? sped_Sklep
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
