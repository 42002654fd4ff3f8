using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table czas_realizacji, as the emow2s context maps it.
    [Table("czas_realizacji")]
    public partial class czas_realizacji
    {
        [Key]
        public int czasr_Id { get; set; }
        public int? czasr_Lp { get; set; }
        public int? czasr_Kolejnosc { get; set; }
        [StringLength(255)]
        public string czasr_Dostepnosc { get; set; }
        public int? czasr_Jest { get; set; }
        public int? czasr_Niema { get; set; }
        [StringLength(255)]
        public string czasr_WartoscJest { get; set; }
        [StringLength(255)]
        public string czasr_WartoscNieMa { get; set; }
        public int? czasr_TypPrzedzialu { get; set; }
        public int? czasr_Oparty_Na { get; set; }
        public int? czasr_Typ { get; set; }
        public int? czasr_Sklep { get; set; }
        // Columns that w_produkty.ZaladujStany selects from the ERP database's czas_realizacji.
        // czasr_ID names the same column as czasr_Id, there read as text (the id that
        // sl_czas_realizacji.slcz_CzasRealizacjiId points at).
        [NotMapped]
        public string czasr_ID { get; set; }
        public int? czasr_TypWapro { get; set; }
        [StringLength(255)]
        public string czasr_Nazwa { get; set; }
        public int? czasr_PrzypiszTab { get; set; }
        public decimal? czasr_WartoscOd { get; set; }
        public decimal? czasr_WartoscDo { get; set; }
        public string czasr_ModDate { get; set; }
        public string czasr_ModTime { get; set; }
        public string czasr_Check { get; set; }
        public string czasr_ZewId { get; set; }
        public int? czasr_Electronic { get; set; }
        public int? czasr_Physical { get; set; }
        public virtual czas_typ czas_typ { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
