/*
 * Describes one row of the MPM24 stock file as six text columns. A CsvHelper class map matches the
 * columns by position, not by header name, so the file's columns must stay in this order: ean,
 * catalogue number, symbol, producer, currency catalogue price, stock.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Schmith.StanyCSV.MPM24
{
    public class Item
    {
        public string ean { get; set; }

        public string catalogue_number { get; set; }

        public string symbol { get; set; }

        public string producer { get; set; }

        public string currency_catalogue_price { get; set; }

        public string stock { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.ean).Index(0);
            Map(m => m.catalogue_number).Index(1);
            Map(m => m.symbol).Index(2);
            Map(m => m.producer).Index(3);
            Map(m => m.currency_catalogue_price).Index(4);
            Map(m => m.stock).Index(5);
        }
    }
}
