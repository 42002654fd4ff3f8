/*
 * Shapes the customAttributeMetadata reply: data holds attribute items, each with label/value
 * options. GetProducenci saves only the first item's options.
 */
namespace ixraLio.objekty.online.Garderel.GraphQL.Output.Producenci
{
    public class Producenci
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Customattributemetadata customAttributeMetadata { get; set; }
    }

    public class Customattributemetadata
    {
        public Item[] items { get; set; }
    }

    public class Item
    {
        public Attribute_Options[] attribute_options { get; set; }
    }

    public class Attribute_Options
    {
        public string label { get; set; }
        public string value { get; set; }
    }
}
