using System.Configuration;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// Per-ERP settings of the settings screen's web API apps, read from the program's appSettings under
    /// "ERPUserXName.&lt;ERP&gt;" and "ERPModelID.&lt;ERP&gt;": the ERP's name that a web API service
    /// carries after the app's, and the software id of the ERP's module.
    /// </summary>
    public static class Settings
    {
        /// <summary>Null when the ERP has no name set.</summary>
        public static string GetERPUserXName(string erpType)
        {
            return ConfigurationManager.AppSettings["ERPUserXName." + erpType];
        }

        /// <summary>0 when the ERP has no module id set.</summary>
        public static int GetERPModelID(string erpType)
        {
            return int.TryParse(ConfigurationManager.AppSettings["ERPModelID." + erpType], out int id) ? id : 0;
        }
    }
}
