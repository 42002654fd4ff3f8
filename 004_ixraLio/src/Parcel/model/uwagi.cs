/*
 * uwagi rows hold a text entry with an order number and several nullable boolean flags. Each row
 * is optionally tied to a sklepy row and an sl_uwagi row, and deleting either parent leaves it in
 * place.
 */
namespace ixraLio.Parcel.model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("uwagi")]
    public class uwagi
    {
        [Key]
        public int u_Id { get; set; }
        public Nullable<int> u_Sklep { get; set; }
        public Nullable<int> u_Klucz { get; set; }
        public Nullable<int> u_Kolejnosc { get; set; }
        public Nullable<bool> u_Widok { get; set; }
        public Nullable<bool> u_Paragon { get; set; }
        public Nullable<bool> u_Faktura { get; set; }
        public Nullable<bool> u_All { get; set; }
        [StringLength(250)]
        public string u_Tekst { get; set; }
        public Nullable<bool> u_BezPola { get; set; }
        [StringLength(250)]
        public string u_PoleWlasne { get; set; }
    
        public virtual sklepy sklepy { get; set; }
        /// <summary>
        /// Other end of sl_uwagi.uwagi; setting this or adding to that collection records the same
        /// link.
        /// </summary>
        public virtual sl_uwagi sl_uwagi { get; set; }
    }
}
