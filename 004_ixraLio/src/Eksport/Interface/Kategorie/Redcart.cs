/*
 * Reads the shop's category tree from the RedCart API into an XML document, and looks up or
 * creates single categories by name. Pobierz posts select requests in pages of 100, reads each
 * JSON reply dynamically and appends elements to one string, which is loaded into Wyjscie.xmlDoc
 * at the end. The Wyslij overloads first search for the name and send an add request only when the
 * search finds nothing. Every POST is counted through ERP.web.licznikOperacji, and Wejscie.Url is
 * sent as the key parameter of each request.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Web.Script.Serialization;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Redcart : ixraLio.Eksport.Interface.Kategorie.IKategorie
    {        
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// Both containers are created here so that Pobierz and the three-argument Wyslij can write
        /// into Wyjscie without a null check.
        /// </summary>
        public Redcart()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }        

        /// <summary>
        /// Returns true once any page has been processed without an exception, and a later failing
        /// page does not reset it. ErrMsg keeps the message of the last page that failed.
        /// </summary>
        public bool Pobierz()
        {
            bool result = false;

            this.ErrMsg = string.Empty;

            objekty.webserwis _webserwis = new objekty.webserwis();

            /* Zmienne */            
            string xml = @"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>RedCart.pl</webserwis><kategorie>";
            // Moves forward by 100 per request, matching options[limit]=100, so each request asks
            // for the next slice.
            int offset = 0;

            /* Zmienne pomocnicze */
            Wyjscie.xmlDoc = new System.Xml.XmlDocument();


            // The loop keeps running while this flag is true and stops after the first page whose
            // count is below 100.
            bool pobrano_wszystko = true;
            while(pobrano_wszystko)
            {
                /* POST */
                string param = $"key={Wejscie.Url}&viewType=json&module=categories&parameters=&method=select&options[offset]={offset}&options[limit]=100";
                string response = string.Empty;
                response = _webserwis.POST("https://api2.redcart.pl", param);

                // Counted after every request, whether or not the reply can be used.
                ERP.web.licznikOperacji.Dodaj();

                /* Odpowiedź deserializacja */
                JavaScriptSerializer jsonResponse = new JavaScriptSerializer();
                jsonResponse.RegisterConverters(new JavaScriptConverter[] { new objekty.DynamicJsonConverter() });

                dynamic tmpCategories = jsonResponse.Deserialize(response, typeof(object));

                try
                {
                    // A count that is missing or not numeric leaves this at 0, which adds nothing
                    // and ends paging.
                    int tmpOutput = 0;

                    try
                    {
                        int.TryParse(tmpCategories.count.ToString(), out tmpOutput);
                    }
                    catch
                    {
                    }

                    // For example, 230 categories give counts 100, 100 and 30, and the third page
                    // stops the loop. With exactly 200, a third request returns 0 and stops it.
                    if (tmpOutput < 100) pobrano_wszystko = false;

                    // Count serves both as the number of entries read from categories and as the
                    // page-full test.
                    for (var i = 0; tmpOutput > i; i++)
                    {                        
                        string poziom = string.Empty;
                        string idrodzica = string.Empty;

                        try
                        {
                            // The treepath is split on '/'. The second-to-last segment is taken as
                            // the parent and the segment count minus one as the level. For
                            // example, "1/5/12" gives parent "5" and level 2.
                            string[] path = tmpCategories.categories[i]["treepath"].ToString().Split(System.Convert.ToChar("/"));
                            idrodzica = path[path.Length - 2].ToString();
                            poziom = (path.Length - 1).ToString();
                        }
                        catch
                        {
                            // Reached when treepath is missing or has one segment, since index
                            // Length-2 is then -1. The category is then placed at the top level. A
                            // path such as "/12" gives an empty parent, which is written as "0".
                            idrodzica = "0";
                            poziom = "1";
                        }

                        /* Prosta struktura */
                        xml += string.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />{4}",
                            tmpCategories.categories[i]["id"].ToString(),
                            System.Convert.ToString((object)tmpCategories.categories[i]["name"]).Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;"),
                            (idrodzica == string.Empty) ? "0" : idrodzica,
                            poziom,
                            Environment.NewLine);

                        // Each category also gets a languages element with lang fixed to "pl" and
                        // empty url and keywords. The info text becomes the description and the
                        // name is repeated in CDATA.
                        xml += string.Format("<languages id=\"{0}\" ><url></url><keywords></keywords><lang>{1}</lang><desc><![CDATA[{2}]]></desc><name><![CDATA[{3}]]></name></languages>",
                            tmpCategories.categories[i]["id"].ToString(),
                            "pl",
                            System.Convert.ToString((object)tmpCategories.categories[i]["info"]).Replace("]]>", "]]]]><![CDATA[>"),
                            System.Convert.ToString((object)tmpCategories.categories[i]["name"]).Replace("]]>", "]]]]><![CDATA[>"));
                    }

                    result = true;                    
                }
                catch (Exception ex)
                {
                    // Offset still advances after a failure, so the loop moves to the next page
                    // unless the flag was already cleared before the exception.
                    ErrMsg = ex.Message;
                }

                offset += 100;
            }

            // The closing tags come after all pages, so every category ends up in a single
            // document.
            xml += "</kategorie></koperta>";

            // Ids and parents are written into attributes without escaping. The name is
            // escaped for &, " and <. CDATA terminators in the info and name fields are split,
            // so LoadXml throws only if an id or parent breaks the markup.
            Wyjscie.xmlDoc.LoadXml(xml);

            return result;           
        }

        /// <summary>
        /// This overload does nothing but set the message and return false.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";

            return false;
        }

        /// <summary>
        /// Searches and adds only under parent 0 and returns true only when an add succeeds. A name
        /// that already exists gives false with the "exists" message.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = string.Empty;

            bool result = false;
            objekty.webserwis _webserwis = new objekty.webserwis();

            /* ---------- Szukaj ---------- */
            string parameters = $"&parameters[0][name]={System.Uri.EscapeDataString(_nazwaKategorii ?? string.Empty)}";

            // This overload searches and adds only at the top level, under parent 0. The category
            // name is inserted into the form body with URL encoding.
            string param = $"key={Wejscie.Url}&viewType=json&module=categories&method=select{parameters}&options[offset]=0&options[limit]=100&options[categoryParentId]=0";
            string response = string.Empty;
            response = _webserwis.POST("https://api2.redcart.pl", param);

            ERP.web.licznikOperacji.Dodaj();

            /* Odpowiedź deserializacja */
            JavaScriptSerializer jsonResponse = new JavaScriptSerializer();
            dynamic responseObject = jsonResponse.Deserialize(response, typeof(object));

            bool categoryExists = false;

            try
            {
                // Existence is decided from the raw reply text. Any reply without exactly
                // "count":0, including an empty or error body, counts as existing, and no add is
                // sent.
                if (response.Contains("\"count\":0"))
                {
                    categoryExists = false;
                }
                else
                {
                    categoryExists = true;
                }

            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                result = false;
            }

            if(!categoryExists)
            {
                /* ---------- Zapytanie POST (Wysyłamy kategorie) ---------- */
                param = $"key={Wejscie.Url}&viewType=json&module=categories&method=add{parameters}&options[categoryParentId]=0";
                response = string.Empty;
                response = _webserwis.POST("https://api2.redcart.pl", param);

                ERP.web.licznikOperacji.Dodaj();

                /* Parsuje odpowiedź */
                jsonResponse = new JavaScriptSerializer();
                jsonResponse.RegisterConverters(new JavaScriptConverter[] { new objekty.DynamicJsonConverter() });

                // A fresh serializer with the dynamic converter is used here, so count can be read
                // as a member.
                responseObject = jsonResponse.Deserialize(response, typeof(object));

                try
                {
                    int tmpOutput = 0;

                    /* Konwersja ze string na int */
                    int.TryParse(responseObject.count.ToString(), out tmpOutput);
                    
                    // True needs a positive count in the add reply. A missing count throws, is
                    // caught and leaves result false with ErrMsg set.
                    if (tmpOutput > 0) return true;
                    else return false;
                }
                catch (Exception ex)
                {
                    this.ErrMsg = ex.Message;
                    result = false;
                }
            }// !categoryExists
            else
            {
                ErrMsg = "Kategoria istnieje w systemie sklepowym.";
                result = false;
            }
           
            return result;
        }

        /// <summary>
        /// Matches the add reply for Newtonsoft: the number of created categories and their new
        /// ids.
        /// </summary>
        public class CreateCategory
        {
            public int count { get; set; }
            public List<int> id { get; set; }
        }  

        /// <summary>
        /// Matches the select reply: the match count and the matching categories.
        /// </summary>
        public class SearchCategory
        {
            public int count { get; set; }
            public List<Category> categories { get; set; }
        }

        /// <summary>
        /// All fields are strings, so ids are copied into Wyjscie.Kategoria as they are.
        /// </summary>
        public class Category
        {
            public string id { get; set; }
            public string name { get; set; }
            public string ordering { get; set; }
            public string info { get; set; }
            public string treepath { get; set; }
        }

        /// <summary>
        /// Uses Wejscie.Kategoria.IdRodzicaKategoriiSklepowej as the parent for both search and
        /// add. It writes the found or created id and that parent into Wyjscie.Kategoria. It
        /// returns true when the name already exists or is created.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = string.Empty;

            bool result = false;
            objekty.webserwis _webserwis = new objekty.webserwis();

            /* ---------- Szukaj ---------- */
            string parameters = $"&parameters[0][name]={System.Uri.EscapeDataString(_nazwaKategorii ?? string.Empty)}";            

            string param = $"key={Wejscie.Url}&viewType=json&module=categories&method=select{parameters}&options[offset]=0&options[limit]=100&options[categoryParentId]={Wejscie.Kategoria.IdRodzicaKategoriiSklepowej}";
            string response = string.Empty;
            response = _webserwis.POST("https://api2.redcart.pl", param);

            ERP.web.licznikOperacji.Dodaj();

            /* Deserializacja */
            SearchCategory sc = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchCategory>(response);            

            bool categoryExists = false;

            try
            {
                // If the reply deserializes to null, reading count throws and is caught.
                // categoryExists then stays false, so an add is still attempted.
                if (sc.count > 0)
                {
                    categoryExists = true;
                    result = true;

                    // When several categories share the name, each one overwrites the output, so
                    // the last one returned is kept.
                    foreach (var item in sc.categories)
                    {
                        Wyjscie.Kategoria.IdKategoriiSklepowej = item.id;
                        Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                    }
                }
                else
                    categoryExists = false;

            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                result = false;
            }

            if (!categoryExists)
            {
                /* ---------- Zapytanie POST (Wysyłamy kategorie) ---------- */
                param = $"key={Wejscie.Url}&viewType=json&module=categories&method=add{parameters}&options[categoryParentId]={Wejscie.Kategoria.IdRodzicaKategoriiSklepowej}";
                response = string.Empty;
                response = _webserwis.POST("https://api2.redcart.pl", param);
                ERP.web.licznikOperacji.Dodaj();

                CreateCategory cc = Newtonsoft.Json.JsonConvert.DeserializeObject<CreateCategory>(response);
                try
                {
                    // As with the search, the last id in the list wins. A null id list throws
                    // inside the loop and ends in the catch with false.
                    if(cc.count > 0)
                    {
                        foreach (var item in cc.id)
                        {
                            Wyjscie.Kategoria.IdKategoriiSklepowej = item.ToString();
                            Wyjscie.Kategoria.RodzicSklepowy = Wejscie.Kategoria.IdRodzicaKategoriiSklepowej.ToString();
                        }
                        
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    this.ErrMsg = ex.Message;
                    result = false;
                }
            }// !categoryExists
            
            // Reached with true only after a successful search match. A failed or empty add
            // returns directly or leaves false.
            return result;
        }
    }
}
