/*
 * Entity for the PaymentType table, listing payment kinds by id and a name of up to 50 characters.
 * PaymentMap refers to it through pmap_Type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("PaymentType")]
    public class PaymentType
    {
        private int paytypeId;
        /// <summary>
        /// DatabaseGeneratedOption.None turns off identity generation, so the caller must set
        /// paytype_Id before inserting. Two new rows left at 0 would collide on the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int paytype_Id
        {
            get
            {
                return paytypeId;
            }
            set
            {
                paytypeId = value;
            }
        }

        private string paytypeName;
        [StringLength(50)]
        public string paytype_Name
        {
            get
            {
                return paytypeName;
            }
            set
            {
                paytypeName = value;
            }
        }

        public PaymentType()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
