/*
 * Turns downloaded AODACi JSON text into typed objects, one method each for full product data,
 * stock levels and prices, using Newtonsoft.Json with default settings; malformed text throws, and
 * the JSON literal null returns null.
 */
namespace ixraLio.objekty.online.AODACi {
    using Newtonsoft.Json;

    internal class AODACiConnector {
        public DuzyJSON.DuzyJSON PrzetworzDuzyJSON(string file) {
            return JsonConvert.DeserializeObject<DuzyJSON.DuzyJSON>(file);
        }
        public StanyJSON.StanyJSON PrzetworzStanyJSON(string file) {
            return JsonConvert.DeserializeObject<StanyJSON.StanyJSON>(file);
        }
        public CenyJSON.CenyJSON PrzetworzCenyJSON(string file) {
            return JsonConvert.DeserializeObject<CenyJSON.CenyJSON>(file);
        }
    }
}
