namespace allegro_api.Models
{
    // The lists the Allegro listing window (Formatki.a_aukcje_nowe) keeps for its suppliers,
    // categories, price tiers, product prices, grid groups and new category parameters. The window
    // holds them and reads no member of them, so the classes carry none.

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

    public class ProductPrices
    {
    }

    public class GroupExpand
    {
    }

    public class NewParameters
    {
    }
}
