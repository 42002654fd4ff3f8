/*
 * Describes payment entries, each with an id, titles, integration and status text, a float
 * commission, an int vat and order, and an array of per-language Translation texts.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist
{
    public class Payments
    {

        public class Payment
        {

            public int id { get; set; }

            public string title { get; set; }

            public string integration { get; set; }

            public string status { get; set; }

            public string title_internal { get; set; }

            public float commission { get; set; }

            public int vat { get; set; }

            public int order { get; set; }

            /// <summary>
            /// Each Translation is keyed by language_id; finding one language means scanning the
            /// array, which may be null.
            /// </summary>
            public Translation[] translations { get; set; }
        }

        public class Translation
        {

            public int language_id { get; set; }

            public string title { get; set; }

            public string text { get; set; }

            public string text_email { get; set; }

            public string title_internal { get; set; }
        }

    }
}
