/*
 * Holds nested data classes of w_faktury: status mapping values, a shop order number with its id,
 * an order's two warehouse ids, and one row of the invoice sending report. They carry no logic,
 * and the report row's DisplayName attributes give the headers that property-based binding
 * displays for each column.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;
using lormeVan;
using wapro2sklep.model;
using wapro2sklep.Formatki;
using System.ComponentModel;
using System.Transactions;
using allegro_api;
using ixraLio;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using erp_api;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_faktury : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// All four values are nullable, so an unset one reads as null, not 0.
        /// </summary>
        public class MapStatus
        {
            public int? TypeStatus { get; set; }
            public int? ShopStatus { get; set; }
            public int? Status { get; set; }
            public string StatusSKU { get; set; }
        }

        /// <summary>
        /// ID is nullable, so an order number can be held without a known id.
        /// </summary>
        public class ShopOrderNumber
        {
            public long? ID { get; set; }
            public string OrderNumber { get; set; }
        }

        public class OrderAdditionalDetails
        {
            /// <summary>
            /// Non-nullable, so an unset warehouse id reads as 0.
            /// </summary>
            public int WarehouseId { get; set; }
            public int WarehouseWZId { get; set; }
        }

        public class ReportInvoice
        {
            [DisplayName("Id")]
            public int Id { get; set; }

            /// <summary>
            /// These three flags default to false until set.
            /// </summary>
            [DisplayName("Wysyłka e-mail")]
            public bool SendEmail { get; set; }
            [DisplayName("Wysyłanie do sklepu")]
            public bool Send { get; set; }
            [DisplayName("Powodzenie")]
            public bool Result { get; set; }

            [DisplayName("Numer dokumentu")]
            public string Numer { get; set; }

            [DisplayName("Kontrahent")]
            public string Kontrahent { get; set; }

            [DisplayName("Komunikat")]
            public string Komunikat { get; set; }

            // The report window (s_zam_rap) reads this column: what the shop's order had paid.
            [DisplayName("Zapłacono")]
            public decimal? Zaplacono { get; set; }
        }
    }
}
