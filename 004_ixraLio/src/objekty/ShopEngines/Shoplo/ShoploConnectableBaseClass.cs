using ixraLio.Eksport.Interface;
using ixraLio.objekty.Shoplo;

namespace ixraLio.objekty.ShopEngines.Shoplo
{
    /// <summary>
    /// An engine that talks to the Shoplo API of the shop at <see cref="Webserwis"/> through a
    /// connector made on first use; the connector reads the signing data from
    /// <see cref="Authorization"/> at each request (by default the address alone, no keys).
    /// </summary>
    public abstract class ShoploConnectableBaseClass
    {
        private ShoploConnector shoploConnector;

        protected ShoploConnector ShoploConnector
        {
            get
            {
                if (shoploConnector == null)
                {
                    shoploConnector = new ShoploConnector(() => Authorization);
                }
                return shoploConnector;
            }
        }

        /// <summary>
        /// The application whose settings the engine runs under.
        /// </summary>
        protected abstract string Aplikacja { get; }

        /// <summary>
        /// Address of the shop's API.
        /// </summary>
        protected abstract string Webserwis { get; }

        protected virtual OAuthShoplo Authorization
        {
            get { return new OAuthShoplo(Webserwis, null, null, null, null); }
        }
    }

    /// <summary>
    /// Takes the shop from the input of the run: the API address (Url), the application's key
    /// and secret (Client_id, Client_secret) and the shop's token and token secret (AccessToken,
    /// RefreshToken).
    /// </summary>
    public class ShoploConnectableWithInput : ShoploConnectableBaseClass
    {
        public input Wejscie { get; set; }

        protected override string Aplikacja
        {
            get { return "Action2osCommerce"; }
        }

        protected override string Webserwis
        {
            get { return Wejscie == null ? string.Empty : Wejscie.Url; }
        }

        protected override OAuthShoplo Authorization
        {
            get
            {
                return Wejscie == null
                    ? null
                    : new OAuthShoplo(Wejscie.Url, Wejscie.Client_id, Wejscie.Client_secret, Wejscie.AccessToken, Wejscie.RefreshToken);
            }
        }
    }
}
