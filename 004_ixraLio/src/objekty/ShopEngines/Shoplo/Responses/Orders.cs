/*
 * Holds a deserialized orders response. The orders array is exposed as it stands: null when the
 * key is absent or unset, and empty for an empty JSON array.
 */
using System.Net.Http;
using Newtonsoft.Json;
using bralaVik;
using Newtonsoft.Json.Converters;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Orders
    {
        private Order[] _orders;

        public Order[] orders
        {
            get
            {
                return this._orders;
            }
            set
            {
                this._orders = value;
            }
        }
    }
}
