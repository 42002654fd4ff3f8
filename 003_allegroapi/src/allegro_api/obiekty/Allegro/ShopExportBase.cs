namespace allegro_api.obiekty.Allegro
{
    /// <summary>
    /// The base of the marketplace dictionary imports (AllegroSync.AllegroSyncService).
    /// </summary>
    public abstract class ShopExportBase
    {
    }
}
