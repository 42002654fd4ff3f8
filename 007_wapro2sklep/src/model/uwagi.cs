/*
 * Entity Framework entity for the uwagi table: a row holds an order value, nullable flags, text of
 * up to 250 characters and navigations to sklepy and sl_uwagi rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace wapro2sklep.model
{
    [Table("uwagi")]
    public partial class uwagi
    {
        /// <summary>Name (sl_uwagi.us_Nazwa) of the note whose view flag is the OrderPaymentsHistory setting.</summary>
        public const string OrderPaymentsHistoryKey = "OrderPaymentsHistory";

        [System.ComponentModel.DataAnnotations.Key]
        public int u_Id { get; set; }

        /// <summary>
        /// Has no ForeignKey attribute, unlike the sklepy keys in the other entities, so nothing
        /// here binds it to the sklepy navigation.
        /// </summary>
        public int? u_Sklep { get; set; }

        public int? u_Klucz { get; set; }

        public int? u_Kolejnosc { get; set; }

        public bool? u_Widok { get; set; }

        public bool? u_Paragon { get; set; }

        public bool? u_Faktura { get; set; }

        public bool? u_BezPola { get; set; }

        public bool? u_All { get; set; }

        [StringLength(250)]
        public string u_Tekst { get; set; }

        [StringLength(50)]
        public string u_PoleWlasne { get; set; }

        public virtual sklepy sklepy { get; set; }

        public virtual sl_uwagi sl_uwagi { get; set; }
    }
}
