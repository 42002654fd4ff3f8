/*
 * Data classes for a quantity command: one Modification gives a change type and an integer value,
 * and each Offercriteria entry names a type and a list of offers by id.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ChangeQtyCommand
{
    [System.Reflection.Obfuscation]
    public class QtyCommand
    {
        public Modification modification { get; set; }
        public Offercriteria[] offerCriteria { get; set; }


        /// <summary>
        /// The empty constructor leaves modification and offerCriteria null, so a caller must
        /// assign both before the command is used.
        /// </summary>
        public QtyCommand()
        {
            
        }
    }

    [System.Reflection.Obfuscation]
    public class Modification
    {
        public string changeType { get; set; }
        /// <summary>
        /// Whole units only; a fractional quantity cannot be expressed.
        /// </summary>
        public int value { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Offercriteria
    {
        public Offer[] offers { get; set; }
        public string type { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Offer
    {
        public string id { get; set; }
    }


}
