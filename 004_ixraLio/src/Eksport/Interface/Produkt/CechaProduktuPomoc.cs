namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Helper object for a product's features (cechy), made by the AtomStore product reader when
    /// a product has variants. The reader holds no members of it yet.
    /// </summary>
    public class CechaProduktuPomoc
    {
    }
}
