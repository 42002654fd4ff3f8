/*
 * Deserializes JSON array text, not a file path, into a Product list with Json.NET; malformed JSON
 * throws, and a JSON null yields null.
 */
using System.Collections.Generic;
using ixraLio.objekty.online.Coffeedesk;
using Newtonsoft.Json;


namespace ixraLio.objekty.online.Coffeedesk
{
    class CoffeedeskConnector
    {
        public  List<Product> PrzetworzJSONXML(string file)
        {
            var kolekcjaProduktow = JsonConvert.DeserializeObject<List<Product>>(file);

            return kolekcjaProduktow;
        }


    }
}
