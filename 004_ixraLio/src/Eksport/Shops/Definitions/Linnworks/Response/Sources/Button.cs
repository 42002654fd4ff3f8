/*
 * Describes a button by its field, group, display and function names, all plain strings.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Button
    {
        public string FieldName { get; set; }

        public string GroupName { get; set; }

        public string DisplayName { get; set; }

        public string FunctionName { get; set; }
    }
}
