/*
 * Reply to an ASPShops status change: a success flag and a message.
 */
namespace ixraLio.Eksport.Interface.Status.ASPShops.SetStatus
{
    public class Response
    {
        public bool success { get; set; }
        public string msg { get; set; }
    }
}
