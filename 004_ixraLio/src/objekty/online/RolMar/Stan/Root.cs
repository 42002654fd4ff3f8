/*
 * Wrapper holding the result array of RolMar stock entries.
 */
namespace ixraLio.objekty.online.RolMar.Stan {
    public class Root {
        public Result[] result { get; set; }
    }
}
