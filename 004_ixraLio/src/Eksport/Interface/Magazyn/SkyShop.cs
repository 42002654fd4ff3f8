namespace ixraLio.Eksport.Interface.Magazyn
{
    /// <summary>
    /// Warehouse step of this platform: like its Stany sibling, the quick stock update is not implemented.
    /// </summary>
    class SkyShop : NotImplemented
    {
    }
}
