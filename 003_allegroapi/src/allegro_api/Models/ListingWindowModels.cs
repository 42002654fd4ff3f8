namespace allegro_api.Models
{
    // The lists the Allegro listing window (Formatki.a_aukcje_nowe) keeps for its suppliers,
    // categories, price tiers, product prices, grid groups and new category parameters. The window
    // reads no member of them but the product prices', so the other classes carry none.

    public class allegro_supplier
    {
    }

    public class allegro_category
    {
    }

    public class AllegroKategorieViewModel
    {
    }

    public class State2
    {
    }

    /// <summary>
    /// A product's current price in the ERP (its id there, ap_Subiekt, and the gross price at the
    /// shop's price level), read where the window loads.
    /// </summary>
    public class ProductPrices
    {
        public int Subiekt { get; set; }
        public decimal Cena { get; set; }
    }

    public class GroupExpand
    {
    }

    public class NewParameters
    {
    }
}
