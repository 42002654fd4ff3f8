// Stand-in for Chilkat.JsonObject and Chilkat.JsonArray of the Chilkat .NET library (no registry
// serves it): builds JSON text, handing the work to Newtonsoft.Json's JObject and JArray.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Chilkat
{
    public class JsonObject
    {
        internal readonly JObject Node;

        public JsonObject() : this(new JObject()) { }

        internal JsonObject(JObject node) => Node = node;

        public bool EmitCompact { get; set; } = true;

        public bool AppendString(string name, string value)
        {
            Node.Add(name, value);
            return true;
        }

        public JsonArray AppendArray(string name)
        {
            var array = new JArray();
            Node.Add(name, array);
            return new JsonArray(array);
        }

        public string Emit() => Node.ToString(EmitCompact ? Formatting.None : Formatting.Indented);
    }

    public class JsonArray
    {
        private readonly JArray node;

        internal JsonArray(JArray node) => this.node = node;

        /// <summary>Inserts an empty object at index (-1 or past the end appends).</summary>
        public bool AddObjectAt(int index)
        {
            if (index < 0 || index >= node.Count) node.Add(new JObject());
            else node.Insert(index, new JObject());
            return true;
        }

        public JsonObject ObjectAt(int index)
            => index >= 0 && index < node.Count && node[index] is JObject o ? new JsonObject(o) : null;
    }
}
