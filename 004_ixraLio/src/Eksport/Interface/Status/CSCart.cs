/*
 * Builds connector URLs for the Webserwis base class by appending index.php and a dispatch action
 * to Wejscie.Url. Status lookups use get_orders_statuses, order download and status change share
 * get_orders, and any other method yields an empty string.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Status
{
    class CSCart : Webserwis
    {
        protected override string GenerateUrl(Metody metoda)
        {
            switch (metoda)
            {
                case Metody.PobierzStatusyZamowien:
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}",
                        Wejscie.Url, "get_orders_statuses");
                case Metody.PobierzZamowienia:
                case Metody.ZamowienieZmienStatus:
                    return string.Format("{0}index.php?dispatch=emo_connector.{1}",
                        Wejscie.Url, "get_orders");
            }
            return string.Empty;
        }
    }
}
