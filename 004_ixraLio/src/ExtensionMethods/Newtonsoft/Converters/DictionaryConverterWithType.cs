/*
 * Read-only Json.NET converter that turns a JSON object into a Dictionary<TKey, TValue>,
 * deserializing each property value on its own. Writing throws NotSupportedException and CanWrite
 * is false. CanConvert accepts only types assignable to IDictionary<string, string>.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace ixraLio.ExtensionMethods.Newtonsoft.Converters
{
    public class DictionaryConverterWithType<TKey, TValue> : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jObject = JToken.Load(reader);
            var dictionary = new Dictionary<TKey, TValue>();
            // The outer catch swallows any failure, such as a key that Convert.ChangeType cannot
            // convert. Reading then stops, and the entries added before the failure are returned.
            try
            {
                foreach (var x in jObject.Children())
                {
                    // The child's Path is used as the dictionary key and also to look the value
                    // back up in the loaded token.
                    var key = x.Path;
                    var value = jObject[key];

                    var valueString = value.ToString(Formatting.None);
                    TValue res;
                    // A value that fails to deserialize is still stored: value types get
                    // default(TValue), and other types get a new instance from the parameterless
                    // constructor.
                    try
                    {
                        res = JsonConvert.DeserializeObject<TValue>(valueString);
                        dictionary.Add((TKey)Convert.ChangeType(key, typeof(TKey)), res);
                    }
                    catch
                    {

                       dictionary.Add((TKey)Convert.ChangeType(key, typeof(TKey)), (TValue)((default(TValue) != null) ? default(TValue) : Activator.CreateInstance(typeof(TValue))));
                    }
                   
                }
            }
            catch { }
            return dictionary;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(IDictionary<string, string>).IsAssignableFrom(objectType);
        }

        public override bool CanWrite
        {
            get { return false; }
        }

    }
}
