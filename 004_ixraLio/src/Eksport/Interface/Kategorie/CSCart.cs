/*
 * Builds the category-download address for a CS-Cart shop: for the category-fetch method it
 * appends an index.php dispatch of get_categories to the shop's base address.
 */
using ixraLio.Eksport.Shops;
using ixraLio.objekty;
using System;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class CSCart : Webserwis
    {
        protected override string GenerateUrl(Metody metoda, bool modrewrite)
        {
            if (metoda == Metody.PobierzKategorie)
            {
                return String.Format("{0}index.php?dispatch=emo_connector.{1}", this.Wejscie.Url, "get_categories");

            }

            // Every other method gets an empty string, so no address is produced for it.
            return string.Empty;
        }

    }
}
