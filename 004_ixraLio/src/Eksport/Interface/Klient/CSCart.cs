/*
 * Web-service customer handler that only supplies the endpoint address. Sending customers maps to
 * a connector dispatch URL built from Wejscie.Url, and every other method gets an empty URL.
 */
using ixraLio.ERP.wyslij.kontrahenci;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta przez webserwis sklepu.
    /// </summary>
    class CSCart : Webserwis
    {

        #region Protected
        protected override string GenerateUrl(Metody metoda)
        {
            switch (metoda)
            {
                case Metody.DodajKlientow:
                    // Wejscie.Url is joined directly before "index.php" with no separator added.
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}", Wejscie.Url, "send_customers");

                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
