/*
 * Links a product, by local long id and external int id, to a store, two variant numbers and a
 * warehouse id, all nullable, with two navigations to other variant rows.
 */
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Data.ELRALIN
{
    public class istore_warianty
    {
        [Key]
        public long ivar_Id { get; set; }

        public long? ivar_Produkt { get; set; }

        public int? ivar_ProduktObcy { get; set; }

        public int? ivar_Sklep { get; set; }

        public int? ivar_Wiariant { get; set; }

        public int? ivar_Wiariant2 { get; set; }

        public int? ivar_WarehouseId { get; set; }

        public virtual istore_warianty istore_warianty1 { get; set; }

        public virtual istore_warianty istore_warianty2 { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
