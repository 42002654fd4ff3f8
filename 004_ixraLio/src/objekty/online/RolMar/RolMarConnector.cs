/*
 * Deserializes three RolMar JSON files, for catalogue, photos and stock, with Json.NET. Each file
 * is read whole and parsed as an array of Root wrappers. Only the first wrapper's result array is
 * returned as a list, and any later wrappers are ignored.
 */
using ixraLio.objekty.online.RolMar.DuzyJSON;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.RolMar {
    class RolMarConnector {
        public List<Result> getProductList(string _file) {
            return JsonConvert.DeserializeObject<List<Root>>(File.ReadAllText(_file)).FirstOrDefault().result.ToList();
        }
        public List<objekty.online.RolMar.Photo.Result> getProductPhoto(string _file) {
            return JsonConvert.DeserializeObject<List<objekty.online.RolMar.Photo.Root>>(File.ReadAllText(_file)).FirstOrDefault().result.ToList();
        }
        public List<objekty.online.RolMar.Stan.Result> getProductStan(string _file) {
            return JsonConvert.DeserializeObject<List<objekty.online.RolMar.Stan.Root>>(File.ReadAllText(_file)).FirstOrDefault().result.ToList();
        }
    }
}
