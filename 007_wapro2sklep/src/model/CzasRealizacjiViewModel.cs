using System;

namespace wapro2sklep.model
{
    /// <summary>
    /// One delivery time (czas_realizacji) joined to its assignment (sl_czas_realizacji) as the
    /// products screen reads it: the exception range WartoscOd..WartoscDo of the type Typ, and
    /// the product symbol it is tied to.
    /// </summary>
    public class CzasRealizacjiViewModel
    {
        public string slcz_Id { get; set; }
        public int slcz_CzasPrzypisanieId { get; set; }
        public int slcz_Sklep { get; set; }
        public string slcz_Nazwa { get; set; }
        public int slcz_TypPrzedzialu { get; set; }
        public int? slcz_TypWapro { get; set; }
        public DateTime slcz_Check { get; set; }
        public int? slcz_Typ { get; set; }
        public decimal? slcz_WartoscOd { get; set; }
        public decimal? slcz_WartoscDo { get; set; }
        public string czasr_Symbol { get; set; }
    }
}
