/*
 * One error entry with code, status, texts, Meta parameters, a Source pointer and Trace frames.
 * status is a string, so compare it as text or parse it before any numeric check.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error
{
    public class Error
    {
        public string code { get; set; }
        public string status { get; set; }
        public string detail { get; set; }
        public string title { get; set; }
        public string template { get; set; }
        public Meta meta { get; set; }
        public Source source { get; set; }
        public Trace[] trace { get; set; }
    }

    public class Meta
    {
        public object[] parameters { get; set; }
    }

    public class Source
    {
        public string pointer { get; set; }
    }

    public class Trace
    {
        public string file { get; set; }
        public int line { get; set; }
        public string function { get; set; }
        /// <summary>
        /// class is a C# keyword, hence the underscore prefix.
        /// </summary>
        public string _class { get; set; }
        public string type { get; set; }
        public string[] args { get; set; }
    }
}
