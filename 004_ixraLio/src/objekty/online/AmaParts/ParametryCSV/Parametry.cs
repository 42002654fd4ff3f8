/*
 * One AmaParts parameter row: product code, parameter name and value, all text.
 */
namespace ixraLio.objekty.online.AmaParts.ParametryCSV
{
    public class Parametry
    {
        public string KodProduktu { get; set; }
        public string Parametr { get; set; }
        public string Wartosc { get; set; }
    }
}
