namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Categories
{
    public class Category
    {
    }
}
