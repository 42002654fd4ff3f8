/*
 * Holds one name, value and unit entry from a product's specifications.
 */
namespace ixraLio.objekty.online.RolMar.DuzyJSON
{
    public class Specification
    {
        public string name { get; set; }
        public string value { get; set; }
        public string unit_name { get; set; }
    }

}
