/*
 * Defines the plain data types of the invoice form, nested in the partial sklep_invoice form
 * class: invoice lines, delivery addresses, notes with their custom field entries, report rows and
 * document list rows. They hold only auto-properties and defaults, with no logic of their own, so
 * the code that fills them decides every value. Any property left unfilled keeps its language
 * default of zero, false or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using calbetro.Connection;
using bralaVik;
using lormeVan.Set.Faktury;
using lormeVan.Set.Zamowienia;
using ixraLio.Eksport.Interface.Documents;
using Telerik.WinControls;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using Telerik.WinControls.Data;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class sklep_invoice : RadForm
    {
        /// <summary>
        /// One class serves both sides: the lowercase properties describe a shop order line, tied
        /// to its order by ID_ZAMOWIENIA, and the uppercase ones hold ERP columns. Whichever set is
        /// not filled keeps its defaults of zero or null.
        /// </summary>
        public class Item
        {
            public int ID_ZAMOWIENIA { get; set; }
            public string sku { get; set; }
            public string ean { get; set; }
            public string unit { get; set; }
            public string name { get; set; }
            public decimal price_brutto { get; set; }
            public decimal price_netto { get; set; }
            /// <summary>
            /// The only nullable number in Item, so a shop line can carry no tax rate at all,
            /// unlike the integer VAT, which reads as zero when unset.
            /// </summary>
            public Nullable<decimal> tax_rate { get; set; }
            public decimal quantity { get; set; }

            // Columns of the ERP invoice-line query in GetERPInvoices; ID is the ERP document.
            public int ID { get; set; }
            public string NAZWA { get; set; }
            public string KOD { get; set; }
            public string GTU { get; set; }
            public decimal ILOSC { get; set; }
            public decimal NETTO { get; set; }
            public string ean13 { get; set; }
            public int VAT { get; set; }
            public int RABAT { get; set; }
            public string JM { get; set; }
        }

        public class Dostawa
        {
            public int ID_ZAMOWIENIA { get; set; }
            public string KOD_POCZTOWY { get; set; }
            public string MIEJSCOWOSC { get; set; }
            public string ULICA_LOKAL { get; set; }
            public string FIRMA { get; set; }
            public string ODBIORCA { get; set; }
            public string TEL { get; set; }
            public string KOD_PUNKTU { get; set; }
            public string SYM_KRAJU { get; set; }
            // The address kind (2 for delivery) and the ERP document of the address query in
            // GetERPInvoices.
            public int RODZAJ { get; set; }
            public int DDO_Id { get; set; }
        }

        public class Uwagi
        {
            public string Tresc { get; set; }
            public List<UwagiPolaWlasne> PolaWlasne { get; set; }

            /// <summary>
            /// Starts PolaWlasne as an empty list, so notes without custom fields can be read or
            /// appended to without a null check.
            /// </summary>
            public Uwagi()
            {
                PolaWlasne = new List<UwagiPolaWlasne>();
            }
        }

        public class Raport
        {
            public int Id { get; set; }
            /// <summary>
            /// DisplayName sets the label that TypeDescriptor-based binding, such as a grid column
            /// header, shows in place of the property name; properties without it show their own
            /// names.
            /// </summary>
            [DisplayName("Faktura w sklepie")]
            public string Sklep { get; set; }
            [DisplayName("Faktura w WAPRO")]
            public string Faktura { get; set; }
            public string Klient { get; set; }
            [DisplayName("Faktura w sklepie")]
            public bool Error { get; set; }
            [DisplayName("Wysłano do sklepu")]
            public bool SendShop { get; set; }
            public string Komunikat { get; set; }
            public string Shop { get; set; }
            public string ERP { get; set; }
            // What the shop's order of the invoice had paid (its Dok_Zaplacono).
            public decimal? Zaplacono { get; set; }
        }

        public class Viewer
        {
            public int Id { get; set; }
            public bool Import { get; set; }
            public string Numer { get; set; }
            public decimal Kwota { get; set; }
            public string Waluta { get; set; }
            /// <summary>
            /// Defaults to an empty string, so a new row never has a null type, while the other
            /// string properties start as null.
            /// </summary>
            public string TypeDoc { get; set; } = string.Empty;
            public DateTime Data { get; set; }
            public string Payment { get; set; }
            public string Klient { get; set; }
            public string NIP { get; set; }
        }
    }
}
