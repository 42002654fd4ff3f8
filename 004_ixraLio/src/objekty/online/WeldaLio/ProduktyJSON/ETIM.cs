/*
 * Models the classification block of a product record. It holds one header with a version number,
 * group and class codes and their translated descriptions. It also holds a list of features, each
 * with a code, a description, a value and a unit as strings.
 */
namespace ixraLio.objekty.online.WeldaLio.ProduktyJSON
{
    public class ETIM
    {
        public Etimheaderdata ETIMHeaderData { get; set; }
        public Etimfeature[] ETIMFeatures { get; set; }
    }

    public class Etimheaderdata
    {
        public int ETIMversion { get; set; }
        public string ETIMGroup { get; set; }
        public string ETIMGroupTranslatedDesc { get; set; }
        public string ETIMClass { get; set; }
        public string ETIMClassTranslatedDesc { get; set; }
    }

    public class Etimfeature
    {
        /// <summary>
        /// ETIMValue and Value are both strings, so numeric feature values stay as raw text.
        /// </summary>
        public string ETIMFeature { get; set; }
        public string ETIMFeatureTranslatedDesc { get; set; }
        public string ETIMValue { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
    }
}
