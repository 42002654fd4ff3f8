namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// A cached variant option with the variant group it belongs to, as ShoperREST pairs them
    /// when it looks up the shop's option ids.
    /// </summary>
    internal sealed class OptionWithGroup<TOption, TGroup>
    {
        public readonly TOption optionAttr;
        public readonly TGroup groupAttr;

        public OptionWithGroup(TOption optionAttr, TGroup groupAttr)
        {
            this.optionAttr = optionAttr;
            this.groupAttr = groupAttr;
        }
    }

    /// <summary>
    /// A shop product with the stored row of the same shop id, as ShoperREST pairs them when it
    /// checks products stored as having variants.
    /// </summary>
    internal sealed class ShopProductWithStoredRow<TShop, TDb>
    {
        public readonly TShop shop;
        public readonly TDb db;

        public ShopProductWithStoredRow(TShop shop, TDb db)
        {
            this.shop = shop;
            this.db = db;
        }
    }
}
