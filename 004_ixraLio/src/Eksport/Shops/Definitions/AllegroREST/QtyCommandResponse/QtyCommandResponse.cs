/*
 * Result of a quantity command: an id and a task count with failed, success and total numbers, the
 * same shape as TaskCount in the bulk modification classes but a separate type.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.QtyCommandResponse
{
    [System.Reflection.Obfuscation]
    public class Qty
    {
        public string id { get; set; }
        public Taskcount taskCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Taskcount
    {
        public int failed { get; set; }
        public int success { get; set; }
        public int total { get; set; }
    }

}
