/*
 * Pairs a field name with Rule1 entries, each giving a rule type and a DependantField.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Rule
    {
        public string FieldName { get; set; }

        public Rule1[] Rules { get; set; }
    }

    public class Rule1
    {
        public string RuleType { get; set; }

        public string DependantField { get; set; }
    }
}
