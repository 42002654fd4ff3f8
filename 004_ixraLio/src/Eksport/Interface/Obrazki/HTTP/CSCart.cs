using System.Data.SqlClient;
using System.Web;
using System.Net.Http;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Vml;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    /// <summary>
    /// CSCart reuses Domyslny and only supplies the endpoint address for sending an image.
    /// </summary>
    class CSCart : Domyslny
    {
        #region Metody

        /// <summary>
        /// Metoda pozwalająca na wygenerowanie Url z konfiguracji
        /// </summary>
        /// <param name="metoda">Metoda jaka powinna aktywować się w konfiguracji</param>
        /// <returns>Url z parametrami</returns>
        protected override string GenerateUrl(Metody metoda)
        {
            switch (metoda)
            {
                case Metody.WyslijZdjecie:
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}", this.url, "add_image_to_product");

                default:
                    break;
            }
            // Any other method returns an empty address.
            return string.Empty;
        }

        #endregion Metody
    }
}
