/*
 * Downloads Sylius taxons over REST and turns them into the kategoria XML envelope. Pobierz
 * authorizes with the client and user credentials and fetches the whole taxon collection in one
 * call. PobierzRekurencja then rebuilds the tree by repeatedly filtering that flat list by parent
 * id. An empty collection returns false with the REST helper's ErrMsg. No exception handling is
 * present here, so errors during the call or the XML build propagate to the caller. Every Wyslij
 * overload only sets ErrMsg and returns false.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Taxons;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    partial class Sylius : IKategorie
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public Sylius() {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public bool Pobierz() {
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The collection comes back flat, and parent links are resolved later in
            // PobierzRekurencja.
            List<Item> xTaxons = SyliusREST.DoCollectionRequest<Collection, Item>("taxons/", SendHelperREST.TypeREST.GET, null);

            if (xTaxons.Count > 0)
            {
                // This envelope has no XML declaration, unlike the other shops.
                string xmlKat = "<koperta><webserwis>Sylius</webserwis><kategorie>";

                this.PobierzRekurencja(ref xmlKat, 1, 0, xTaxons);

                xmlKat += "</kategorie></koperta>";

                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xmlKat);

                return true;
            }
            else
            {
                this.ErrMsg = SyliusREST.ErrMsg;
                return false;
            }
        }

        /// <summary>
        /// With parent 0 the filter selects the taxons that have no parent object. Otherwise it
        /// selects taxons whose parent.id equals parent. Each match is written at the current level
        /// and then recursed with its own id. For example, root 1 with child 4 gives (1, rodzic 0,
        /// poziom 1) and then (4, rodzic 1, poziom 2). The full list is scanned once per visited
        /// taxon.
        /// </summary>
        private void PobierzRekurencja(ref string _xmlKat, int level, int parent, List<Item> xCategories)
        {
            foreach (Item sub in xCategories.Where(a => parent > 0 && a.parent != null && a.parent.id == parent || parent == 0 && a.parent == null))
            {
                if (sub != null)
                {
                    string nazwa = string.Empty;
                    // Only the first translation is read. The name stays empty when that entry's
                    // key is blank or its value is null.
                    if (!string.IsNullOrWhiteSpace(sub.translations.First().Key))
                    {
                        if (sub.translations.First().Value != null)
                        {
                            nazwa = sub.translations.First().Value.name;
                        }
                    }

                    // The format indexes are swapped on purpose so that {2} is the parent and {1}
                    // is the encoded name.
                    _xmlKat += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", sub.id, HttpUtility.HtmlEncode(nazwa), parent, level);
                    this.PobierzRekurencja(ref _xmlKat, level + 1, sub.id, xCategories);

                }
            }
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }
    }
}
