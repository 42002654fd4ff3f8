/*
 * Entity Framework entity for a document kept per shop, plus a lookup of document types. The
 * unique index IX_Document covers shop id, number id and type id in that column order, so one shop
 * cannot hold two documents with the same number id and type. TranslateType keeps a static list of
 * type ids with Polish display names and, for some, an ERP id. GetTypeDoc turns an incoming type
 * code into an id from that list, and GetName turns an id into its name. Every value GetTypeDoc
 * can return is in the list, so GetName(GetTypeDoc(x)) always finds a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace wapro2sklep.model
{
    public class Document
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int doc_Id { get; set; }

        /// <summary>
        /// Position 1 of the composite unique index; the ForeignKey names the sklepy navigation
        /// property.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Index("IX_Document", 1, IsUnique = true)]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("sklepy")]
        public int doc_SklepId { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string doc_Number { get; set; }

        /// <summary>
        /// Position 3 of IX_Document; the same number id may repeat across types.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Index("IX_Document", 3, IsUnique = true)]
        public int doc_TypeId { get; set; }

        public DateTime dok_Date { get; set; }

        /// <summary>
        /// Position 2 of IX_Document, a long unlike the int type and shop ids.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Index("IX_Document", 2, IsUnique = true)]
        public long dok_NumberId { get; set; }

        public int dok_SubiektId { get; set; }

        public long? dok_ShopOrderID { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string dok_ERPNumber { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string doc_Version { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string doc_HostName { get; set; }

        // The ERP event and the source document a drop-shipping or B2B document was made from
        // (s_zam.export).
        public int? doc_EventID { get; set; }

        public int? doc_SourceCompanyId { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string doc_SourceDatabase { get; set; }

        public int? doc_SourceDocumentId { get; set; }

        public int? doc_TemplatePrint { get; set; }

        public virtual sklepy sklepy { get; set; }

        /// <summary>
        /// Sets Version and HostName to empty strings, so new documents never store null in these
        /// columns.
        /// </summary>
        public Document()
        {
            doc_Version = string.Empty;
            doc_HostName = string.Empty;
        }
    }

    public class TranslateType
    {
        /// <summary>
        /// A single static list that both lookups read; entries written without ERPId hold 0 there.
        /// </summary>
        public static List<ModelTypDoc> ModelTyp = new List<ModelTypDoc>() {
            new ModelTypDoc() {Id=1,Name="Faktura VAT",ERPId=1},
            new ModelTypDoc() {Id=2,Name="Rachunek",ERPId=3 },
            new ModelTypDoc() {Id=3,Name="Faktura proforma" },
            new ModelTypDoc() {Id=4,Name="Oferta" },
            new ModelTypDoc() {Id=5,Name="Hurtowa specyfikacja dostawy" },
            new ModelTypDoc() {Id=6,Name="WZ" },
            new ModelTypDoc() {Id=7,Name="WZ obrotu wewnętrznego" },
            new ModelTypDoc() {Id=8,Name="Faktura marży" },
            new ModelTypDoc() {Id=9,Name="Faktura korygująca" },
            new ModelTypDoc() {Id=10,Name="Zamówienie" },
            new ModelTypDoc() {Id=11,Name="Hurtowa specyfikacja dostawy" },
            new ModelTypDoc() {Id=12,Name="Hurtowe WZ" },
            new ModelTypDoc() {Id=13,Name="Prgram pracy pokoi hotelowych" },
            new ModelTypDoc() {Id=14,Name="Rozchód wewnętrzny" },
            new ModelTypDoc() {Id=15,Name="Paragon",ERPId=10 },
            new ModelTypDoc() {Id=16,Name="Paragon przyjęty do realizacji",ERPId=62},
            new ModelTypDoc() {Id=17,Name="Paragon zamknięty"},
            new ModelTypDoc() {Id=1000000,Name="Zamówienie sklepowe" },
            new ModelTypDoc() {Id=1000001,Name="Zamówienie korygujące" },
        };

        public class ModelTypDoc
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public int ERPId { get; set; }
        }

        /// <summary>
        /// Translates a type code into an id from ModelTyp. For example, 3 returns 7 (WZ obrotu
        /// wewnętrznego), 10 returns 15 (Paragon), and 1000000 and 1000001 pass through unchanged.
        /// </summary>
        public static int GetTypeDoc(int type)
        {
            switch (type)
            {
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 7;
                case 4:
                    return 8;
                case 7:
                    return 9;
                case 10:
                    return 15;
                case 1000000:
                    return 1000000;
                case 1000001:
                    return 1000001;
                // Any unlisted code, such as 5 or 9, gets 2, the same result as an explicit 2.
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Scans ModelTyp for the first entry whose Id matches. If none matches, it returns "brak";
        /// for example, GetName(18) gives "brak".
        /// </summary>
        public static string GetName(int typeDoc)
        {
            ModelTypDoc data = ModelTyp.Where(p => p.Id == typeDoc).FirstOrDefault();
            if (data != null)
            {
                return data.Name;
            }
            return "brak";
        }
    }
}
