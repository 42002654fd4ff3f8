using System.Linq;
using bralaVik.web.ProduktyPomoc;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.model.Wapro;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty
    {
        /// <summary>The program's database, the one ConnEmo is open on.</summary>
        private string emo_db => ConnEmo.Database;

        /// <summary>
        /// Finds the article of the warehouse's articles read into lTowarGlowny by the field named
        /// in poCzym, as erp_api.wapro.sys.znajdzTowar does in the database: POLE1, POLE2 and
        /// INDEKS_HANDLOWY fall back to INDEKS_KATALOGOWY. Returns its id, or 0 when none matches.
        /// </summary>
        private int znajdzTowar(string poCzym, string symbol)
        {
            ARTYKUL towar = null;
            switch ((poCzym ?? string.Empty).ToUpper())
            {
                case "INDEKS_PRODUCENTA":
                    towar = lTowarGlowny.FirstOrDefault(a => a.INDEKS_PRODUCENTA == symbol);
                    break;
                case "INDEKS_HANDLOWY":
                    towar = lTowarGlowny.FirstOrDefault(a => a.INDEKS_HANDLOWY == symbol);
                    break;
                case "POLE1":
                    towar = lTowarGlowny.FirstOrDefault(a => a.POLE1 == symbol);
                    break;
                case "POLE2":
                    towar = lTowarGlowny.FirstOrDefault(a => a.POLE2 == symbol);
                    break;
            }
            if (towar == null)
            {
                towar = lTowarGlowny.FirstOrDefault(a => a.INDEKS_KATALOGOWY == symbol);
            }
            return towar == null ? 0 : (int)towar.ID_ARTYKULU;
        }

        // The product whose description is edited (UruchomHTMLEditorMenuItem_Click).
        public sealed class EditedProductScope
        {
            public int _id;

            internal bool IsEditedProduct(Produkty p) { return p.Id == _id; }
            internal bool IsProductToUpdate(Produkty p) { return p.Id == _id; }
        }

        // The description editor; its text goes back into the products.
        public sealed class DescriptionEditorScope
        {
            public w_opis fPar;

            internal void CopyEditedDescription(Produkty p) { p.Opis = fPar.opis; }
        }
    }
}
