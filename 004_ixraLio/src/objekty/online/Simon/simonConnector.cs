/*
 * Reads a saved category-tree JSON file and deserializes it. File and JSON errors reach the
 * caller.
 */
using Newtonsoft.Json;

namespace ixraLio.objekty.online.Simon
{
    class simonConnector
    {
        public objekty.online.Simon.Categories.Rootobject DeserializeCategories(string _fileName)
        {
            string json = System.IO.File.ReadAllText(_fileName);
            objekty.online.Simon.Categories.Rootobject category = JsonConvert.DeserializeObject<objekty.online.Simon.Categories.Rootobject>(json);
            return category;
        }
    }
}
