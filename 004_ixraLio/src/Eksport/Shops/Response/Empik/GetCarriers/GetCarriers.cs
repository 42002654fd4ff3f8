/*
 * Lists carriers in one carriers array, each with code, label, standard_code and tracking_url.
 */
namespace ixraLio.Eksport.Shops.Response.Empik.GetCarriers
{
    public class GetCarriers
    {
        public Carrier[] carriers { get; set; }
    }

    public class Carrier
    {
        public string code { get; set; }
        public string label { get; set; }
        public string standard_code { get; set; }
        public string tracking_url { get; set; }
    }


}
