/*
 * Holds a single msg string.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline
{
    public class Message
    {
        public string msg { get; set; }
    }
}
