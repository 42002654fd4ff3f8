/*
 * Pairs an Id with an IsOrder flag, starting at 0 and false.
 */
namespace ixraLio.Eksport.Interface.Documents
{
    public class ItIsOrder
    {
        public int Id { get; set; }
        public bool IsOrder { get; set; }

        public ItIsOrder()
        {
            this.IsOrder = false;
            this.Id = 0;
        }
    }
}
