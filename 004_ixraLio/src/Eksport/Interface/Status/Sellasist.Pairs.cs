using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// The key on which Sellasist joins a cart line of the shop with an ERP line: symbol and
    /// product id, equal when both parts are equal.
    /// </summary>
    internal sealed class CartLineKey<TSymbol, TProduct>
    {
        public readonly TSymbol symbol;
        public readonly TProduct product;

        public CartLineKey(TSymbol symbol, TProduct product)
        {
            this.symbol = symbol;
            this.product = product;
        }

        public override bool Equals(object obj)
        {
            CartLineKey<TSymbol, TProduct> other = obj as CartLineKey<TSymbol, TProduct>;
            return other != null
                && EqualityComparer<TSymbol>.Default.Equals(symbol, other.symbol)
                && EqualityComparer<TProduct>.Default.Equals(product, other.product);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<TSymbol>.Default.GetHashCode(symbol) * 31
                + EqualityComparer<TProduct>.Default.GetHashCode(product);
        }
    }

    /// <summary>
    /// A cart line of the shop (shop) joined with its ERP line (erp), as Sellasist compares them.
    /// </summary>
    internal sealed class CartLineWithErpLine<TShop, TErp>
    {
        public readonly TShop shop;
        public readonly TErp erp;

        public CartLineWithErpLine(TShop shop, TErp erp)
        {
            this.shop = shop;
            this.erp = erp;
        }
    }
}
