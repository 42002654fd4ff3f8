using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.IdoSell.ProductImageDelete
{
    /// <summary>
    /// The array goes out under "params". A null array is left out, so the request would then carry
    /// no params at all.
    /// </summary>
    public class ProductImageDelete
    {
        /// <summary>
        /// https://doc.idosell.com/api/calls/doc/include/welcome/products.api.editing.products.delete.photo.html
        /// tablica obiektów 
        /// </summary>
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Param[] _params { get; set; }
    }

    /// <summary>
    /// No member has a null-ignore rule, so every field is always written. deleteAll goes out as
    /// false and the ids go out as 0 when unset.
    /// </summary>
    public class Param
    {
        /// <summary>
        /// para przestrzeni i produktu dla której mają być usunięte wszystkie zdjęcia
        /// </summary>
        public bool deleteAll { get; set; }

        public int shopId { get; set; }

        public int productId { get; set; }
    }
}
