/*
 * Reads the category tree from a Magento 1.x store through the generated SOAP v2 client and
 * flattens it into kategoria elements. Pobierz logs in with Wejscie.Login and Pwd and asks for the
 * tree under Wejscie.KatGlownaId for Wejscie.StoreId. It writes the top node and then walks all
 * descendants through Rekurencja, keeping each node's level and position. The Wyslij overloads are
 * not implemented.
 */
using System;
using System.Web;
using bralaVik.Helpers;
using ixraLio.pl.com.elralin.magento.v2;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Magento1x : IKategorie
    {
        #region IKategorie Members
        public ixraLio.Eksport.Interface.input Wejscie
        {
            get;
            set;
        }
        public ixraLio.Eksport.Interface.output Wyjscie
        {
            get;
            set;
        }
        public string ErrMsg
        {
            get;
            set;
        }
        public Magento1x()
            : base()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();
        }

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            string session = string.Empty;
            try
            {
                MagentoService s = new MagentoService();
                s.Url = Wejscie.Url;
                // The session token returned by login must be passed to every later call on this
                // client.
                session = s.login(Wejscie.Login, Wejscie.Pwd);

                // A positive KatGlownaId fetches only that subtree. Zero or a negative value sends
                // null, which leaves the root choice to the service.
                catalogCategoryTree tree = s.catalogCategoryTree(session, Wejscie.KatGlownaId > 0 ? Wejscie.KatGlownaId.ToString() : null, Wejscie.StoreId.ToString());
                string xml = @"<koperta><webserwis>Magento</webserwis><kategorie>";
                // Adds a synthetic Root Catalog entry whose id is the top node's parent. Example:
                // a tree at category 3 with parent_id 1 gives id="1" rodzic="0", then id="3"
                // rodzic="1". For a level-1 node with parent_id 0, the synthetic id is 0.
                if (tree.level == 1 || tree.parent_id > 0)  //root
                {
                    xml += string.Format(@"<kategoria id=""{0}"" nazwa=""Root Catalog"" rodzic=""0"" kolejnosc=""0"" poziom=""0""  />", tree.parent_id.ToString());
                }
                // The format indexes put the name at {1} and the parent at {2}, so the argument
                // order differs from the attribute order. Mind this when editing either one.
                xml += string.Format(@"<kategoria id=""{0}"" rodzic=""{2}"" nazwa=""{1}"" kolejnosc=""{4}"" poziom=""{3}"" />", tree.category_id.ToString(), HttpUtility.HtmlEncode(tree.name),
                                                                                                            tree.parent_id.ToString(), tree.level.ToString(), tree.position);
                // xml is passed by ref because strings are immutable. Each += inside makes a new
                // string that the caller would not otherwise see.
                Rekurencja(tree.children, ref xml);
                xml += "</kategorie></koperta>";
                
                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xml);
                // The session end and the Dispose call run only after the XML has loaded. The
                // async call is not awaited.
                s.endSessionAsync(session);
                s.Dispose();
                return true;

            }
            catch (Exception exc)
            {
                ErrMsg = exc.Message;
                return false;
            }
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        /// <summary>
        /// Walks the tree in preorder, writing each node before its children, so a parent always
        /// comes before its descendants. Example: A with children B (which has child C) and D gives
        /// A, B, C, D.
        /// </summary>
        private void Rekurencja(catalogCategoryEntity[] array, ref string xml)
        {
            foreach (catalogCategoryEntity tree in array)
            {
                xml += string.Format(@"<kategoria id=""{0}"" rodzic=""{2}"" nazwa=""{1}"" kolejnosc=""{4}"" poziom=""{3}"" />", tree.category_id.ToString(), HttpUtility.HtmlEncode(tree.name),
                                                                                                            tree.parent_id.ToString(), tree.level.ToString(), tree.position);
                Rekurencja(tree.children, ref xml);
            }
        }
        #endregion
    }
}
