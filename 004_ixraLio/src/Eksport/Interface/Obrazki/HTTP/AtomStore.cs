/*
 * Sends one product image to an AtomStore shop through its SOAP service and records what was sent
 * in the ERP database, so the same image is not sent twice. Send depends on atrybuty,
 * IdUstawienia, ConnStr, url and the login pair being set beforehand. It reads the history of
 * images already uploaded for this settings id and product, compares MD5 values, posts the image
 * as XML and, on an "ok" reply, stores a new history row. The other interface members return empty
 * results or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using bralaVik.Helpers.New;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class AtomStore : iHTTP
    {
        public bool Sandbox { set; get; }
        public long MagazynId { set; get; }
        public string url { set; get; }
        public string auth_user { set; get; }
        public string auth_pwd { set; get; }
        public string TypWebserwisu { set; get; }
        public string client_id { set; get; }
        public string client_secret { get; set; }
        public zdjecie atrybuty { set; get; }
        public int IdUstawienia { set; get; }
        public List<EventLogHelper> evLog { set; get; }
        public string App { set; get; }
        public string ConnStr { get; set; }

        public AtomStore()
        {
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Returns true only when the shop accepted the image and the history row was saved; false
        /// covers a duplicate, a rejected reply and any exception, and only the last two add text
        /// to atrybuty.odebrane.errMsg.
        /// </summary>
        public bool Send()
        {
            bool sukces = false;
            try
            {
                using (DataNew.ModelERP ERP = new DataNew.ModelERP(ConnStr))
                {
                    string odp = string.Empty;
                    // The product id column is compared as text with po_Produkt, so both must have
                    // the same textual form, for example 15 and "15".
                    List<DataNew.zdjecia_wsklepie> Lista = ERP.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_IdProduktu.ToString() == atrybuty.po_Produkt).ToList();

                    // A recorded row with the same MD5 means this image was already uploaded, so
                    // nothing is sent and sukces stays false.
                    if (Lista.Where(a => a.zws_md5 == atrybuty.md5).FirstOrDefault() == null)
                    {
                        // The position follows the images already recorded: with two rows in Lista
                        // the new image gets weight 3, and 3 is also stored as zws_IdSklepu.
                        int intKolejnyObrazek = Lista.Count() + 1;
                        // The symbol and name are XML-escaped before being concatenated.
                        string body = "<product_images>"
                            + "<product_image>"
                            + "<code>" + System.Security.SecurityElement.Escape(atrybuty.po_Symbol) + "</code>"
                            + "<image_name>" + System.Security.SecurityElement.Escape(atrybuty.po_Nazwa) + "</image_name>"
                            + "<image_content>" + atrybuty.base64 + "</image_content>"
                            + "<image_external_id>" + atrybuty.po_KluczObcy + "</image_external_id> "
                            + "<active>1</active> "
                            + "<weight>" + intKolejnyObrazek.ToString() + "</weight> "
                            + "</product_image>"
                            + "</product_images>";

                        using (AtomApiServicePortTypeClient Klient = new AtomApiServicePortTypeClient())
                        {
                            Klient.Endpoint.Address = new EndpointAddress(new Uri(url)); //ustawienie adresu WWW, api.php, pod który będzie się podłączać klient

                            odp = Klient.SetProductsImages(new calbetro.WSDL.AtomApiService.auth() { login = auth_user, password = auth_pwd }, new message() { xml = body });

                            // The reply is lower-cased before comparing, so "OK" and "Ok" count as
                            // success too; any other text is treated as an error message.
                            if (odp.ToLower() == "ok") //wynik zdjęcia
                            {
                                // Saving the MD5 here is what makes the duplicate check above skip
                                // this image on later runs.
                                ERP.zdjecia_w_sklepie.Add(new DataNew.zdjecia_wsklepie()
                                {
                                    zws_IdProduktu = int.Parse(atrybuty.po_Produkt),
                                    zws_IdSklepu = intKolejnyObrazek,
                                    zws_IdUstawienia = IdUstawienia,
                                    zws_md5 = atrybuty.md5
                                });

                                ERP.SaveChanges();

                                sukces = true;
                            }
                            else
                            {
                                atrybuty.odebrane.errMsg += odp;
                                sukces = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sukces = false;
                // Messages are appended, not replaced, so errors from several calls on the same
                // atrybuty accumulate.
                atrybuty.odebrane.errMsg += ex.Message;
            }

            return sukces;
        }

        public void SendCollectedImages()
        {
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            // Returns the table built by pomoc.dtZdjecia(); none of the arguments affect the
            // result.
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool CheckImage()
        {
            return false;
        }
    }
}
