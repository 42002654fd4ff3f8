/*
 * Deletes every image of a product in the shop and checks whether a name is already used by an
 * option or an option group, all through a REST connection the caller passes in. Each method first
 * sends a filtered GET list request on that connection, then acts on each returned item. Image
 * deletion reports failures to the event log under the current shop settings id. The two name
 * checks let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using System.Diagnostics;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Categories;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Languages;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering;
using System.Windows.Forms;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductImages;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups;
using bralaVik;


using bralaVik.Helpers.New;
using ShoperRESTCONN = ixraLio.Eksport.Shops.ShoperREST;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class ShoperREST : IProdukt
    {
        /// <summary>
        /// Images are deleted one by one. If the listing or any delete throws, the loop stops and
        /// the error is logged, not rethrown, so images deleted before the failure stay deleted and
        /// the rest remain.
        /// </summary>
        private void UsunObrazki(int productId,ShoperRESTCONN conn)
        {
            try
            {
                Shops.Definitions.ShoperRest.Filtering.ProductImages.Filters f = new Shops.Definitions.ShoperRest.Filtering.ProductImages.Filters();
                f.product_id = productId;
                // The product_id filter limits the listing to this product's images.
                List<ProductImage> images = conn.DoListRequest<Shops.Definitions.ShoperRest.ProductImages.List, ProductImage>("product-images", SendHelperREST.TypeREST.GET, f);
                foreach (ProductImage pi in images)
                {
                    // Each image is addressed by its gfx_id, and the boolean response is ignored.
                    conn.DoRequest<bool>("product-images/" + pi.gfx_id , SendHelperREST.TypeREST.DELETE);
                }
            }
            catch (Exception ex) {  evLog.Add(new EventLogHelper { ErrMsg = "Błąd przy metodzie usuń obrazki. Opis:"+ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = bralaVik.Helpers.New.EventType.Blad }); }
        }
        /// <summary>
        /// Returns true when no option's pl_PL name matches name, ignoring case and surrounding
        /// spaces. For example, an existing " Kolor " checked against "kolor" gives false. A null
        /// list counts as the name being free.
        /// </summary>
        public bool CheckAttributeName(String name,ShoperRESTCONN conn)
        {
            bool result = true;
            Shops.Definitions.ShoperRest.Filtering.Products.Filters f = new Shops.Definitions.ShoperRest.Filtering.Products.Filters();
         
            Dictionary<string, string> d = new Dictionary<string, string>();
            // The server filter narrows the list, and the match is then checked again locally with
            // lowercase and trimmed values.
            f.translations_name = name;
        

            List<OptionGroup> r = conn.DoListRequest<Shops.Definitions.ShoperRest.OptionGroups.List, OptionGroup>("options", SendHelperREST.TypeREST.GET, f);

            if (r != null)
            {
                foreach (OptionGroup v in r)
                {
                    if (v.translations.pl_PL.name.ToLower().Trim() == name.ToLower().Trim())
                    {
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Does the same check as CheckAttributeName, but against option groups instead of options.
        /// </summary>
        public bool CheckNameGroup(String name,ShoperRESTCONN conn)
        {
            bool result = true;
            Shops.Definitions.ShoperRest.Filtering.Products.Filters f = new Shops.Definitions.ShoperRest.Filtering.Products.Filters();

            Dictionary<string, string> d = new Dictionary<string, string>();
            f.translations_name = name;


            // Reads the results into the same OptionGroup type that the options check uses.
            List<OptionGroup> r = conn.DoListRequest<Shops.Definitions.ShoperRest.OptionGroups.List, OptionGroup>("option-groups", SendHelperREST.TypeREST.GET, f);

            if (r != null)
            {
                foreach (OptionGroup v in r)
                {
                    if (v.translations.pl_PL.name.ToLower().Trim() == name.ToLower().Trim())
                    {
                        result = false;
                    }
                }
            }
            return result;
        }
    }
}
