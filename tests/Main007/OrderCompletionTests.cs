using System.Collections.Generic;
using lormeVan.Set.Zamowienia;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// The completeness check of an order against a WAPRO MAG warehouse (WFMAG.Kompletacja), the
    /// rule behind the order import's split into warehouses and the reprocessing of incomplete
    /// orders.
    /// </summary>
    public class OrderCompletionTests
    {
        [Fact]
        public void MissingStockGoesToTheReceiptAndReservationsCountOnlyWhenReserving()
        {
            var pozycje = new List<WFMAG.StanPozycji>
            {
                new WFMAG.StanPozycji { Towar = 11, SKU = "A", Potrzeba = 3, Stan = 5, Zarezerwowano = 4, RezerwacjaZamowienia = 1 },
                new WFMAG.StanPozycji { Towar = 0, SKU = "B", Potrzeba = 2 },
            };

            WFMAG.CompleteOrder reserving = WFMAG.Kompletacja(pozycje, 1, 7, 3);
            Assert.False(reserving.Complete);
            Assert.Equal(new[] { "A", "B" }, reserving.WarehouseReceipt.ConvertAll(r => r.SKU));
            Assert.Equal(1m, reserving.WarehouseReceipt[0].Qty);   // 5 in stock - (4 reserved - 1 own) = 2 of 3
            Assert.Equal(2m, reserving.WarehouseReceipt[1].Qty);   // not found in the warehouse
            Assert.Equal(3, reserving.WarehouseReceipt[0].Warehouse);

            pozycje.RemoveAt(1);
            Assert.True(WFMAG.Kompletacja(pozycje, 0, 7, 3).Complete);
        }
    }
}
