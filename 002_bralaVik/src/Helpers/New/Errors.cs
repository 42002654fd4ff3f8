using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace bralaVik.Helpers.New
{
    public static class Errors
    {
        /// <summary>
        /// The kinds of log entries for a list: Key is the name shown, Value the number stored in
        /// EventLog.ev_Type. One pair per number, named by its first name in EventType.
        /// </summary>
        public static List<KeyValuePair<string, int>> Types
        {
            get
            {
                return typeof(EventType).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Select(f => new KeyValuePair<string, int>(f.Name, (int)f.GetValue(null)))
                    .GroupBy(p => p.Value)
                    .Select(g => g.First())
                    .ToList();
            }
        }
    }
}
