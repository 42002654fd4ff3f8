/*
 * Reply listing inventory extra fields. Its element type Extra_Fields sits at namespace level
 * rather than nested, and it adds an int kind.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetInventoryExtraFields : Status
    {
        public Extra_Fields[] extra_fields { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Extra_Fields
    {
        public int extra_field_id { get; set; }
        public string name { get; set; }
        public int kind { get; set; }
        public string editor_type { get; set; }
        public string[] options { get; set; }
    }
}
