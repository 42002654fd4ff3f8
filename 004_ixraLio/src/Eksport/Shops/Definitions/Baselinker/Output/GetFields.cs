/*
 * Reply listing extra fields, each with an id, name, editor type and options.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetFields : Status
    {
        public Extra_Fields[] extra_fields { get; set; }

        /// <summary>
        /// A separate type from the namespace-level Extra_Fields, which also has kind.
        /// </summary>
        public class Extra_Fields
        {
            public int extra_field_id { get; set; }
            public string name { get; set; }
            public string editor_type { get; set; }
            public string[] options { get; set; }
        }
    }
}
