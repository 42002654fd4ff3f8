/*
 * Sends the whole shipment list to a shop connector in one form POST. Wejscie.List is serialized
 * to UTF-8 XML and posted, together with the login and password, to the add_order_tracking_number
 * dispatch under Wejscie.Url. The XML reply takes one of two forms. A /koperta/error envelope
 * fails the export and puts the envelope's message into ErrMsg. Otherwise there is one /listy/list
 * node per document, and its msg, action and error attributes are copied onto the _raport entry
 * with the same Dokument. Export returns true only when the reply parses and has no error node.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.List
{
    class CSCart : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public CSCart()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool result = false;
            ErrMsg = string.Empty;

            string xmlToSend = null;
            try
            {
                XmlSerializer ser_controller = new XmlSerializer(typeof(ERP.wyslij.listy.listy));
                // The serializer writes into an in-memory stream, and
                // Serializacja.UTF8ByteArrayToString then turns those bytes back into a string.
                XmlTextWriter wrt = new XmlTextWriter(new MemoryStream(), Encoding.UTF8);
                ser_controller.Serialize(wrt, Wejscie.List);

                xmlToSend = Serializacja.UTF8ByteArrayToString(((MemoryStream)wrt.BaseStream).ToArray());

            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }

            Shops.NewWebservice ws = new Shops.NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            ws.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
            ws.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
            // Every & in the XML is sent as ::amp:: in the listy field.
            ws.POSTParams.Add(new SendHelper.Params() { paramName = "listy", paramValue = xmlToSend.Replace("&", "::amp::") });

            // Url is joined directly to index.php, so it must end with a slash.
            var output = ws.POST(string.Format("{0}index.php?dispatch=emo_connector.{1}", Wejscie.Url, "add_order_tracking_number"));


            try
            {
                XmlNode errignode;
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(output.BodyStr);

                errignode = xd.SelectSingleNode("/koperta/error");
                if (errignode == null)
                {
                    result = true;

                    // Reply nodes are matched to report entries by document. An entry with no
                    // matching node keeps its previous Msg, Action and Odebrano.
                    foreach (XmlNode xitem in xd.SelectNodes("/listy/list"))
                    {
                        foreach (ERP.wyslij.listy.list lpitem in _raport.Listy_przewozowe)
                        {
                            // Only the first report entry with this Dokument is updated. If the
                            // dokument, msg, action or error attribute is missing, a
                            // NullReferenceException is thrown, and the catch below sets result to
                            // false.
                            if (xitem.Attributes["dokument"].Value.ToString() == lpitem.Dokument)
                            {
                                lpitem.Msg = xitem.Attributes["msg"].Value.ToString();
                                lpitem.Action = xitem.Attributes["action"].Value.ToString();
                                // Only the value "1" means failure. Any other error value marks
                                // the entry as received.
                                if (xitem.Attributes["error"].Value.ToString() == "1")
                                {
                                    lpitem.Odebrano = false;
                                    break;
                                }
                                lpitem.Odebrano = true;
                                break;
                            }
                        }
                    }
                }
                else if (errignode != null)
                {
                    result = false;
                    XmlNode errmsgnode = xd.SelectSingleNode("/koperta/msg");
                    if (errmsgnode != null)
                    {
                        ErrMsg = errmsgnode.InnerText;
                    }
                    else
                    {
                        // This text is used when the error envelope has no msg node.
                        ErrMsg = "Nie zwrócono błędu.";
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }
    }



}
