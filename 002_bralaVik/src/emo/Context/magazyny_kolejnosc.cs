using System.Data.Linq.Mapping;

namespace emo.Context
{
    /// <summary>
    /// A warehouse of a shop, in the order its stock is taken (table magazyny_kolejnosc, mapped as
    /// wapro2sklep.model.magazyny_kolejnosc maps it for Entity Framework).
    /// </summary>
    [Table(Name = "magazyny_kolejnosc")]
    public class magazyny_kolejnosc
    {
        [Column(IsPrimaryKey = true)]
        public int mag_SklepId { get; set; }

        [Column(IsPrimaryKey = true)]
        public int mag_MagazynId { get; set; }

        [Column]
        public string mag_NazwaMagazynu { get; set; }

        [Column]
        public int mag_Order { get; set; }

        [Column]
        public bool mag_Orders { get; set; }

        [Column]
        public bool mag_Eskport { get; set; }

        [Column]
        public bool mag_Reservation { get; set; }

        [Column]
        public bool mag_Substract { get; set; }
    }
}
