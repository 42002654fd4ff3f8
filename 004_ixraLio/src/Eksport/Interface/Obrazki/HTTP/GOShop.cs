/*
 * Implements the same image operations against a SOAP Connector service instead of form posts.
 * Send and Pobierz each create a fresh Connector on url and authenticate with auth_user and
 * auth_pwd before any other call. Send uploads the bytes in atrybuty unless the service already
 * holds an image with the same MD5 for that product. Pobierz walks every product in pages of 100
 * and lists image paths into a pomoc.dtZdjecia table. PobierzTylkoZdjecia and CheckImage make no
 * call and return an empty list and false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using bralaVik.Helpers.New;
using ixraLio.pl.goshop.emo.www;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class GOShop : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }

        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }

        public string TypWebserwisu { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }


        public GOShop()
        {
            evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// Returns true both after a successful upload and when checkProductImageMD5 reports the
        /// image as already present, in which case nothing is sent. A product id that does not
        /// parse as an int is passed as 0.
        /// </summary>
        public bool Send()
        {
            bool wyslano = true;
            Connector soapClient;

            try
            {

                soapClient = new Connector();
                soapClient.Url = url;

                if (soapClient.doAuth(auth_user, auth_pwd))
                {
                    int ProductId = 0;
                    int.TryParse(atrybuty.po_Produkt, out ProductId);

                    if (!soapClient.checkProductImageMD5(atrybuty.md5byte, ProductId))
                    {
                        if (!soapClient.addProductImage(ProductId,atrybuty.imgByte, false))
                        {
                            atrybuty.odebrane.errMsg = "Błąd przy dodawaniu zdjęcia do produktu.";
                            wyslano = false;
                        }
                        else
                        {
                            wyslano = true;
                        }
                    }
                }
                else
                {
                    // Failed authentication is reported only through errMsg, and the exceptions
                    // caught below also go to errMsg, not to evLog.
                    atrybuty.odebrane.errMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    wyslano = false;
                }
            }
            catch (Exception ex)
            {
                wyslano = false;
                atrybuty.odebrane.errMsg = "Błąd przy dodawaniu obrazka do produktu. (webservice GOShop). Opis : " + ex.Message;
            }
            finally
            {
                soapClient = null;
            }

            return wyslano;
        }

        public void SendCollectedImages()
        {
           
        }

        public DataTable Pobierz(DataTable dtProdukty,string szukajNazwa, Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm )
        {
            DataTable dtProdukciki = (DataTable)pomoc.dtZdjecia();
            Connector soapClient;
            try
            {

                soapClient = new Connector();
                soapClient.Url = url;

                if (soapClient.doAuth(auth_user, auth_pwd))
                {
                    int prodType = -1;
                    DateTime datica = DateTime.Parse("2000-01-01");

                    // The number of pages is the product count divided by 100, truncated, plus
                    // one: 250 products give 2.5 and so pages 1 to 3, and exactly 200 products
                    // also give pages 1 to 3.
                    decimal ListCount = (decimal)soapClient.getProductsListCount(-1, prodType, datica, DateTime.Now) / 100;

                    for (int o = 1; o <= (int)ListCount + 1; o++)
                    {
                        foreach (ApiProductStruct produkcik in soapClient.getProductsList(-1, prodType, datica,DateTime.Now, o, 100))
                        {
                            string[] lImages = soapClient.getImageList(produkcik.productID);

                            bool glowne = true;

                            Uri myUri = new Uri(this.url);
                            // adres is the absolute url with its path text removed, which for a
                            // url without a query leaves scheme and host; stripping it from each
                            // image address leaves a path relative to the shop.
                            string adres = myUri.AbsoluteUri.ToString().Replace(myUri.AbsolutePath.ToString(), string.Empty);

                            foreach (string s2 in lImages)
                            {
                                DataRow newR2 = dtProdukciki.NewRow();

                                newR2["Symbol"] = produkcik.catalogNumber;
                                newR2["Sciezka"] = s2.Replace(adres, string.Empty);
                                // The first image listed for each product is marked as default
                                // with "1", and every later one with "0".
                                newR2["Domyslne"] = glowne ? "1" : "0";
                                dtProdukciki.Rows.Add(newR2);
                                glowne = false;
                            }
                        }
                    }
                }
                else
                {
                    // Bad credentials are logged as CRITICAL rather than ERROR, and the table is
                    // returned empty.
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.",
                        ShopId = this.IdUstawienia,
                        Type = EventType.CRITICAL
                    });
                }
            }
            catch (Exception ex)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd podczas metody pobieranie. Opis: {ex.Message}",
                    ShopId = this.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.ERROR
                });
            }
            finally
            {
                soapClient = null;
            }

            return dtProdukciki;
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
