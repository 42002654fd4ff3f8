/*
 * Turns Maxim feed data into lists: product XML comes from a file via XmlSerializer, while product
 * and stock JSON come from text via Json.NET. RawJsonStringConverter lets a string property hold
 * any JSON value as compact text.
 */
using ixraLio.objekty.online.Maxim.DuzyXML;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Maxim
{
    class MaximConnector
    {
        public List<productsProduct> PrzetworzProduktyDuzyXML(string _file)
        {
            // Stworzenie XMLSerializer
            XmlSerializer serializer = new XmlSerializer(typeof(products));

            using (FileStream reader = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Próba konwersji pliku XML
                products przetworzony = (products)serializer.Deserialize(reader);

                // Zwracanie listy produktów z przetworzonego pliku
                return przetworzony.product.ToList();
                

            }
        }

        public List<ProductsJSON.Child> PrzetworzProduktyJSONXML(string file)
        {

            // The argument is parsed as JSON text, not opened as a path; the top level must be an
            // object whose every property value is a product.
            var jsonResult = JsonConvert.DeserializeObject<Dictionary<string, ProductsJSON.Child>>(file);

            if (jsonResult is null) return new List<ProductsJSON.Child>();
            // Each dictionary value is taken and the product keys are dropped.
            var simpleList = jsonResult.SelectMany(x => new List<ProductsJSON.Child> { x.Value }).ToList();
            return simpleList;


        }

        public List<StocksJSON.Class1> PrzetworzStanyJSON(string file)
        {
            // Expects a top-level JSON array; a null document comes back as null here, not as an
            // empty list.
            List<StocksJSON.Class1> sj = JsonConvert.DeserializeObject<List<StocksJSON.Class1>>(file);
            return sj;
        }



    }

    public class RawJsonStringConverter : JsonConverter<string>
    {
        public override bool CanRead => true;

        public override bool CanWrite => true;

        public override string ReadJson(JsonReader reader, Type objectType, string existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            if (reader.TokenType == JsonToken.String) return (string)reader.Value;

            // Objects, arrays, numbers and booleans are read whole and returned as compact text,
            // e.g. { "a" : 1 } becomes {"a":1}.
            return JToken.ReadFrom(reader)?.ToString(Formatting.None);
        }

        public override void WriteJson(JsonWriter writer, string value, JsonSerializer serializer)
        {
            if (string.IsNullOrEmpty(value))
            {
                writer.WriteNull();
                return;
            }

            string trimmed = value.TrimStart();
            // Text opening with { or [ is written as real JSON; if parsing fails, control falls
            // through and it is written as a plain string.
            if (trimmed.StartsWith("{") || trimmed.StartsWith("["))
            {
                try
                {
                    JToken.Parse(value).WriteTo(writer);
                    return;
                }
                catch
                {
                }
            }

            writer.WriteValue(value);
        }
    }
}
