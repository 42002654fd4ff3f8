/*
 * Entity Framework row for the filtr table with three required integers and a sklepy navigation;
 * unlike ev_Sklep, filtr_Sklep carries no ForeignKey attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("filtr")]
    public class filtr
    {
        public filtr()
        {
        }

        [Key]
        public int filtr_Id { get; set; }
        public int filtr_SubiektId { get; set; }
        public int filtr_Typ { get; set; }
        public int filtr_Sklep { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
