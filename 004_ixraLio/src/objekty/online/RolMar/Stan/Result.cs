/*
 * Holds one RolMar stock entry: index, stock and unit, all as strings.
 */
namespace ixraLio.objekty.online.RolMar.Stan {
    public class Result
    {
        public string index { get; set; }
        public string stock { get; set; }
        public string unit { get; set; }
    }

}
