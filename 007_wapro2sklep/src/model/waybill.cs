using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace wapro2sklep.model
{
    [Table("waybills")]
    public partial class waybill
    {
        /// <summary>
        /// Shipment label record; the key is a long, and waybill_state rows refer to it through
        /// way_state_Waybill.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public long Id { get; set; }

        [StringLength(64)]
        public string Number { get; set; }

        [StringLength(64)]
        public string CurrierOrder { get; set; }

        public DateTime? Date { get; set; }

        public int? Carrier { get; set; }

        public int? Shipment { get; set; }

        public int? Template { get; set; }

        public int? Label { get; set; }

        /// <summary>
        /// Not nullable, so a new label defaults to zero.
        /// </summary>
        public int TypePrinter { get; set; }

        public int? DocumentId { get; set; }

        [StringLength(100)]
        public string DocumentNumber { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(64)]
        public string TrackingNumber { get; set; }

        [StringLength(64)]
        public string Customer { get; set; }

        public int? FlagId { get; set; }

        //flaga oznaczająca poprawne dodanie przesyłki do Sendita, jezeli nie moge podczas wprowadzania to nastepne polecenie da radę wyslac eksport do erp
        public bool LaterAddToERP { get; set; } = false;

        /// <summary>
        /// Carrier, shipment, template, label and user ids are stored as plain numbers with no
        /// foreign keys.
        /// </summary>
        public int? UserId { get; set; }

        public int? ShippingERP { get; set; }

        //data i czas aktualizacji
        public DateTime? UpdateDate { get; set; }

        //Wersja, która odpowiada za eksport przesyłeki
        [StringLength(25)]
        public string AppVersion { get; set; } = "";

        //Host, która odpowiada za eksport przesyłeki
        [StringLength(255)]
        public string HostName { get; set; } = "";

        /// <summary>
        /// Only Setting is a foreign key here, linking the label to a shop via sklepy.
        /// </summary>
        public int? TypeLabel { get; set; }

        [ForeignKey("sklepy")]
        public int? Setting { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
