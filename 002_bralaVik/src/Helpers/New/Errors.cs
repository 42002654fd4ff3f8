using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace bralaVik.Helpers.New
{
    /// <summary>
    /// The kinds of log entries (static), and a shop's reply that lists errors, as a JSON:API
    /// body { "errors": [ { "detail": ... } ] } reads into it.
    /// </summary>
    public class Errors
    {
        public List<Error> errors { get; set; }

        public class Error
        {
            public string detail { get; set; }
        }

        /// <summary>
        /// The kinds of log entries for a list: Key is the name shown, Value the number stored in
        /// EventLog.ev_Type. One pair per number, named by its first name in EventType.
        /// </summary>
        public static List<KeyValuePair<string, int>> Types
        {
            get
            {
                return Names.Select(n => new KeyValuePair<string, int>(n.Value, n.Key)).ToList();
            }
        }

        private static readonly Dictionary<int, string> Names = typeof(EventType)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .GroupBy(f => (int)f.GetValue(null))
            .ToDictionary(g => g.Key, g => g.First().Name);

        /// <summary>
        /// The main name of a kind: the first one EventType gives its number (Error, not Blad).
        /// </summary>
        public static string Name(EventType type)
        {
            string name;
            return Names.TryGetValue((int)type, out name) ? name : ((int)type).ToString();
        }
    }
}
