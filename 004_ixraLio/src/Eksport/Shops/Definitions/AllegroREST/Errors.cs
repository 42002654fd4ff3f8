using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST
{
    /// <summary>
    /// Error body of the Allegro REST API: a list of errors, each with its code, the technical
    /// message, the path of the field at fault and a message meant for the user.
    /// </summary>
    public class Errors
    {
        public List<Error> errors { get; set; }
    }

    public class Error
    {
        public string code { get; set; }
        public string details { get; set; }
        public string message { get; set; }
        public string path { get; set; }
        public string userMessage { get; set; }
        public Dictionary<string, string> metadata { get; set; }
    }
}
