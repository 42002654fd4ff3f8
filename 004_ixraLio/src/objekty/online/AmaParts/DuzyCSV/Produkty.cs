/*
 * One row of the AmaParts product CSV. Every field, stock and net price included, stays text, so
 * callers parse numbers themselves in whatever format the feed uses.
 */
namespace ixraLio.objekty.online.AmaParts.DuzyCSV
{
    public class Produkty
    {
        public string ZdjeciaProduktu { get; set; }
        public string KodProduktu { get; set; }
        public string OkladkaFoto { get; set; }
        public string NazwaProduktu { get; set; }
        public string OpisProduktu { get; set; }
        public string KategoriaGlowna { get; set; }
        public string Producent { get; set; }
        public string StanMagazynowy { get; set; }
        public string CenaNetto { get; set; }
    }
}
