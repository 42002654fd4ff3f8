using System.Collections.Generic;
using System.Linq;
using ixraLio.AutomaticAction;
using ixraLio.formatki.DaneDystrybutorow;
using lormeVan.Set.Faktury;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.model;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The rules the shop invoices screen (sklep_invoice) and the orders screen (s_zam) apply to
    /// each document: its type from the shop's document map, the print templates of its payment,
    /// service lines, and the order key the queue is confirmed under.
    /// </summary>
    public class ShopDocumentRulesTests
    {
        [Fact]
        public void MappedDocumentTypesAndTheirNames()
        {
            Assert.Equal((int)Z2S.TypeDoc.Korekta, TranslateType.GetTypeDoc(7));
            Assert.Equal("Faktura korygująca", TranslateType.GetName(TranslateType.GetTypeDoc(7)));
            Assert.Equal((int)Z2S.TypeDoc.ParagonFiskalny, TranslateType.GetTypeDoc(10));
            // Code 5 has no type of its own here, yet its type still resolves to a name.
            Assert.Equal("Rachunek", TranslateType.GetName(TranslateType.GetTypeDoc(5)));  // unlisted codes
            // A value that is not a document type falls back to "brak".
            Assert.Equal("brak", TranslateType.GetName(99));
        }

        [Fact]
        public void PrintTemplatesOfThePaymentElseAll()
        {
            var wzorce = new List<WzorzecWydruku> { new WzorzecWydruku { IdFormyPlatnosci = 2 }, new WzorzecWydruku { IdFormyPlatnosci = 5 } };

            // Only templates whose payment id equals the given one are kept: 5 picks the single
            // template with IdFormyPlatnosci 5.
            Assert.Equal(new[] { 5 }, sklep_invoice.GetWzorce(wzorce, 5).Select(w => w.IdFormyPlatnosci));
            // When no template matches, as with 7 here, or the id is 0, the whole list of two
            // comes back.
            Assert.Equal(2, sklep_invoice.GetWzorce(wzorce, 7).Count);
            Assert.Equal(2, sklep_invoice.GetWzorce(wzorce, 0).Count);
        }

        [Fact]
        public void ServiceSymbolsAndQueueKeys()
        {
            // "GG" counts as a service symbol, but "gg1" does not.
            Assert.True(sklep_invoice.CzyUsluga("GG"));
            Assert.False(sklep_invoice.CzyUsluga("gg1"));

            // For AllegroPL_Rest the key is OrderNumber; for PrestaShop it is OrderId written as
            // text.
            Assert.Equal("A-17", s_zam.getOrderID(new s_zam.WhatNumber { Webserwis = "AllegroPL_Rest", OrderId = 17, OrderNumber = "A-17" }));
            Assert.Equal("17", s_zam.getOrderID(new s_zam.WhatNumber { Webserwis = "PrestaShop", OrderId = 17, OrderNumber = "A-17" }));
        }

        // A line rule of the automatic actions (Automat): lines whose name matches, handled by procedure.
        private static Automat.ToDo LineRule(string recognize, string name, string procedure)
        {
            // The data and procedure controls name the filter control's Id 5 through Related,
            // which ties the name and the procedure to that filter.
            return new Automat.ToDo
            {
                Action = 1,
                EventControl = new List<Control>(),
                ActionControl = new List<Control>
                {
                    new Control { Id = 5, Type = TypeControl.Filtr, PropValue = recognize },
                    new Control { Id = 3, Type = TypeControl.Data, Related = 5, PropValue = name },
                    new Control { Id = 6, Type = TypeControl.Procedure, Related = 5, PropValue = procedure }
                }
            };
        }

        [Fact]
        public void OrderRules_KeepEveryOrderWhenARuleFailsOnOne()
        {
            // Order 1 has a line with a null name, which the name filter must cope with; order 2
            // carries a line starting with "Gratis".
            var bezNazwy = new bralaVik.web.dok { Id = 1, Suma = 50m };
            bezNazwy.Linie.Add(new bralaVik.web.dok_line { Nazwa = null, Ilosc = 1, CenaBrutto = 50m });
            var zGratisem = new bralaVik.web.dok { Id = 2, Suma = 80m };
            zGratisem.Linie.Add(new bralaVik.web.dok_line { Nazwa = "Kubek", Ilosc = 1, CenaBrutto = 80m });
            zGratisem.Linie.Add(new bralaVik.web.dok_line { Nazwa = "Gratis brelok", Ilosc = 1 });

            var wynik = Automat.ShopOrderProcess(new List<Automat.ToDo> { LineRule("StartWith", "Gratis", "Remove") },
                new List<bralaVik.web.dok> { bezNazwy, zGratisem }, null, false);

            // Both orders come back in their input order, even though the rule cannot match the
            // nameless line.
            Assert.Equal(new long[] { 1, 2 }, wynik.Select(o => o.Id));
            // Only the line starting with "Gratis" is removed; "Kubek" stays.
            Assert.Equal(new[] { "Kubek" }, zGratisem.Linie.Select(l => l.Nazwa));
        }

        [Fact]
        public void OrderRules_RemovingANegativeLineRaisesTheGrossTotalByItsGrossValue()
        {
            var zamowienie = new bralaVik.web.dok { Id = 7, Suma = 100m };
            zamowienie.Linie.Add(new bralaVik.web.dok_line { Nazwa = "Bon", Ilosc = 1, CenaBrutto = -12.30m, CenaNetto = -10.00m });

            Automat.ShopOrderProcess(new List<Automat.ToDo> { LineRule("Equal", "Bon", "Remove") },
                new List<bralaVik.web.dok> { zamowienie }, null, false);

            // Worked example: 100 minus the removed gross -12.30 gives 112.30. The net -10.00
            // plays no part.
            Assert.Equal(112.30m, zamowienie.Suma);
            Assert.Empty(zamowienie.Linie);
        }

        [Fact]
        public void InvoiceRules_BlockOnlyTheListedSymbols()
        {
            // The blocked symbols come from one data control as a comma-separated list with
            // spaces, "A1, B2".
            var blokuj = new Automat.ToDo
            {
                Action = 3,
                EventControl = new List<Control>(),
                ActionControl = new List<Control> { new Control { Id = 7, Type = TypeControl.Data, PropValue = "A1, B2" } }
            };
            var zA = new ixraLio.Eksport.Interface.Documents.Invoice { number = "FV 1", items = new[] { new ixraLio.Eksport.Interface.Documents.Item { sku = "A" } } };
            var zB2 = new ixraLio.Eksport.Interface.Documents.Invoice { number = "FV 2", items = new[] { new ixraLio.Eksport.Interface.Documents.Item { sku = "B2" } } };

            var wynik = Automat.ShopInvoicesProcess(new List<Automat.ToDo> { blokuj },
                new List<ixraLio.Eksport.Interface.Documents.Invoice> { zA, zB2 }, null, false);

            // FV 2 (sku B2) is dropped. FV 1 (sku A) stays even though "A1" begins with "A", so
            // symbols match whole.
            Assert.Equal(new[] { "FV 1" }, wynik.Select(f => f.number));
        }
    }
}
