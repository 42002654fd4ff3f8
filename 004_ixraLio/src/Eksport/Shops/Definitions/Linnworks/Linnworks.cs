/*
 * Status data classes: a Status holds a state, a reason and a Parameters object, and both
 * Parameters and Properties have no members.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Shops.Definitions.Linnworks
{
    [System.Reflection.Obfuscation]
    public class Status
    {
        public string State { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// Parameters has no members, so it serializes as an empty object.
        /// </summary>
        public Parameters Parameters { get; set; }
    }
    /// <summary>
    /// With no members, Newtonsoft.Json by default skips any incoming properties while reading into
    /// this type.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Parameters
    {
    }

    /// <summary>
    /// Properties is likewise empty.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Properties
    {
    }
}
