/*
 * Two reply shapes: a success carrying a result string, and an error carrying an err string.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Response.RolMar
{
    public class OK
    {
        public string result { get; set; }
    }
    public class Error
    {
        public string err { get; set; }
    }
}
