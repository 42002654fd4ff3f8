namespace allegro_api.obiekty
{
    /// <summary>
    /// The base of the marketplace order downloads (AllegroOrderSync.AllegroOrderImporter).
    /// </summary>
    public abstract class ShopSyncBase
    {
    }
}
