/*
 * Groups dispatch settings into a tree of plain property holders: Dispatchsettings carries a flag
 * and three child objects, and Freeshippingsettings holds an Availablepaymentforms object in turn.
 * No type has logic or a constructor, so a fresh instance has every bool false and every object or
 * array null until assigned. Readers must null-check each level before walking down.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Dispatchsettings
    {
        public bool enabled { get; set; }
        public Shippingsettings shippingSettings { get; set; }
        public Freeshippingsettings freeShippingSettings { get; set; }
        public Returnproductsettings returnProductSettings { get; set; }
    }

    public class Shippingsettings
    {
        public bool codDisabled { get; set; }
        public bool dvpOnly { get; set; }
        public bool insuranceOnly { get; set; }
        public bool atypicalSize { get; set; }
        public bool excludeSmileService { get; set; }
        /// <summary>
        /// These are integer identifiers; a null array and an empty one are distinct states that a
        /// consumer may need to treat alike.
        /// </summary>
        public int[] disallowedCouriers { get; set; }
    }

    public class Freeshippingsettings
    {
        public string mode { get; set; }
        public Availablepaymentforms availablePaymentForms { get; set; }
        public int[] availableCouriers { get; set; }
        public int[] availableCouriersForSingleProduct { get; set; }
        public int[] availableRegions { get; set; }
    }

    public class Availablepaymentforms
    {
        public bool prepaid { get; set; }
        public bool cashOnDelivery { get; set; }
        public bool tradeCredit { get; set; }
    }

    public class Returnproductsettings
    {
        public Returnoptions returnOptions { get; set; }
        public bool byOwnService { get; set; }
        public bool byMelleRaSzybkieZwrotyByIAI { get; set; }
    }

    public class Returnoptions
    {
        public bool enabled { get; set; }
        public bool firm { get; set; }
        public bool hurt { get; set; }
        public bool detalist { get; set; }
    }
}
