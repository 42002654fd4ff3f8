/*
 * Pulls catalogue data from a SOAP service through the generated export proxy and saves it as
 * local XML files. The constructor reads login and password from the registry. Every instance
 * method logs in with zaloguj first and passes the returned session id to each later call.
 * GetTowary, GetKategoria, GetCeny and GetDostepne build an XML string by concatenation, parse it
 * with XmlDocument and save it. They return true with ErrMsg cleared, or false with the exception
 * text. GetZdjecie is static and reads its own credentials.
 */
using System;
using System.Net;
using System.Xml;
using ixraLio.pl.com.zalvavo.www;
using ixraLio.Helpers;
using System.IO;
//
namespace ixraLio.objekty.online.Zalvavo
{
    public class pobierz
    {
        /// <summary>
        /// Filled once in the constructor from the registry and sent with every zaloguj call.
        /// </summary>
        private string login = string.Empty;
        private string pwd = string.Empty;
        private string errMsg = string.Empty;
        /// <summary>
        /// Read-only from outside; each instance method clears it on success and sets it to the
        /// exception message on failure.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
        }

        public pobierz(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LZalvavo", true, Conn);
            this.pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PZalvavo", true, Conn);
        }

        /// <summary>
        /// Logs in, fetches one image by numeric index, decodes the base64 reply with
        /// base64.Base64Decode and writes the bytes to _fileOut, overwriting any existing file.
        /// Returns true on success and false if any step throws.
        /// </summary>
        public static Boolean GetZdjecie(String _indeks, String _fileOut, String _registry_Logowanie, String errMsg, String Conn, String idUstawienia)
        {
            String logi = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LZalvavo", true, Conn);
            String h = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PZalvavo", true, Conn);
            //
            bool result = true;
            string response = string.Empty;
            try
            {
                int indeks = 0;
                // A non-numeric _indeks leaves indeks at 0, and that 0 is still sent to the
                // service.
                int.TryParse(_indeks, out indeks);
                export WS1 = new export();
                string sessid = WS1.zaloguj(logi, h);
                byte[] Image = base64.Base64Decode(WS1.pobierzZdjecie(sessid, indeks));
                //
                File.WriteAllBytes(_fileOut, Image);
                result = true;
                errMsg = string.Empty;
                //
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                response = string.Empty;
            }
            return result;
        }
        //
        public Boolean GetTowary(string _fileOut)
        {
            // Logs in and fetches the products together with a transaction id. It writes one
            // produkt element per product with its first category and fields, saves the file, and
            // only then confirms the transaction.
            Boolean result = true;
            XmlDocument xxml = new XmlDocument();
            String response = string.Empty;
            export WS1 = null;
            try
            {
                WS1 = new export();
                string sessid = WS1.zaloguj(this.login, this.pwd);
                produktyTransakcja produktyTrx = WS1.pobierzProdukty(sessid, 0);
                // A null product array makes the loop throw, so nothing is saved and the
                // transaction is not confirmed.
                produkt[] produkty = produktyTrx.produkty;
                response = "<produkty>";
                //
                foreach (produkt prod in produkty)
                {
                    //<produkt>
                    produkt produkt = prod;
                    // One extra service call per product, so a run makes N plus 3 calls in all:
                    // 100 products mean 103 calls counting login, fetch and confirmation.
                    Kategoria[] categories = WS1.pobierzKategoriePoIndeksie(sessid, produkt.indeks);
                    response += "<produkt>";
                    // The break keeps only the first category; a product with none gets no
                    // kategoria element.
                    foreach (Kategoria kategoria in categories)
                    {
                        // Each value sits in CDATA, so characters such as < and & in text need no
                        // escaping. {1} is the tag name and {0} the value, so tytul Abc becomes a
                        // tytul element holding CDATA Abc.
                        response += string.Format("<{1}><![CDATA[{0}]]></{1}>", kategoria.kategoria, "kategoria");
                        break;
                    }
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.artykuly_powiazane, "artykuly_powiazane");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.autor, "autor");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.cena_netto, "cena_netto");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.cena_sugerowana, "cena_sugerowana");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.data_wprowadzenia, "data_wprowadzenia");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.dostepnosc, "dostepnosc");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.ean, "ean");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.indeks, "indeks");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.indeks_katalogowy, "indeks_katalogowy");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.isbn, "isbn");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.opis, "opis");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.oprawa, "oprawa");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.rok_wydania, "rok_wydania");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.strony, "strony");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.tytul, "tytul");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.vat, "vat");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.wydawnictwo, "wydawnictwo");
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.wymiary, "wymiary");
                    // The zdjecie element repeats the product's indeks, the same key GetZdjecie
                    // takes to download the image.
                    response += string.Format("<{1}><![CDATA[{0}]]></{1}>", produkt.indeks, "zdjecie");
                    response += "</produkt>";
                    //</produkt>
                }
                response += "</produkty>";
                // The string goes through zleZnaki.XmlString before LoadXml, which throws on XML
                // that still does not parse. That throw, or any Save failure, skips the
                // confirmation below.
                xxml.LoadXml(zleZnaki.XmlString(response));
                xxml.Save(_fileOut);
                //
                string transactionId = produktyTrx.transakcja;
                // Sends confirmation for produktyTransakcja
                WS1.potwierdzTransakcje(sessid, transactionId);
                //
                result = true;
                this.errMsg = string.Empty;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                xxml = null;
                response = string.Empty;
                WS1 = null;

            }
            return result;
        }

        /// <summary>
        /// Logs in, fetches the category tree, flattens it with Rekurencja under a kategorie root
        /// and saves it.
        /// </summary>
        public Boolean GetKategoria(string _fileOut)
        {
            Boolean result = true;
            XmlDocument xxml = new XmlDocument();
            String response = string.Empty;
            //
            try
            {
                //
                export WS1 = new export();
                string sessid = WS1.zaloguj(this.login, this.pwd);
                kategoria[] categories = WS1.pobierzKategorie(sessid);
                response = "<kategorie>";
                // Top-level categories get parent 0.
                response += Rekurencja(categories, 0);
                response += "</kategorie>";
                //
                xxml.LoadXml(zleZnaki.XmlString(response));
                xxml.Save(_fileOut);
                result = true;
                this.errMsg = string.Empty;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                xxml = null;
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Walks the tree depth first, writing each category before its subcategories, tagged with
        /// the id of its parent. Example: category 5 holding 7, which holds 9, gives rows for 5
        /// with parent 0, 7 with parent 5, then 9 with parent 7.
        /// </summary>
        private String Rekurencja(kategoria[] _kategorie, int rodzic)
        {
            string _return = string.Empty;
            foreach (kategoria k in _kategorie)
            {
                _return += string.Format("<kategoria id=\"{0}\" nazwa=\"{1}\" rodzic=\"{2}\"/>", k.id.ToString(), k.nazwa, rodzic);
                // A null podkategorie ends that branch; recursion depth equals tree depth.
                if (k.podkategorie != null)
                {
                    _return += this.Rekurencja(k.podkategorie, k.id);
                }
            }
            return _return;
        }

        /// <summary>
        /// Logs in, fetches prices and writes one book element per price with net, suggested and
        /// VAT values, under a prices root stamped with the current date. All three catch blocks
        /// handle errors the same way.
        /// </summary>
        public bool GetCeny(string _fileOut)
        {
            Boolean result = true;
            XmlDocument xxml = new XmlDocument();
            String response = string.Empty;
            try
            {
                export ws = new export();
                string sessid = ws.zaloguj(this.login, this.pwd);
                produktCena[] ceny = ws.pobierzCeny(sessid, 1);
                // Output the results
                string d = "<prices  updated=\"" + DateTime.Now.ToLongDateString() + "\">";
                foreach (var cena in ceny)
                {
                    d += string.Format("<book indeks=\"{0}\" cena=\"{1}\" detal=\"{2}\"  vat=\"{3}\" />", cena.indeks, cena.cena_netto, cena.cena_sugerowana, cena.vat);
                }
                d += "</prices>";
                xxml.LoadXml(zleZnaki.XmlString(d));
                xxml.Save(_fileOut);
                //
                result = true;
                this.errMsg = string.Empty;
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            catch (WebException exw)
            {
                this.errMsg = exw.Message;
                result = false;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                xxml = null;
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Writes one book element per available index, holding its raw stan and a derived ilosc.
        /// </summary>
        public bool GetDostepne(string _fileOut)
        {
            Boolean result = true;
            XmlDocument xxml = new XmlDocument();
            String response = string.Empty;
            try
            {
                //
                export ws = new export();
                string sessid = ws.zaloguj(this.login, this.pwd);
                indeks[] dostepne = ws.pobierzDostepne(sessid);
                response = "<avail updated=\"" + DateTime.Now.ToShortDateString() + "\">";

                foreach (indeks da in dostepne)
                {
                    int ilosc = 0;
                    // The comparison ignores case through ToLower: stan Jest or JEST gives ilosc
                    // 10 and any other value gives 1. A null stan throws, and the method returns
                    // false.
                    if (da.stan.ToLower() == "jest")
                    {
                        ilosc = 10;
                    }
                    else
                    { ilosc = 1; }
                    response += string.Format("<book indeks=\"{0}\" dostepnosc=\"{1}\" ilosc=\"{2}\" />", da.indeks1, da.stan, ilosc.ToString());
                }
                response += "</avail>";
                xxml.LoadXml(zleZnaki.XmlString(response));
                xxml.Save(_fileOut);
                result = true;
                this.errMsg = string.Empty;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                xxml = null;
                response = string.Empty;
            }
            //
            return result;
        }

        /// <summary>
        /// Succeeds when zaloguj returns without throwing; the session id is not inspected.
        /// </summary>
        public Boolean GetCheck()
        {
            Boolean result = true;
            //
            try
            {
                export WS1 = new export();
                string sessid = WS1.zaloguj(this.login, this.pwd);
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
            }
            //
            return result;
        }
    }
}
