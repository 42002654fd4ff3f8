/*
 * Wrapper holding the result array of RolMar catalogue products.
 */
namespace ixraLio.objekty.online.RolMar.DuzyJSON
{
    public class Root
    {
        public Result[] result { get; set; }
    }

}
