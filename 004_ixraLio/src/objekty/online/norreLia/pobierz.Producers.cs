/*
 * Fetches the producer list from a remote JSON service in pages of 100 and writes it to the XML
 * file at _fileOut. The login, key, pwd and errMsg fields are shared with the rest of the partial
 * class. A failed password check writes an error document instead. The method returns false only
 * when an exception reaches the outer catch; a failure while reading a page ends paging, but the
 * rows already gathered are still saved.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using System.Web.Script.Serialization;

namespace ixraLio.objekty.online.norreLia
{
    public partial class pobierz
    {

        // producenci
        public bool GetProducent(String _fileOut)
        {
            bool bRet = true;
            string s = String.Empty;

            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                Dictionary<string, string> producent = new Dictionary<string, string>();
                webserwis serwis = new webserwis();

                // The password check compares pwd with a hash of login followed by key. Only on a
                // match is the service queried.
                if (pwd == objekty.AB.plik.HashString(login + key))         // jeśli haslo ok.
                {
                    String xml = "<?xml version=\"1.0\" standalone=\"yes\"?>";
                    bool isNext = true;
                    int offsset = 0;

                    string _xml = "<producenci>";
                    while (isNext == true)
                    {
                        // wykonaj request
                        s = String.Format("key={0}&viewType=json&module=producers&method=select&options[offset]={1}&options[limit]=100",key,offsset);
                        string result = String.Empty;
                        result = serwis.POST("https://api2.redcart.pl", s);
                        ixraLio.ERP.web.licznikOperacji.Dodaj();
                        var jsonSerialiser = new JavaScriptSerializer();
                        jsonSerialiser.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });
                        dynamic json = jsonSerialiser.Deserialize(result, typeof(object));

                        try
                        {
                            int k = 0;
                            // If count does not parse, k stays 0, no rows are read and paging
                            // stops.
                            int.TryParse(json.count.ToString(), out k);

                            // A page with fewer than 100 items is taken as the last. For example,
                            // 250 producers give requests at offsets 0, 100 and 200, and the last
                            // one returns 50.
                            if (k < 100)
                            {
                                isNext = false;
                            }

                            for (int a = 0; k > a; a++)
                            {
                                // Add throws on a repeated id, and indexing throws if count
                                // exceeds the producers array. The inner catch then keeps the
                                // message and ends paging.
                                producent.Add(json.producers[a]["id"].ToString(), json.producers[a]["pr_name"].ToString());
                                // Names are wrapped in CDATA so markup characters in them do not
                                // break LoadXml.
                                _xml += string.Format("<producent><id>{0}</id><nazwa><![CDATA[{1}]]></nazwa></producent>",
                                    json.producers[a]["id"].ToString(),
                                    json.producers[a]["pr_name"].ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = ex.Message;
                            isNext = false;
                        }

                        offsset = offsset + 100; // przygotuj nowy offset
                    }

                    _xml += "</producenci>";

                    xml += _xml;

                    // The assembled string is parsed before saving. Malformed text throws to the
                    // outer catch, which returns false and writes nothing.
                    doc.LoadXml(xml);
                    doc.Save(_fileOut);

                }
                else
                {
                    doc.LoadXml("<?xml version=\"1.0\" standalone=\"yes\"?><error>Błędne dane do logowania, login i hasło są nieprawidłowe.</error>");
                    doc.Save(_fileOut);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                bRet = false;
            }
            finally
            {
                s = String.Empty;
            }

            return bRet;

        }



       
    }
}
