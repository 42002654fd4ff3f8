/*
 * Downloads the category list from a remote web service in pages of 100 JSON records and writes it
 * as one XML document to the given output path. Paging and parsing happen inside the credential
 * check. Each category becomes a kategoria element holding its id, escaped name, parent id and
 * depth, which are taken from its treepath. Errors are stored in the errMsg field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ixraLio.objekty.AB;
using System.Web.Script.Serialization;

namespace ixraLio.objekty.online.norreLia
{
    public partial class pobierz
    {

        public bool GetGrupy(String _fileOut)
        {
            bool wynik = true;
            String _errMsg = String.Empty;
            XmlDocument _xml;
            String postData = String.Empty;

            try
            {
                _xml = new XmlDocument();
                Dictionary<String, String> respose = new System.Collections.Generic.Dictionary<String, String>();
                // Requests go out only when the stored pwd equals the hash of login plus key.
                // Otherwise an error document is written to the same output file and the method
                // still returns true.
                if (pwd == plik.HashString(login + key))
                {
                    String doWyslania = "<?xml version=\"1.0\" standalone=\"yes\"?>";
                    Boolean kontynuujGrupy = true;
                    int offsetG = 0;

                    String doWyslaniaGrupy = "<kategorie>";
                    webserwis http = new webserwis();
                    while (kontynuujGrupy)
                    {
                        postData = String.Format("key={0}&viewType=json&module=categories&parameters=&method=select&options[offset]={1}&options[limit]=100", key, offsetG);
                        String html = string.Empty;

                        html = http.POST("https://api2.redcart.pl", postData);
                        // Adds one to the shared operation counter for each page requested.
                        ixraLio.ERP.web.licznikOperacji.Dodaj();

                        JavaScriptSerializer rsp = new JavaScriptSerializer();
                        rsp.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });
                        dynamic itemGrp = rsp.Deserialize(html, typeof(object));

                        try
                        {
                            int currentItemCount = 0;
                            // If count cannot be parsed it stays 0, so this page adds nothing and
                            // paging stops. A missing count throws into the catch below.
                            int.TryParse(itemGrp.count.ToString(), out currentItemCount);

                            // A full page of exactly 100 leads to one more request, which may come
                            // back empty.
                            if (currentItemCount < 100)
                            {
                                kontynuujGrupy = false;
                            }

                            for (int i = 0; currentItemCount > i; i++)
                            {
                                String scieżkaG = String.Empty;
                                String rodzicG = String.Empty;

                                try
                                {
                                    // Example: treepath "3/7/12" splits into three parts, giving
                                    // parent "7" and level "2". A single-segment path has no
                                    // second-to-last part, so the catch sets parent "0" and level
                                    // "1".
                                    String[] parts = (itemGrp.categories[i].treepath.ToString().Split(Convert.ToChar("/")));
                                    rodzicG = parts[parts.Length - 2].ToString();
                                    scieżkaG = (parts.Length - 1).ToString();
                                }
                                catch
                                {
                                    rodzicG = "0";
                                    scieżkaG = "1";
                                }
                                
                                // An empty parent segment, as in "/12", is written as "0".
                                doWyslaniaGrupy += String.Format("<kategoria id=\"{0}\" rodzic=\"{2}\" nazwa=\"{1}\" kolejnosc=\"0\" poziom=\"{3}\" />", itemGrp.categories[i].id.ToString(), System.Security.SecurityElement.Escape(itemGrp.categories[i].name.ToString()), (rodzicG == String.Empty) ? "0" : rodzicG, scieżkaG);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse failure stops paging, but categories already added are still
                            // saved below.
                            errMsg = ex.Message;
                            kontynuujGrupy = false;
                        }

                        offsetG += 100;
                    }

                    doWyslaniaGrupy += "</kategorie>";
                    doWyslania += doWyslaniaGrupy;

                    // LoadXml parses the assembled string before Save writes it to _fileOut.
                    _xml.LoadXml(doWyslania);
                    _xml.Save(_fileOut);
                }
                else
                {
                    _xml.LoadXml("<?xml version=\"1.0\" standalone=\"yes\"?><error>Błędne dane do logowania, login i hasło są nieprawidłowe.</error>");
                    _xml.Save(_fileOut);
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                // The method returns false only when an exception reaches this outer catch.
                wynik = false;
            }
            finally
            {
                _xml = null;
                _errMsg = String.Empty;
            }

            return wynik;
        }
    }
}
