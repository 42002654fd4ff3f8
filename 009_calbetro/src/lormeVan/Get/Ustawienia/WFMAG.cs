using System.Collections.Generic;

namespace lormeVan.Get.Ustawienia
{
    /// <summary>
    /// Fixed dictionaries of WAPRO MAG that the settings screens offer without a query.
    /// </summary>
    public static class WFMAG
    {
        /// <summary>
        /// A payment document of WAPRO MAG: id as stored in the print template map (wwm_Pay), its
        /// name as shown.
        /// </summary>
        public class Dokument
        {
            public int id { get; set; }

            public string nazwa { get; set; }
        }

        /// <summary>
        /// The payment documents that settle a sale: cash (KP) and bank (BP). A new list on every
        /// call.
        /// </summary>
        public static List<Dokument> Dokumenty => new List<Dokument>()
        {
            new Dokument() { id = 1, nazwa = "KP - Kasa przyjmie" },
            new Dokument() { id = 2, nazwa = "BP - Bank przyjmie" }
        };
    }
}
