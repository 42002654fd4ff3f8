/*
 * Uploads a product image to a remote shop service and checks whether that image is already there,
 * picking the protocol by exact comparison of the typWebserwisu setting. The constructor reads the
 * pause time, login, password, service address and auth mode through rejestry.GetRejestry. Callers
 * then fill Id, Nazwa, Nazwa2, Base64, MD5byte or ImgByte before calling Wyslij or Sprawdz. One
 * branch posts to a JSON gallery API, sending the configured service address as its key parameter.
 * Sprawdz also has a branch that works through the Connector class. All other types post form data
 * to the configured address and read an XML koperta envelope.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;

using ixraLio.pl.goshop.emo.www;

namespace ixraLio.objekty.Action
{
    public class obrazek
    {
        private string id = string.Empty;
        private string nazwa = string.Empty;
        private string nazwa2 = string.Empty;
        private string href = string.Empty;
        private string user = string.Empty;
        private string pwd = string.Empty;
        /// <summary>
        /// Stays "0" until a Wyslij reply in the XML branch carries a /koperta/id node.
        /// </summary>
        private string idImg = "0";
        private string md5byte = string.Empty;
        private string base64 = string.Empty;
        /// <summary>
        /// Any value that matches none of the compared literals falls through to the XML form-post
        /// branch.
        /// </summary>
        private string _webserwis = string.Empty;
        private bool auth;
        /// <summary>
        /// Pause in milliseconds after each XML-branch POST; the JSON branches never sleep.
        /// </summary>
        private int czasPostoju;
        private byte[] imgByte;
        /// <summary>
        /// Keeps the configured address even after href is replaced by a fixed address for one
        /// service type, so auth_url still reports the configured one.
        /// </summary>
        private string href2 = string.Empty;
        private readonly SqlConnection Conn;

        public obrazek(string _registry_ustawienia, string _registry_webserwis, SqlConnection Conn,Int32 idUstawienia)
        {
            this.Conn = Conn;
            // TryParse leaves 0 when Czas is missing or not an integer, which disables the pause.
            // For example, "500" gives a 500 ms sleep after each XML request.
            int.TryParse(rejestry.GetRejestry(idUstawienia,_registry_ustawienia, "Czas", false,Conn), out czasPostoju);
            user = rejestry.GetRejestry(idUstawienia,_registry_webserwis, "Login", true,Conn);
            pwd = rejestry.GetRejestry(idUstawienia,_registry_webserwis, "Pwd", true,Conn);
            href = rejestry.GetRejestry(idUstawienia,_registry_webserwis, "Serwis", true,Conn);
            href2  = rejestry.GetRejestry(idUstawienia,_registry_webserwis, "Serwis", true,Conn);
            // Only the exact text "True" enables credential auth; "true" or an empty value sends
            // the credentials in the form body instead.
            auth = rejestry.GetRejestry(idUstawienia,_registry_webserwis, "Auth", false,Conn) == "True" ? true : false;
            _webserwis = rejestry.GetRejestry(idUstawienia,_registry_webserwis, "typWebserwisu", false,Conn);
        }

        public string Id { get { return id; } set { this.id = value; } }

        public string Nazwa { get { return nazwa; } set { this.nazwa = value; } }

        public string Nazwa2 { get { return nazwa2; } set { this.nazwa2 = value; } }

        public string IdImg { get { return idImg; } set { this.idImg = value; } }

        public byte[] ImgByte { get { return imgByte; } set { this.imgByte = value; } }

        public string MD5byte { get { return md5byte; } set { this.md5byte = value; } }

        public string Base64 { get { return this.base64; } set { this.base64 = value; } }

        /// <summary>
        /// wyslij
        /// </summary>
        /// <returns></returns>
        public bool Wyslij()
        {
            // Exceptions from ws.POST, and in the JSON branch from Deserialize, are not caught
            // here and reach the caller. Only reading the parsed reply is guarded, and a failure
            // there gives false.
            bool ret = false;
            string s=string.Empty;

            webserwis ws;

            if (_webserwis == "RedCart.pl")
            {
                ws = new webserwis();
                // Hashtable enumeration order is not defined, but every entry goes under the same
                // parameters[0] index, so the order does not change the meaning.
                Hashtable dict = new Hashtable();
                dict.Add("products_id", this.id);
                dict.Add("image_ext", "jpg");
                dict.Add("image_data", this.base64);
                
                

                //złóż ciąg parametrów
                string strp = System.String.Empty;
                foreach (DictionaryEntry dicEntry in dict)
                {
                    // The value is URL-encoded so that '+', '/' and '=' in the base64 data survive
                    // the form body. For example, products_id 15 becomes
                    // &parameters[0][products_id]=15.
                    strp += string.Format("&parameters[0][{0}]={1}", dicEntry.Key, HttpUtility.UrlEncode(dicEntry.Value.ToString()));
                }
                //nagłówek z tokenem i modułem
                s = string.Format("key={0}&viewType=json&module=gallery&method=add{1}", href, strp);
                

                ////dodaj obrazek do produktu
                string r = ws.POST("https://api2.redcart.pl", s);

                JavaScriptSerializer jss = new JavaScriptSerializer();
                jss.RegisterConverters(new[] { new DynamicJsonConverter() });
                dynamic dyn = jss.Deserialize(r, typeof(object));

                // ret becomes true as soon as dyn.count can be read and turned into text; the
                // parsed number does not affect the result.
                try
                {
                    int a = 0;
                    int.TryParse(dyn.count.ToString(), out a);
                    ret = true;

                }
                catch
                {
                    ret = false;
                }
            }
            else
            {
                // Builds the form body from Id, Nazwa and Nazwa2 as produkt, plik and min.
                ws = new webserwis();
                //złóż ciąg
                s = String.Format("produkt={0}&plik={1}&min={2}", this.id, nazwa, nazwa2);
                
                // With auth, the credentials go to ws.Auth. Without it, they travel in the body,
                // and for one service type href is overwritten for this and every later call on
                // the instance.
                if (auth)
                {
                    ws.Auth = new NetworkCredential(user, pwd);
                }
                else
                {
                    s += String.Format("&auth_user={0}&auth_pwd={1}&auth_url={2}", user, pwd, href2);
                    if (_webserwis == "Click Shop")
                    { href = "https://www.shopbridge.example/clickshop/"; }

                }
                // href is used as a base address with ?action=img appended, so the configured
                // value must not already contain a query.
                string r = ws.POST(href + "?action=img", s);

                // The pause runs after the reply has arrived and before it is parsed, which spaces
                // out consecutive calls to the service.
                if (czasPostoju > 0) System.Threading.Thread.Sleep(czasPostoju);

                try
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(r);
                    XmlNode xn = xd.SelectSingleNode("/koperta/error");

                    // true only when /koperta/error reads exactly "0". Any other text, or a
                    // missing node, gives false.
                    if (xn != null)
                    {
                        //error
                        if (xn.InnerText == "0")
                            ret = true;
                        else
                            ret = false;
                    }
                    else
                        ret = false;

                    //ID numer obrazka na serserwisie
                     xn = xd.SelectSingleNode("/koperta/id");
                    // The id is read whether or not error was "0", so idImg can change even when
                    // the result is false.
                    if (xn != null)
                       this.idImg = xn.InnerText;
                }
                catch
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// sprawdz czy istnieje taki plik
        /// </summary>
        /// <returns></returns>
        public bool Sprawdz()
        {
            // The three branches read the reply differently. Only the XML branch sleeps
            // afterwards, and only the Connector branch catches every exception and logs it.
            bool ret = false;

            if (_webserwis == "GOshop") 
            {
                // Authenticates, looks up the product number for Id, asks whether an image with
                // MD5byte already exists, and uploads ImgByte only when that check says no. This
                // requires MD5byte and ImgByte to be set beforehand.
                Connector gr = null;
                try
                {
                    gr = new Connector
                    {
                        Url = href
                    };

                    if (gr.doAuth(this.user, this.pwd))
                    {
                        int productID = 0;
                        productID = gr.getProductID(this.id);

                        // A product number of 0 or below means the lookup found nothing, and no
                        // image check or upload happens.
                        if (productID > 0)
                        {
                            if (!gr.checkProductImageMD5(this.md5byte, productID))
                            {
                                if (!gr.addProductImage(productID, this.imgByte, false))
                                {
                                    ret = false;
                                }
                                else
                                {
                                    ret = true;
                                }
                            }
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                    ret = true;
                }
                catch (Exception ex)
                {
                    ret = false;
                    // Logs through EventLog on the same SqlConnection the constructor received,
                    // with Source set before WriteEntry.
                    EventLog eventLog = new EventLog(this.Conn);
                    eventLog.Source = "Action2osCommerce";
                    eventLog.WriteEntry("Błąd przy dodawaniu obrazka do produktu. (webservice GOShop). Opis : " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
                finally
                {
                    gr = null;

                }

            }
            else if (_webserwis == "RedCart.pl")
            {
                webserwis ws = new webserwis();
                // Uses method=select on the gallery module to query images by product id and image
                // name.
                Hashtable dict = new Hashtable();
                dict.Add("products_id", this.id);
                dict.Add("image", this.nazwa);
                

                //złóż ciąg parametrów
                string strp = System.String.Empty;
                foreach (DictionaryEntry dicEntry in dict)
                {
                    strp += string.Format("&parameters[0][{0}]={1}", dicEntry.Key, dicEntry.Value);
                }

                
                //nagłówek z tokenem i modułem
                string s = string.Format("key={0}&viewType=json&module=gallery&method=select{1}", href, strp);
                
                               

                string r = string.Empty;
                // As in Wyslij, POST and Deserialize sit outside the try, so their exceptions
                // propagate.
                r = ws.POST("https://api2.redcart.pl", s);

                //////////parser json 
                JavaScriptSerializer jss = new JavaScriptSerializer();
                jss.RegisterConverters(new[] { new DynamicJsonConverter() });
                dynamic dyn = jss.Deserialize(r, typeof(object));


                try
                {
                    int a = 0;
                    int.TryParse(dyn.count.ToString(), out a);
                    // For example, count "3" gives false. Count "0", or a count that fails
                    // TryParse (which leaves a at 0), gives true.
                    if (a > 0)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            else
            {
                //złóż ciąg
                string szukane = String.Format("produkt={0}&plik={1}", this.id, nazwa);

                

                //połącz z serwisem
                webserwis ws = new webserwis();
                // Uses the same credential handling and fixed-address override as the XML branch
                // of Wyslij, but with action=sprImg.
                if (auth)
                {
                    //ominięcie credentiali w przypadku autoryzacji
                    ws.Auth = new NetworkCredential(user, pwd);
                }
                else
                {
                    szukane += String.Format("&auth_user={0}&auth_pwd={1}&auth_url={2}", user, pwd, href2);
                    if (_webserwis == "Click Shop")
                    { href = "https://www.shopbridge.example/clickshop/"; }
                }

                string r = ws.POST(href + "?action=sprImg", szukane);

                if (czasPostoju > 0) System.Threading.Thread.Sleep(czasPostoju);

                try
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(r);
                    XmlNode xn = xd.SelectSingleNode("/koperta/obrazek");
                    // true only when /koperta/obrazek reads exactly "0". A missing node or a
                    // non-XML reply gives false.
                    if (xn != null)
                    {
                        if (xn.InnerText == "0")
                            ret = true;
                        else
                            ret = false;
                    }
                    else
                        ret = false;

               }
                catch
                {
                    ret = false;
                }
            }


            return ret;
        }
        /// <summary>
        /// zwraca informacje jaki webservis obsluguje
        /// </summary>
        /// <returns>typ webserwisu</returns>
        public string TypWebserwisu()
        {
            // Returns the text of /koperta/webserwis, or an empty string when the node is missing
            // or the reply is not XML.
            string ret = string.Empty;

            //złóż ciąg
            string szukane = string.Empty; 

            //połącz z serwisem
            webserwis ws = new webserwis();
            if (auth)
            {
                //ominięcie credentiali w przypadku autoryzacji
                ws.Auth = new NetworkCredential(user, pwd);
            }
            else
            {
                // szukane starts empty, so the credential string begins without a leading '&'.
                szukane += String.Format("auth_user={0}&auth_pwd={1}&auth_url={2}", user, pwd, href2);
                if (href == "Click Shop")
                { href = "https://www.shopbridge.example/clickshop/"; }
            }

            string r = ws.POST(href + "?action=sprWersje", szukane);

            // Sleeps before parsing, as the other XML calls do.
            if (czasPostoju > 0) System.Threading.Thread.Sleep(czasPostoju);

            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(r);
                XmlNode xn = xd.SelectSingleNode("/koperta/webserwis");
                if (xn != null)
                {
                    ret = xn.InnerText;
                }
            }
            catch
            {
                ret = string.Empty;
            }



            return ret;
        }
    }

  
}
