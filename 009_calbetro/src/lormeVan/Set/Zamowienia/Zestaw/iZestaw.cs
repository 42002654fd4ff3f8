using System.Collections.Generic;

namespace lormeVan.Set.Zamowienia.Zestaw
{
    /// <summary>
    /// The components of a kit (set) product with their quantities, prices and VAT, read on the
    /// caller's connection (Conn, Trans) from a price list (Cennik), as Fabryka.GetZestaw hands it
    /// out. BreakTheKitByPrice spreads the kit's price over its components.
    /// </summary>
    public interface iZestaw
    {
        object Conn { get; set; }

        object Trans { get; set; }

        object UrlAPI { get; set; }

        object Cennik { get; set; }

        object CennikText { get; set; }

        decimal Netto { get; set; }

        decimal Brutto { get; set; }

        string PoleLokalizacja { get; set; }

        bool BreakTheKitByPrice { get; set; }

        /// <summary>
        /// The kit as the order line defines it, when it does.
        /// </summary>
        bralaVik.web.Zestaw WithXML { get; set; }

        string ErrMsg { get; set; }

        List<bralaVik.web.ZestawProdukt> GetComponent(string poCzymSzukacProduktu, int zestaw, decimal? cenaKompletu = null);
    }
}
