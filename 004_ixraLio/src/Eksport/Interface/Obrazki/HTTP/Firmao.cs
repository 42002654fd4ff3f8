/*
 * Sends each image to the shop immediately inside Send. Images already recorded in the
 * zdjecia_w_sklepie table of the ModelERP database at ConnStr for the same settings id, md5 and
 * product are skipped. A new upload goes through the static Shops.Firmao.DoRequestImage to
 * products/{po_Produkt}/documentsUpload. A positive number from that call is stored with the md5,
 * so the same picture is not sent again. SendCollectedImages is empty because nothing is queued.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ixraLio.DataNew;
using bralaVik.Helpers.New;
using ixraLio.Model;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Firmao;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class Firmao : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }

        /// <summary>
        /// Konstruktor dla Firmao
        /// </summary>
        public Firmao()
        {
            this.evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return true;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            // Returns the table from pomoc.dtZdjecia() with no rows added.
            return pomoc.dtZdjecia();
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool Send()
        {
            string body = string.Empty;
            string respons = string.Empty;

            try
            {
                using (var ctx = new DataNew.ModelERP(ConnStr))
                {

                    // The stored product id is compared as text, so po_Produkt "0125" never
                    // matches a stored 125 and the image is uploaded again.
                    var tab = ctx.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == IdUstawienia && a.zws_md5 == atrybuty.md5 && (a.zws_IdProduktu.ToString() == atrybuty.po_Produkt)).FirstOrDefault();

                    if (tab == null)
                    {
                        // body and respons receive the request and response text from
                        // DoRequestImage; the returned int is what decides whether a row is saved.
                        int zdjeciaKlienta = Eksport.Shops.Firmao.DoRequestImage(
                            $"products/{atrybuty.po_Produkt}/documentsUpload",
                            atrybuty,
                            out body,
                            out respons);

                        // Only a positive result is recorded. A result of 0 or below leaves no
                        // row, so the next Send for this image tries the upload again.
                        if (zdjeciaKlienta > 0)
                        {
                            // po_Produkt must hold an integer here; int.Parse throws otherwise,
                            // and the catch below takes the exception.
                            ctx.zdjecia_w_sklepie.Add(new DataNew.zdjecia_wsklepie
                            {
                                zws_IdProduktu = int.Parse(atrybuty.po_Produkt),
                                zws_IdSklepu = zdjeciaKlienta,
                                zws_IdUstawienia = IdUstawienia,
                                zws_md5 = atrybuty.md5
                            });
                            ctx.SaveChanges();
                        }
                    }
                    else { return false; }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is appended to the existing errMsg rather than replacing it, and
                // the method still returns true below.
                atrybuty.odebrane.errMsg += ex.Message;
            }

            return true;
        }

        public void SendCollectedImages()
        {

        }
    }
}
