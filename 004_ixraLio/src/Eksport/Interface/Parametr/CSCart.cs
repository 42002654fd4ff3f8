/*
 * Builds the address used to send parameters for the CSCart target. Only the DodajParametry method
 * gets an address; any other method gets an empty string.
 */
namespace ixraLio.Eksport.Interface.Parametr
{
    class CSCart : Webserwis
    {
        protected override string GenerateUrl(Metody metoda)
        {
            if (metoda == Metody.DodajParametry)
            {
                // Wejscie.Url is inserted as is, so it must end with a slash: a base ending in
                // "/shop/" gives "/shop/index.php?dispatch=calbetro_connector.send_parameters".
                return string.Format("{0}index.php?dispatch=calbetro_connector.{1}", Wejscie.Url, "send_parameters");
            }
            return string.Empty;
        }
    }
}
