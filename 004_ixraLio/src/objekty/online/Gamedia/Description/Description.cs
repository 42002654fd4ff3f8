/*
 * Plain classes that Newtonsoft.Json fills from the product description JSON returned by the
 * Gamedia API, as used by online.GetDescription. Rootobject is the top level and holds arrays of
 * the smaller types. Most of these types carry a territory string, so one product can list several
 * regional variants.
 */
namespace ixraLio.objekty.online.Gamedia.Description
{

    /// <summary>
    /// Properties are matched to JSON keys by name. A key missing from the response leaves its
    /// property null, including the arrays.
    /// </summary>
    public class Rootobject
    {
        public string category { get; set; }
        public string developerHomepage { get; set; }
        public string developerName { get; set; }
        public string[] eans { get; set; }
        public string[] editions { get; set; }
        public string[] extensionPacks { get; set; }
        public Factsheet[] factSheets { get; set; }
        public string[] inTheGameLanguages { get; set; }
        public string keywords { get; set; }
        public Localizedtitle[] localizedTitles { get; set; }
        public string minimumRequirements { get; set; }
        public string officialTitle { get; set; }
        public string pegirating { get; set; }
        public Photo[] photos { get; set; }
        public string platform { get; set; }
        public string productId { get; set; }
        public string recommendedRequirements { get; set; }
        public Release[] releases { get; set; }
        public Video[] videos { get; set; }
    }

    public class Factsheet
    {
        public string description { get; set; }
        public string territory { get; set; }
    }

    public class Localizedtitle
    {
        public string territory { get; set; }
        public string title { get; set; }
    }

    public class Photo
    {
        public string territory { get; set; }
        public string type { get; set; }
        public string url { get; set; }
    }

    public class Release
    {
        /// <summary>
        /// Dates and statuses are kept as the raw strings from the JSON, with no parsing.
        /// </summary>
        public string releaseDate { get; set; }
        public string releaseStatus { get; set; }
        public string territory { get; set; }
    }

    public class Video
    {
        public bool ageWarning { get; set; }
        public string previewFrameURL { get; set; }
        public string title { get; set; }
        public string url { get; set; }
    }

}
