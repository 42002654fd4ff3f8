/*
 * Downloads a SkyShop category tree and turns it into the internal XML envelope of kategoria
 * elements. GetCategoriesFromShop sends one request and ParseCategories deserializes the XML
 * answer into root entries with nested children. Pobierz writes each root at level 1 and then
 * walks the children through RecursiveCategoryChildren. It stores the result in Wyjscie.xmlDoc,
 * and on any exception it returns false with ErrMsg set. Every Wyslij overload only sets ErrMsg
 * and returns false, because sending categories is not supported for this shop.
 */
using ixraLio.Eksport.Interface.Kategorie.SkyShopNS.CategoriesDefinition;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class SkyShop : IKategorie
    {
        public input Wejscie
        {
            get;
            set;
        }
        public output Wyjscie
        {
            get;
            set;
        }

        public string ErrMsg
        {
            get;
            set;
        }



        public SkyShop()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        /// <summary>
        /// Returns true only after the whole tree has been written and parsed. Any exception from
        /// the request, the deserialization or LoadXml becomes false with ErrMsg set, and
        /// Wyjscie.xmlDoc is not replaced.
        /// </summary>
        public bool Pobierz()
        {
            try
            {
                List<SkyShopAPIJson> apiJson = this.GetCategoriesFromShop();

                StringBuilder xmlKat = new StringBuilder();

                xmlKat.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta>");
                xmlKat.Append("<webserwis>Shoplo</webserwis>");
                xmlKat.Append("<kategorie>");

                foreach (SkyShopAPIJson skyShopCategory in apiJson)
                {
                    // Root
                    if (skyShopCategory.id > 0)
                    {
                        // Roots always get rodzic 0 and poziom 1. The kolejnosc attribute carries
                        // the category's count value, and the name is HTML-encoded so quotes and
                        // angle brackets cannot break the attribute.
                        xmlKat.AppendFormat("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"{3}\" poziom=\"1\" />{4}", skyShopCategory.id, 0, HttpUtility.HtmlEncode(skyShopCategory.text), skyShopCategory.count, Environment.NewLine);
                        //Children
                        if (skyShopCategory.children != null && skyShopCategory.children.Count() > 0)
                        {
                            foreach (SkyShopAPIJsonChildren categoryChildren in skyShopCategory.children)
                            {
                                // Children of a root start at depth 2 with the root's id as their
                                // parent.
                                this.RecursiveCategoryChildren(categoryChildren, 2, skyShopCategory.id, ref xmlKat);
                            }
                        }
                    }
                }

                xmlKat.Append("</kategorie>");
                xmlKat.Append("</koperta>");

                this.Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(xmlKat.ToString());

                return true;
            }
            catch (Exception ex)
            {
                this.ErrMsg = "Błąd podczas pobierania kategorii ze sklepu: " + ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Writes one child and then recurses with depth + 1 and its own id as the parent. For
        /// example, root 5 → child 7 → child 9 yields (7, rodzic 5, poziom 2) and then (9, rodzic
        /// 7, poziom 3). A node whose id is 0 or less is skipped together with its whole subtree.
        /// The builder is shared by ref, so all entries land in one document in depth-first order.
        /// </summary>
        private void RecursiveCategoryChildren(SkyShopAPIJsonChildren category, int deep, int parent, ref StringBuilder stringBuilder)
        {
            if (category.id > 0)
            {
                stringBuilder.AppendFormat("<kategoria id=\"{0}\" rodzic=\"{1}\" nazwa=\"{2}\" kolejnosc=\"{3}\" poziom=\"{4}\" />{5}", category.id, parent, HttpUtility.HtmlEncode(category.text), category.count, deep, Environment.NewLine);

                if (category.children != null && category.children.Count() > 0)
                {
                    foreach (SkyShopAPIJsonChildren children in category.children)
                    {
                        this.RecursiveCategoryChildren(children, deep + 1, category.id, ref stringBuilder);
                    }
                }
            }
        }

        public bool Wyslij()
        {
            this.ErrMsg = "Operacja niemożliwa dla tego silnika sklepu.";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            this.ErrMsg = "Operacja niemożliwa dla tego silnika sklepu.";
            return false;
        }


        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            this.ErrMsg = "Operacja niemożliwa dla tego silnika sklepu.";
            return false;
        }

        /// <summary>
        /// Categories from shop
        /// </summary>
        /// <returns></returns>
        private List<SkyShopAPIJson> GetCategoriesFromShop()
        {
            // The shop's base Url gets a query asking for getCatsData in XML format, with the
            // URL-encoded Login sent as the API key.
            Shops.SkyShop skyShop = new Shops.SkyShop(this.Wejscie.ConnStrEmo);
            string responseAPI = skyShop.DoRequest(this.Wejscie.Url + string.Format("?function=getCatsData&APIkey={0}&format=xml", HttpUtility.UrlEncode(this.Wejscie.Login)), false, "", "");

            return this.ParseCategories(responseAPI);
        }


        /// <summary>
        /// Parse string returned from API
        /// </summary>
        /// <param name="_products">XML format of data</param>
        /// <returns>List of only categories</returns>
        private List<SkyShopAPIJson> ParseCategories(string _products)
        {
            // Any malformed response throws here. That exception surfaces as a false result with
            // ErrMsg from Pobierz.
            XmlSerializer serializer = new XmlSerializer(typeof(SkyShopAPI));
            using (var reader = new System.IO.StringReader(_products))
            {
                return ((SkyShopAPI)serializer.Deserialize(reader)).json.ToList();
            }
        }
    }
}
