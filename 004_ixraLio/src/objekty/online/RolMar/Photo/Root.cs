/*
 * Wrapper holding the result array of RolMar photo entries.
 */
namespace ixraLio.objekty.online.RolMar.Photo
{
    public class Root
    {
        public Result[] result { get; set; }
    }

}
