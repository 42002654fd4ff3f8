/*
 * Builds the connector endpoint for each export method by appending a dispatch query that names
 * the connector action to the shop base URL. Any other method yields an empty string.
 */
using ixraLio.ERP;
using System;
namespace ixraLio.Eksport.Interface.Produkt
{
    internal class CSCart : Webserwis
    {
        protected override string GenerateUrl(Metody metoda, bool modrewrite = true)
        {
            switch (metoda)
            {
                case Metody.Szybka:
                    // Wejscie.Url is concatenated as is. A base ending in '/' gives
                    // '.../index.php?dispatch=emo_connector.update_fast'.
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}", Wejscie.Url, "update_fast");
                case Metody.Dokladna:
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}", Wejscie.Url, "add_update");
                case Metody.DokladnaAtrybuty:
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}", Wejscie.Url, "add_update_attributes");
                case Metody.WyczyscCache:
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}", Wejscie.Url, "clean_cache");
                default:
                    return String.Empty;
            }
        }
    }
}
