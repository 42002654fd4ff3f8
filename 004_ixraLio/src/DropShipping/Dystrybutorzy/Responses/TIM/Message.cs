/*
 * Holds a reply message as an integer type code and its text.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Responses.TIM
{
    [System.Reflection.Obfuscation]
    public class Message
    {
        public int type { get; set; }
        public string message { get; set; }
    }
}
