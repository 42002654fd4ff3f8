/*
 * Small nested classes hold the values that a predicate needs and expose that predicate as an
 * instance method. Filtering over warehouse stock entries or print templates can then use a method
 * bound to the stored warehouse, document or template id list. Warehouse predicates compare an
 * entry's Magazyn with Warehouse, either by Id or directly. Template predicates match either on
 * the country from the document's contractor address or on membership in an id list, and the other
 * classes each carry one message or print input.
 */
using System;
using System.Collections.Generic;
using lormeVan.Set.Faktury;
using InsERT.Moria.ModelDanych;
using Dokument = InsERT.Moria.ModelDanych.Dokument;

namespace InvoicePrinting
{
    partial class InvoicePrinter : IFaktura
    {
        private sealed partial class WarehouseFilter
        {
            /// <summary>
            /// True when the entry's warehouse has the same Id as Warehouse, so another Magazyn
            /// instance with an equal Id still matches.
            /// </summary>
            internal bool MatchesWarehouse(StanMagazynowy a)
            {
                return a.Magazyn.Id == Warehouse.Id;
            }
            internal bool MatchesWarehouseById(StanMagazynowy a)
            {
                return a.Magazyn.Id == Warehouse.Id;
            }
        }
        private sealed class CustomerHolder
        {
            public Message PrintMessage;
        }
        private sealed class ProductHolder
        {
            public Message WarningMessage;
        }
        private sealed class CategoryQuery
        {
            public int CategoryId;
        }
        private sealed class ReceiptContext
        {
            public Invoice Invoice;
            public Magazyn Warehouse;
            /// <summary>
            /// Predicates over a stock entry, kept as delegates next to the warehouse and invoice
            /// they work with.
            /// </summary>
            public Func<StanMagazynowy, bool> WarehouseMatch;
            public Func<StanMagazynowy, bool> WarehouseIdMatch;

            internal bool IsSameWarehouseId(StanMagazynowy a)
            {
                return a.Magazyn.Id == Warehouse.Id;
            }

            /// <summary>
            /// Compares the Magazyn values with == instead of their Id, unlike IsSameWarehouseId
            /// above.
            /// </summary>
            internal bool IsSameWarehouseReference(StanMagazynowy a)
            {
                return a.Magazyn == Warehouse;
            }
        }
        private sealed class AlternateMessageHolder
        {
            public Message InfoMessage;
        }
        private sealed class LineLookup
        {
            public Message LineMessage;
        }
        private sealed class ReceiptPrintContext
        {
            public ReceiptPrintInput ReceiptInput;
        }
        private sealed class PrintTemplateCountryFilter
        {
            public Dokument Document;

            internal bool MatchesDocumentCountry(lormeVan.Set.Faktury.WzorzecWydruku a)
            {
                // With no contractor address or no country on the document, the null-conditional
                // chain yields null, and Kraj is compared with null.
                return a.Kraj == Document.AdresKontrahenta?.Panstwo?.Id;
            }
        }
        private sealed class PrintTemplateIdFilter
        {
            public List<int?> TemplateIds;

            internal bool IsTemplateIncluded(InsERT.Moria.ModelDanych.WzorzecWydruku a)
            {
                // Matches by Id membership: an empty list or a missing id gives false, and
                // repeated ids change nothing.
                return TemplateIds.Contains(a.Id);
            }
        }
        private sealed class InvoicePrintContext
        {
            public IvoicePrintInput PrintInput;
        }
        private sealed class DocumentCountryFilter
        {
            public Dokument InvoiceDocument;

            internal bool MatchesDocumentCountryOnly(lormeVan.Set.Faktury.WzorzecWydruku a)
            {
                // Same country rule as MatchesDocumentCountry, read from InvoiceDocument.
                return a.Kraj == InvoiceDocument.AdresKontrahenta?.Panstwo?.Id;
            }
        }
        private sealed class InvoiceTemplateFilter
        {
            public List<int?> TemplateIdList;

            internal bool IsTemplateListed(InsERT.Moria.ModelDanych.WzorzecWydruku a)
            {
                // Same membership rule as IsTemplateIncluded, checked against TemplateIdList.
                return TemplateIdList.Contains(a.Id);
            }
        }
    }
}
