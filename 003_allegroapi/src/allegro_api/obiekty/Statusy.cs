namespace allegro_api.obiekty
{
    /// <summary>
    /// The program's codes of Allegro's order fulfillment statuses (the codes the order download
    /// settings list): NEW -10, PROCESSING -11, READY_FOR_SHIPMENT -12, SENT -13, CANCELLED -14,
    /// SUSPENDED -15, READY_FOR_PICKUP -16, PICKED_UP -17, RETURNED -18; 0 for none or another.
    /// </summary>
    public static class Statusy
    {
        public static int GetStatus(string status)
        {
            switch (status)
            {
                case "NEW": return -10;
                case "PROCESSING": return -11;
                case "READY_FOR_SHIPMENT": return -12;
                case "SENT": return -13;
                case "CANCELLED": return -14;
                case "SUSPENDED": return -15;
                case "READY_FOR_PICKUP": return -16;
                case "PICKED_UP": return -17;
                case "RETURNED": return -18;
                default: return 0;
            }
        }
    }
}
