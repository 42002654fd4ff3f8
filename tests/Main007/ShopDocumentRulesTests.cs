using System.Collections.Generic;
using System.Linq;
using lormeVan.Set.Faktury;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.model;
using Xunit;

namespace wapro2sklep.tests.Main007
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
            Assert.Equal("Rachunek", TranslateType.GetName(TranslateType.GetTypeDoc(5)));  // unlisted codes
            Assert.Equal("brak", TranslateType.GetName(99));
        }

        [Fact]
        public void PrintTemplatesOfThePaymentElseAll()
        {
            var wzorce = new List<WzorzecWydruku> { new WzorzecWydruku { IdFormyPlatnosci = 2 }, new WzorzecWydruku { IdFormyPlatnosci = 5 } };

            Assert.Equal(new[] { 5 }, sklep_invoice.GetWzorce(wzorce, 5).Select(w => w.IdFormyPlatnosci));
            Assert.Equal(2, sklep_invoice.GetWzorce(wzorce, 7).Count);
            Assert.Equal(2, sklep_invoice.GetWzorce(wzorce, 0).Count);
        }

        [Fact]
        public void ServiceSymbolsAndQueueKeys()
        {
            Assert.True(sklep_invoice.CzyUsluga("GG"));
            Assert.False(sklep_invoice.CzyUsluga("gg1"));

            Assert.Equal("A-17", s_zam.getOrderID(new s_zam.WhatNumber { Webserwis = "AllegroPL_Rest", OrderId = 17, OrderNumber = "A-17" }));
            Assert.Equal("17", s_zam.getOrderID(new s_zam.WhatNumber { Webserwis = "PrestaShop", OrderId = 17, OrderNumber = "A-17" }));
        }
    }
}
