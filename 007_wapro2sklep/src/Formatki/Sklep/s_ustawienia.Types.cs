/*
 * Nested types of the s_ustawienia form, declared here with only auto-properties: seller contact
 * fields, a filter entry with an on/off flag, ERP status kinds and statuses, and an invoice sample
 * result.
 */
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        public partial class Seller
        {
            public string uz_Nazwisko { get; set; }
            public string uz_Imie { get; set; }
            public string uz_Email { get; set; }
            public string uz_Telefon { get; set; }
        }
        public class Filtr
        {
            public int Id { get; set; }
            public string Nazwa { get; set; }
            public bool Enable { get; set; }
            public int TypeFiltr { get; set; }
        }
        public class ERPTypStatus
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }
        public class ERPStatus
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
        }

        public partial class SamplesInvoice
        {
            /// <summary>
            /// Both strings start empty rather than null, so a new instance can be read or
            /// concatenated without null checks unless null is assigned explicitly.
            /// </summary>
            public string Numer { get; set; } = string.Empty;
            public string ErrMsg { get; set; } = string.Empty;
        }
    }
}
