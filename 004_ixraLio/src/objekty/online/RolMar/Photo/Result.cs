/*
 * Holds the main, index and url fields of one RolMar photo entry.
 */
namespace ixraLio.objekty.online.RolMar.Photo
{
    public class Result
    {
        public string main { get; set; }
        public string index { get; set; }
        public string url { get; set; }
    }
}
