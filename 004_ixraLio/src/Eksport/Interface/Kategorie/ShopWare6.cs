/*
 * Reads Shopware 6 categories over its REST API through the Shops.Shopware6 client. Pobierz
 * authorises with Wejscie.Login and Pwd, requests api/category in pages of 500 and collects the
 * Datum records. It then replaces each category's string parentId with the parent's numeric
 * autoIncrement, so the kategoria elements use numeric ids only. The Wyslij overloads are not
 * implemented.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using bralaVik.Helpers;
using Shops = ixraLio.Eksport.Shops;
using Sh6 = ixraLio.Eksport.Shops.Definitions.Shopware6;
using System.Web;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class ShopWare6 : IKategorie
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
        public ShopWare6()
            : base()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();
        }

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool bResult = true;
            try
            {
                // The client is bound to ConnStrEmo and IdUstawienia. SetAuthorizationParams must
                // come before ForceAuthorizationIfNecessary, which authorises with those
                // credentials.
                Shops.Shopware6 stwClient = new Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                stwClient.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                stwClient.ForceAuthorizationIfNecessary(Wejscie.Url);

                StringBuilder xmlView = new StringBuilder();
                xmlView.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>Shopware 6</webserwis><kategorie>");

                int iProductCount = 0;
                int iLimit = 500;
                int iPage = 1;

                List<Sh6.Output.Category.Datum> catList = new List<Sh6.Output.Category.Datum>();
                do
                {
                    // Resets the counter each pass, so a failed page ends the loop rather than
                    // repeating the previous count.
                    iProductCount = 0;
                    string resource = string.Format("api/category?limit={0}&page={1}", iLimit, iPage);
                    var response = stwClient.DoRequest<Sh6.Output.Category.Body>(resource, SendHelperREST.TypeREST.GET, null, "application/json");
                    // A null response or total 0 ends paging. A non-200 status then adds API error
                    // details to ErrMsg and makes the method return false.
                    if (response != null && response.total > 0)
                    {
                        iProductCount = response.total;
                        // The data array is taken as non-null whenever total is above zero.
                        catList.AddRange(response.data.ToList());
                    }
                    else
                    {
                        iProductCount = 0;
                        if(stwClient.LastStatusCode != 200)
                        {
                            bResult = false;
                            var errResp = JsonConvert.DeserializeObject<Sh6.Output.Error.Body>(stwClient.LastResponseBody);
                            if(errResp != null && errResp.errors != null && errResp.errors.Any())
                            {
                                foreach(var  err in errResp.errors)
                                {
                                    // Messages are appended with no separator, one per API error.
                                    // The placeholders put the code first, then the detail and the
                                    // source.
                                    ErrMsg += string.Format("Podczas pobierania produktów wystąpił błąd. Kod: {1}. Opis: {0} {2}", err.detail, err.code, err.source);
                                }
                            }
                        }
                    }
                    iPage++;
                } while (iProductCount == iLimit);

                foreach (var cat in catList)
                {
                    int parentId = 0;
                    if (!string.IsNullOrEmpty(cat.parentId))
                    {
                        // Searches the whole collected list for each category. An empty parentId,
                        // or a parent not among the fetched pages, gives rodzic 0. Example: a
                        // parent whose autoIncrement is 7 gives rodzic="7".
                        var rodzic = catList.Where(a => a.id == cat.parentId).FirstOrDefault();
                        if (rodzic != null)
                            parentId = rodzic.autoIncrement;
                    }
                    // The id is autoIncrement rather than the string id, so it matches the numeric
                    // rodzic values.
                    xmlView.AppendFormat(@"<kategoria id=""{0}"" rodzic=""{1}"" nazwa=""{2}"" kolejnosc=""0"" poziom=""0"" />{3}", cat.autoIncrement, parentId, HttpUtility.HtmlEncode(cat.name), Environment.NewLine);
                }
                xmlView.Append(@"</kategorie></koperta>");

                // The XML is still built and loaded from the pages already collected even after a
                // non-200 status has set bResult to false.
                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlView.ToString());
            }
            catch (Exception exc)
            {
                bResult = false;
                // An exception replaces any API error text collected during paging.
                ErrMsg = exc.Message;
            }

            return bResult;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            // Sets the parent to root and delegates. The three-argument overload is not
            // implemented and returns false.
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = false;
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return result;
        }
        #endregion
    }
}
