/*
 * Deserializes supplier JSON with Newtonsoft.Json into lists of categories, products and
 * manufacturer attribute options.
 */
using ixraLio.objekty.online.Garderel.GraphQL.Output.Kategorie;
using ixraLio.objekty.online.Garderel.GraphQL.Output.Produkty;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using static ixraLio.Helpers.ConversionHelper;


namespace ixraLio.objekty.online.Garderel {
    class GarderelConnector
    {
        public List<ixraLio.objekty.online.Garderel.Kategorie.Datum> PrzetworzJSONXML(string file)
        {
            // Here the argument is the JSON text itself rather than a path, and the list comes
            // from the root object's data member.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ixraLio.objekty.online.Garderel.Kategorie.Rootobject>(file).data.ToList();
        }

        public List<Item> PrzetworzJsonDuzyXml(string file)
        {
            // The whole file is read into memory and must hold a top-level JSON array of items.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<Item>>(File.ReadAllText(file));
        }
        
        public List<ixraLio.objekty.online.Garderel.GraphQL.Output.Producenci.Attribute_Options> PrzetworzProducenciJSON(string file)
        {            
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<ixraLio.objekty.online.Garderel.GraphQL.Output.Producenci.Attribute_Options>>(File.ReadAllText(file));                     
        }
        
        public List<Categorylist> PrzetworzKategorieJSON(string file)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<Categorylist>>(File.ReadAllText(file));
        }
    }
}
