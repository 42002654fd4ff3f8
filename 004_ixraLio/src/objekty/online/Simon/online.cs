/*
 * Pulls the Simon catalog in three steps. GetCategoriesSimon saves the category tree JSON to a
 * file, which simonConnector.DeserializeCategories reads back. GetProductInfo then walks that tree
 * and gathers article ids into the shared products list. Finally, GetProductsCollection requests
 * the articles in groups, one GetPackage call per group. Every request sends the API key read by
 * the constructor in the X-ApiKey header.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Simon
{
    internal class online
    {
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }

            set
            {
                errMsg = value;
            }
        }

        private string _apiKey = string.Empty;
        /// <summary>
        /// Shared accumulator filled by Factorial. It is never cleared, so a second GetProductInfo
        /// call on the same instance appends the same categories again.
        /// </summary>
        public List<Product> products = new List<Product>();
        private string errMsg = string.Empty;

        public class Product
        {
            public int cat_id { get; set; }
            public List<int> articleIdList { get; set; }

            public Product(int cat_id, List<int> articleIdList) 
            {
                this.cat_id = cat_id;
                this.articleIdList = articleIdList;
            }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // API key read from rejestry under the name SimonAPI and reused for each request of
            // this instance.
            _apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SimonAPI", true, Conn);
        }

        /// <summary>
        /// Writes the raw category-tree body to _file and returns true only when the body is not
        /// blank. The HTTP status code is not checked.
        /// </summary>
        public bool GetCategoriesSimon(string _file)
        {
            Chilkat.Http http = new Chilkat.Http();

            try
            {
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UserAgent = webserwisy.UserAgent;
                    Chilkat.HttpRequest httpRequest = new Chilkat.HttpRequest();
                    httpRequest.HttpVerb = "GET";
                    httpRequest.AddHeader("X-ApiKey", _apiKey);
                    httpRequest.Path = "/api/v2/catalog/category/tree.json?lang=pl-PL";
                    httpRequest.HttpVerb = "GET";
                    Chilkat.HttpResponse httpResponse = http.SynchronousRequest("ekatalog.kontakt-simon.com.pl", 443, true, httpRequest);
                    if (!string.IsNullOrWhiteSpace(httpResponse.BodyStr))
                    {
                        System.IO.File.WriteAllText(_file, httpResponse.BodyStr);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Starts the walk from each top-level category and returns the shared products list, not a
        /// copy.
        /// </summary>
        public List<Product> GetProductInfo(objekty.online.Simon.Categories.Rootobject Json)
        {
            foreach(var main in Json.subCategories.Values)
            {
                Factorial(main);
            }
            return products;
        }

        /// <summary>
        /// Recursive depth-first walk. Only the children of the node passed in are tested for
        /// article ids, so the node's own list is not read here. A category contributes a Product
        /// only when its articleIdList has at least one id.
        /// </summary>
        public void Factorial(objekty.online.Simon.Categories.category Json)
        {
            
            if(Json.subCategories != null)
            {
                foreach (var n in Json.subCategories.Values)
                {
                    if(n.articleIdList != null && n.articleIdList.Count() > 0)
                    {
                        Product ss = new Product(n.id, n.articleIdList.ToList());
                        products.Add(ss);     
                    }
                    Factorial(n);
                }

            }
        }

        /// <summary>
        /// Ids from all categories are concatenated without removing duplicates, so an article
        /// listed under two categories is requested twice.
        /// </summary>
        public List<objekty.online.Simon.Products.Rootobject> GetProductsCollection(List<Product> products)
        {
            List<ixraLio.objekty.online.Simon.Products.Rootobject> collections = new List<objekty.online.Simon.Products.Rootobject>();

            List<int> ids = new List<int>();
            foreach(var p in products)
            {
                ids.AddRange(p.articleIdList);
            }

            // Each group from ChunkBy(25) becomes one request. Groups whose request fails or
            // returns nothing are skipped, so the result can hold fewer entries than there are
            // groups.
            foreach (var chunk in ids.ChunkBy(25))
            {
                string result = string.Empty;
                result = UrlBuilder(chunk);
                objekty.online.Simon.Products.Rootobject ret = GetPackage(result);
                if (ret != null)
                {
                    collections.Add(ret);
                }
            }

            return collections;
        }

        /// <summary>
        /// Appends the built id list to the article path. Returns null on a blank body, when
        /// deserialization yields null, or on any exception, which is stored in ErrMsg.
        /// </summary>
        public objekty.online.Simon.Products.Rootobject GetPackage(string url)
        {
            Chilkat.Http http = new Chilkat.Http();
            try
            {
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UserAgent = webserwisy.UserAgent;
                    Chilkat.HttpRequest httpRequest = new Chilkat.HttpRequest();
                    httpRequest.HttpVerb = "GET";
                    httpRequest.AddHeader("X-ApiKey", _apiKey);
                    httpRequest.Path = "/api/v2/catalog/article/" + url;
                    httpRequest.HttpVerb = "GET";
                    Chilkat.HttpResponse httpResponse = http.SynchronousRequest("ekatalog.kontakt-simon.com.pl", 443, true, httpRequest);
                    if (!string.IsNullOrWhiteSpace(httpResponse.BodyStr))
                    {
                        var ser = JsonConvert.DeserializeObject<objekty.online.Simon.Products.Rootobject>(httpResponse.BodyStr);
                        if(ser != null)
                        {
                            return (ser);
                        }
                    }
                }
                return (null);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return (null);
            }
        }

        /// <summary>
        /// Static, so it reads the SimonAPI key itself and cannot set ErrMsg. Any exception,
        /// including from writing the file, makes it return false.
        /// </summary>
        public static bool GetPhoto(string _plik, string zwrot, string _registry_Logowanie, string app, string Conn, string idUstawienia, string id)
        {
            string authorization = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SimonAPI", true, Conn);
            
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    // ConnectTimeout 0 removes the connect time limit for the photo download.
                    http.ConnectTimeout = 0;
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;
                    http.SetRequestHeader("X-ApiKey", authorization);
                    byte[] sqlData = http.QuickGet(_plik);
                    System.IO.File.WriteAllBytes(zwrot, sqlData);
                    return (true);
                }
            }
            catch (Exception)
            {
                return (false);
            }

            return (false);
        }

        /// <summary>
        /// Joins ids with commas and adds .json: [12, 34, 56] gives 12,34,56.json. An empty list
        /// gives an empty string with no suffix.
        /// </summary>
        public string UrlBuilder(List<int> ids)
        {
            string buildString = string.Empty;
            for (int i = 0; i < ids.Count; i++)
            {
                if (i == 0)
                {
                    buildString += ids[i].ToString();
                }
                else 
                {
                    buildString = buildString + "," + ids[i].ToString();
                }
            }
            if (ids.Count > 0)
            {
                buildString += ".json";
            }
            return (buildString);
        }

    }
}
