/*
 * Models order settings nested under ordersSettings: an inventory update trigger name and a flag
 * for creating invoices.
 */
namespace ixraLio.Eksport.Shops.Definitions.Wix.Login
{
    public class Settings
    {
        public Orderssettings ordersSettings { get; set; }
    }

    public class Orderssettings
    {
        public string inventoryUpdateTrigger { get; set; }
        public bool createInvoice { get; set; }
    }
}
