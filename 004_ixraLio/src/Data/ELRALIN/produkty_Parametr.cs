/*
 * Defines the link row between a product and a parametry_Wartosci value. It also defines
 * ParametrViewModel, whose property names copy columns from produkty_Parametr, parametry and
 * parametry_Wartosci.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    public class produkty_Parametr
    {
        [Key]
        public long pp_Id { get; set; }
        /// <summary>
        /// ForeignKey names the Product navigation, so EF uses pp_Produkt as the key for that
        /// relationship. Note that the navigation is called Product, not produkty.
        /// </summary>
        [ForeignKey("Product")]
        public Nullable<long> pp_Produkt { get; set; }
        public Nullable<int> pp_Parametr { get; set; }
        public Nullable<int> pp_Wartosc { get; set; }
        [StringLength(50)]
        public string pp_KodDostawcy { get; set; }

        public virtual produkty Product { get; set; }
        public virtual parametry_Wartosci parametry_Wartosci { get; set; }
    }

    public class ParametrViewModel
    {
        public long? pp_Produkt { get; set; }
        public string par_Nazwa { get; set; }
        public string parw_Wartosc { get; set; }
        public string parw_SK { get; set; }
        public string parw_JM { get; set; }
        public string parw_Typ { get; set; }
    }
}
