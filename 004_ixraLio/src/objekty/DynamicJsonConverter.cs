/*
 * Lets JavaScriptSerializer results be read as dynamic objects. Deserialize wraps a JSON object's
 * dictionary in DynamicJsonObject, which wraps nested objects and arrays again each time a member
 * is read. Writing JSON through the converter is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web.Script.Serialization;

namespace ixraLio.objekty
{
    /// <summary>
    /// JavaScriptSerializer converter that turns a JSON object into a dynamic one: members are read
    /// by name (obj.count) or by key (obj["id"]), arrays are lists of such objects. A member the
    /// JSON doesn't hold throws when read.
    /// </summary>
    public class DynamicJsonConverter : JavaScriptConverter
    {
        public override IEnumerable<Type> SupportedTypes
        {
            // Registering for object is what lets the serializer hand a JSON object read as type
            // object to Deserialize.
            get { return new[] { typeof(object) }; }
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            if (dictionary == null)
                throw new ArgumentNullException("dictionary");
            // Any other target type gives null.
            return type == typeof(object) ? new DynamicJsonObject(dictionary) : null;
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private sealed class DynamicJsonObject : DynamicObject
        {
            private readonly IDictionary<string, object> values;

            public DynamicJsonObject(IDictionary<string, object> values)
            {
                this.values = values;
            }

            /// <summary>
            /// A nested JSON object becomes a DynamicJsonObject, and an array becomes a
            /// List&lt;object&gt; with each item wrapped the same way, so arrays of arrays work
            /// too; strings, numbers, booleans and null pass through unchanged.
            /// </summary>
            private static object Wrap(object value)
            {
                var dictionary = value as IDictionary<string, object>;
                if (dictionary != null)
                    return new DynamicJsonObject(dictionary);
                var list = value as ArrayList;
                if (list != null)
                    return list.Cast<object>().Select(Wrap).ToList();
                return value;
            }

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                object value;
                bool found = values.TryGetValue(binder.Name, out value);
                // Returning false for a missing key makes the runtime binder throw instead of
                // giving null.
                result = found ? Wrap(value) : null;
                return found;
            }

            public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
            {
                object value;
                // Only one non-null index is accepted, and it is matched as text, so obj[5] looks
                // up the key "5".
                bool found = indexes.Length == 1 && indexes[0] != null && values.TryGetValue(indexes[0].ToString(), out value);
                result = found ? Wrap(values[indexes[0].ToString()]) : null;
                return found;
            }

            public override IEnumerable<string> GetDynamicMemberNames()
            {
                return values.Keys;
            }

            public override string ToString()
            {
                // A new serializer without this converter writes the wrapped dictionary back out
                // as JSON text.
                return new JavaScriptSerializer().Serialize(values);
            }
        }
    }
}
