/*
 * Maps the sl_uwagi entity: an int key, two length-limited strings and a collection of related
 * uwagi objects; with no Table attribute, the table name comes from Entity Framework conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    public class sl_uwagi
    {
        private int id;
        private string nazwa;
        private string tekst;
        private System.Collections.Generic.ICollection<uwagi> uwagiCollection;
        /// <summary>
        /// Starts uwagi as an empty HashSet so a new instance can have items added without a null
        /// check; the setter can still replace it, including with null.
        /// </summary>
        public sl_uwagi()
        {
            this.uwagi = new System.Collections.Generic.HashSet<uwagi>();
        }
        [Key]
        public int us_Id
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
        public string us_Nazwa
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
        [StringLength(250)]
        public string us_Tekst
        {
            get
            {
                return tekst;
            }
            set
            {
                tekst = value;
            }
        }
        public virtual System.Collections.Generic.ICollection<uwagi> uwagi
        {
            get
            {
                return uwagiCollection;
            }
            set
            {
                uwagiCollection = value;
            }
        }
    }
}
