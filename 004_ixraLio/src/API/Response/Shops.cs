/*
 * One shop entry, an integer id paired with a name.
 */
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Shops
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
