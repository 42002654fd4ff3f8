/*
 * Row shape for the product CSV: every column, prices and stock included, is a string, so reading
 * does no number parsing.
 */
using CsvHelper.Configuration;
using CsvHelper;

namespace ixraLio.objekty.online.WmMotor.DuzyCSV
{
    public class Item
    {
        public string Lp { get; set; }
        public string Symbol { get; set; }
        
        public string Nazwa { get; set; }
        public string Jednostka { get; set; }
        public string Stan { get; set; }
        public string CenaNetto { get; set; }
        public string CenaNettoDetaliczna { get; set; }
        
    }
}
