/*
 * Entity for the pliki table, holding two 50-character texts and a 100-character one. It has
 * optional integer links and navigations to sklepy, sl_dystrybutor and sl_pliki rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("pliki")]
    public class pliki
    {
        [Key]
        public int pl_Id { get; set; }
        [StringLength(50)]
        public string pl_Nazwa { get; set; }
        [StringLength(50)]
        public string pl_Plik { get; set; }
        public Nullable<int> pl_Dystrybutor { get; set; }
        public Nullable<int> pl_Sklep { get; set; }
        /// <summary>
        /// pl_Przetworzony is nullable, so readers must handle null as well as true and false, for
        /// example with GetValueOrDefault().
        /// </summary>
        public Nullable<bool> pl_Przetworzony { get; set; }
        public Nullable<int> pl_Typ { get; set; }
        [StringLength(100)]
        public string pl_Metoda2 { get; set; }

        public virtual sklepy sklepy { get; set; }
        public virtual sl_dystrybutor sl_dystrybutor { get; set; }
        public virtual sl_pliki sl_pliki { get; set; }
    }
}
