using lormeVan.Get.Ustawienia;

namespace lormeVan.Get
{
    /// <summary>
    /// Picks the reading side of an ERP by its id (1 Subiekt GT, 2 nexo, 3 WAPRO MAG).
    /// </summary>
    public static partial class Fabryka
    {
        /// <summary>
        /// The settings dictionaries of the ERP. Only WAPRO MAG (3) has them; the caller sets
        /// IdUstawienia, IdFirmy and an open Conn before loading.
        /// </summary>
        public static IUstawienia GetUstawienia(int idProgramu, string connStr, string connStrEmo)
        {
            switch (idProgramu)
            {
                case 3:
                    return new Settings.DataAccess.SettingsRepository();
                default:
                    return null;
            }
        }
    }
}
