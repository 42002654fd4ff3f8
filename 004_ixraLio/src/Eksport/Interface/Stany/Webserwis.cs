/*
 * Sends stock levels to a web service and can ask it to clear them. Both requests are
 * NewWebservice POSTs to the same page under Wejscie.Url. Czysc posts the credentials with kasuj=1
 * and Wejscie.Zrodlo. Export serializes Wejscie.Stany to UTF-8 XML, posts it with the credentials
 * and Wejscie.DBName, then copies per-product results from the reply onto the matching items and
 * adds those items to the caller's report. Both read the reply the same way: no /koperta/error
 * node means success; otherwise ErrMsg takes /koperta/msg. IsImplemented names the services this
 * class serves.
 */
using System;
using System.Linq;
using System.Text;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.ERP.wyslij.stany;
using ixraLio.objekty;

namespace ixraLio.Eksport.Interface.Stany
{
    class Webserwis : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }


        /// <summary>
        /// Returns true only when the reply parses and has no /koperta/error node. An error node
        /// gives false with ErrMsg from /koperta/msg or a fixed text, and a reply that fails to
        /// parse gives false with the parser's message.
        /// </summary>
        public bool Czysc()
        {
            // Cleared first so that a success leaves no message from an earlier call.
            this.ErrMsg = string.Empty;

            bool retBool = false;

            // The initializer adds the four parameters to POSTParams in order, and POST is then
            // called on the same instance. The call sits outside the try, so an exception from it
            // reaches the caller rather than ErrMsg.
            var res = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
            {
                POSTParams =
                {
                    new SendHelper.Params()
                    {
                        paramName = "auth_user",
                        paramValue = Wejscie.Login
                    },
                    new SendHelper.Params()
                    {
                        paramName = "auth_pwd",
                        paramValue = Wejscie.Pwd
                    },
                    new SendHelper.Params()
                    {
                        paramName = "kasuj",
                        paramValue = "1"
                    },
                    new SendHelper.Params()
                    {
                        paramName = "source",
                        paramValue = Wejscie.Zrodlo
                    }
                }
            }.POST(Wejscie.Url + "plik,286.htm");


            // Only the body text is read; a body that is not XML ends in the catch below.
            var rawResp = res.BodyStr;



            System.Xml.XmlDocument xmld;
            System.Xml.XmlNode xmlNode;
            System.Xml.XmlNode xmlMsg;
            try
            {
                xmld = new System.Xml.XmlDocument();
                xmld.LoadXml(rawResp);

                // prawidłowa odpowiedź: koperta error ( koperta 1/0)
                xmlNode = xmld.SelectSingleNode("/koperta/error");

                // Success needs nothing beyond the missing error node; for example, a reply of
                // <koperta/> returns true.
                if (xmlNode == null)
                {
                    retBool = true;
                }
                else if (xmlNode != null)
                {
                    retBool = false;

                    xmlMsg = xmld.SelectSingleNode("/koperta/msg");
                    if (xmlMsg != null)
                        this.ErrMsg = xmlMsg.InnerText;
                    else
                        this.ErrMsg = "Nie zwrócono błędu.";
                }
            }
            catch (Exception ex)
            {
                retBool = false;
                this.ErrMsg = ex.Message;
            }
            finally
            {
                xmlMsg = null;
                xmlNode = null;
                xmld = null;
            }
            return retBool;
        }

        /// <summary>
        /// GetString does not strip a byte order mark, so one at the start of the bytes stays as
        /// U+FEFF at the start of the string.
        /// </summary>
        private string UTF8ByteArrayToString(byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        /// <summary>
        /// GetBytes writes no byte order mark, only the encoded characters.
        /// </summary>
        private byte[] StringToUTF8ByteArray(string pXmlString)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

        /// <summary>
        /// Returns true when the reply has no error node. Results are written onto the
        /// Wejscie.Stany.Produkty items, and only items matched in the reply are added to
        /// _raport.Produkty, which must already exist; unmatched products appear nowhere in the
        /// report.
        /// </summary>
        public bool Export(ref produkty _raport)
        {
            bool retBool = false;
            this.ErrMsg = string.Empty;

            string rawData = null;

            try
            {
                // Wejscie.Stany is serialized as produkty; an object the serializer cannot write
                // ends in the catch, returning false.
                System.Xml.Serialization.XmlSerializer xsSubmit = new System.Xml.Serialization.XmlSerializer(typeof(produkty));

                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                // Encoding.UTF8 decides both the bytes written to memoryStream and the encoding
                // named in the XML declaration.
                using (System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    xsSubmit.Serialize(xmlTextWriter, Wejscie.Stany);

                    // BaseStream is the memoryStream the writer was built on, so the cast holds,
                    // and its bytes are read before the using block disposes the writer.
                    memoryStream = (System.IO.MemoryStream)xmlTextWriter.BaseStream;
                    rawData = UTF8ByteArrayToString(memoryStream.ToArray());
                }
            }
            catch (Exception ex)
            {
                // A serialization failure returns before any request is sent.
                this.ErrMsg = ex.Message;
                return false;
            }

            // Every & in the serialized XML is sent as ::amp::, so the receiver has to reverse it.
            // For example, "A&amp;B" goes out as "A::amp::amp;B".
            var res = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
            {
                POSTParams =
                {
                    new SendHelper.Params()
                    {
                        // Parameters are posted in this order: credentials, dbName, the serialized
                        // products, then Wejscie.Zrodlo.
                        paramName = "auth_user",
                        paramValue = Wejscie.Login
                    },
                    new SendHelper.Params()
                    {
                        paramName = "auth_pwd",
                        paramValue = Wejscie.Pwd
                    },
                    new SendHelper.Params()
                    {
                        paramName = "dbName",
                        paramValue = Wejscie.DBName
                    },
                    new SendHelper.Params()
                    {
                        paramName = "produkty",
                        paramValue = rawData.Replace("&","::amp::")
                    },
                    new SendHelper.Params()
                    {
                        paramName = "source",
                        paramValue = Wejscie.Zrodlo
                    }

                }
            }.POST(Wejscie.Url + "plik,286.htm");


            var rawResp = res.BodyStr;



            System.Xml.XmlDocument xmld;
            System.Xml.XmlNode xmlNode;
            System.Xml.XmlNode xmlMsg;
            try
            {
                xmld = new System.Xml.XmlDocument();
                xmld.LoadXml(rawResp);

                // prawidłowa odpowiedź: koperta error ( koperta 1/0)
                xmlNode = xmld.SelectSingleNode("/koperta/error");

                // Success is fixed before matching, so it stays true even when the reply lists no
                // products or none of them match.
                if (xmlNode == null)
                {
                    retBool = true;
                    // Each reply node updates the first Stany item whose Id and Magazyn equal its
                    // id and magazyn attribute text; for example, id="12" magazyn="1" matches the
                    // item with Id "12" and Magazyn "1". A node without id, or a matched node
                    // without magazyn, msg, action or error, throws and ends in the catch with
                    // false, after earlier matches were already added to the report.
                    System.Xml.XmlNodeList nodeList = xmld.SelectNodes("/koperta/produkty/produkt");
                    foreach (System.Xml.XmlNode xmlNodeProdukt in nodeList)
                    {
                        foreach (ERP.wyslij.stany.produkt item in Wejscie.Stany.Produkty)
                        {
                            if (xmlNodeProdukt.Attributes["id"].Value.ToString() == item.Id && xmlNodeProdukt.Attributes["magazyn"].Value.ToString() == item.Magazyn)
                            {
                                item.Msg = xmlNodeProdukt.Attributes["msg"].Value.ToString();
                                item.Action = xmlNodeProdukt.Attributes["action"].Value.ToString();
                                // Only error="1" marks the item as not received; any other value,
                                // such as "0" or "", marks it received.
                                if (xmlNodeProdukt.Attributes["error"].Value.ToString() == "1")
                                {
                                    item.Odebrano = false;
                                }
                                else
                                {
                                    item.Odebrano = true;
                                }
                                // An item matched by two reply nodes is added to the report twice.
                                _raport.Produkty.Add(item);
                                // Stopping at the first match means later Stany items sharing the
                                // same Id and Magazyn are never updated.
                                break;
                            }
                        }
                    }
                }
                else if(xmlNode != null)
                {
                    // When the reply carries an error node, _raport is left as it was.
                    retBool = false;

                    xmlMsg = xmld.SelectSingleNode("/koperta/msg");
                    if (xmlMsg != null)
                        this.ErrMsg = xmlMsg.InnerText;
                    else
                        this.ErrMsg = "Nie zwrócono błędu.";
                }
            }
            catch (Exception ex)
            {
                retBool = false;
                this.ErrMsg = ex.Message;
            }
            finally
            {
                xmlMsg = null;
                xmlNode = null;
                xmld = null;
            }
            return retBool;
        }

        /// <summary>
        /// Exact, case-sensitive match against five service names; any other name, including null,
        /// returns false.
        /// </summary>
        public bool IsImplemented(string _webserwis)
        {
            if ((_webserwis == "PrestaShop 1.6") || (_webserwis == "peltero") || (_webserwis == "Tolus") ||
                (_webserwis == "ebexo") || (_webserwis == "selly.pl"))
                return true;

            return false;
        }
    }
}
