/*
 * Downloads one supplier's product XML for a customer code held in settings, and turns that XML
 * into a DataSet of products, technical parameters and categories. The constructor reads only the
 * login, which GetFile puts into the request address; GetCheck reuses GetFile against a temporary
 * file. The ds method loads a saved file and fills Produkty with one row per produkt element,
 * Technika with one row per parameter and Kategoria with one row per distinct category, then
 * attaches the three tables. Errors are never thrown; they end up in ErrMsg, which is read-only
 * from outside.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;

namespace ixraLio.objekty.online.bajtel
{
    public class online
    {
        #region pola
        private string login = string.Empty;

        private string pwd = string.Empty;

        /// <summary>
        /// Starts empty and holds the text of the last failure. Only GetFile clears it on success,
        /// so after ds it may still hold an older message.
        /// </summary>
        private string errMsg = string.Empty;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        #endregion
        #region konstruktory
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="_registry_Logowanie">Ścieżka rejestry</param>
        /// <param name="app">Aplikacja</param>
        /// <param name="Conn">Conn co wyrzuci na rejestry</param>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Only the login is loaded; GetFile refuses to run while it is empty.
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BajtelLogin", true, Conn);
        }
        /// <summary>
        /// Wczytanie pliku XML z produktami do DataSet
        /// </summary>
        /// <param name="_file">XML z produktami</param>
        /// <returns></returns>
        public DataSet ds(string _file)
        {
            // A new DataSet is returned whether or not the import succeeds.
            DataSet ds = new DataSet();

            // Produkty
            DataTable dtProdukty = new DataTable("Produkty");
            DataColumn dc;

            // Every column is a string with AllowDBNull false. The optional description and image
            // columns default to an empty string; a product node missing any other mapped child
            // leaves that cell null, so adding its row throws and the whole import falls
            // into the catch.
            dc = new DataColumn("Id", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("PN", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Nazwa", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Kategoria", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Producent", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Waluta", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Cena netto", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Cena SRP", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Dostepny", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Skrocony", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dc.DefaultValue = string.Empty;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Opis", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dc.DefaultValue = string.Empty;
            dtProdukty.Columns.Add(dc);

            dc = new DataColumn("Zdjecie", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dc.DefaultValue = string.Empty;
            dtProdukty.Columns.Add(dc);
            
            // Techniczne
            DataTable dtTechniczne = new DataTable("Technika");
            // Technika rows hold one parameter each and are tied to a product only through the
            // product's Id value.
            dc = new DataColumn("Id", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtTechniczne.Columns.Add(dc);

            dc = new DataColumn("Nazwa", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtTechniczne.Columns.Add(dc);

            dc = new DataColumn("Wartość", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtTechniczne.Columns.Add(dc);

            //Kategoria

            DataTable dtKategoria = new DataTable("Kategoria");
            // Kategoria holds one row per distinct category, filled by DodajKategorie while
            // products are read.
            dc = new DataColumn("Id", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtKategoria.Columns.Add(dc);

            dc = new DataColumn("Nazwa", System.Type.GetType("System.String"));
            dc.AllowDBNull = false;
            dtKategoria.Columns.Add(dc);

            try
            {
                XmlDocument doc = new XmlDocument();
                // Load reads the file from disk; a missing file or malformed XML throws at once,
                // before any rows are built.
                doc.Load(_file);
                foreach (XmlNode nodeProdukty in doc.SelectNodes("/produkty/produkt"))
                {
                    DataRow dr = dtProdukty.NewRow();
                    // Children are matched by element name, so their order within a produkt does
                    // not matter, except that dane_techniczne copies the Id already set. Elements
                    // with any other name are skipped.
                    foreach (XmlNode node in nodeProdukty)
                    {
                        switch (node.Name)
                        {
                            case "id":
                                {
                                    dr["Id"] = node.InnerText.ToString();
                                    break;
                                }
                            case "nr_kat":
                                {
                                    dr["PN"] = node.InnerText.ToString();
                                    break;
                                }
                            case "nazwa":
                                {
                                    dr["Nazwa"] = node.InnerText.ToString();
                                    break;
                                }
                            case "kategoria":
                                {
                                    // Each occurrence of a category name is passed to
                                    // DodajKategorie, which adds a Kategoria row only the first
                                    // time that name's key appears. The product row keeps the
                                    // plain name, not the key.
                                    DodajKategorie(node.InnerText.ToString(), dtKategoria);
                                    dr["Kategoria"] = node.InnerText.ToString();
                                    break;
                                }
                            case "marka":
                                {
                                    dr["Producent"] = node.InnerText.ToString();
                                    break;
                                }
                            case "waluta":
                                {
                                    dr["Waluta"] = node.InnerText.ToString();
                                    break;
                                }
                            case "cena_dealera":
                                {
                                    // Dots are swapped for commas, so a price of 12.50 is stored
                                    // as the text 12,50. The value stays a string and is not
                                    // parsed here.
                                    dr["Cena netto"] = node.InnerText.ToString().Replace(".", ",");
                                    break;
                                }
                            case "cena_detaliczna":
                                {
                                    dr["Cena SRP"] = node.InnerText.ToString().Replace(".", ",");
                                    break;
                                }
                            case "stan_magazynowy":
                                {
                                    // The stock level gets the same dot-to-comma change, so 3.0
                                    // becomes 3,0.
                                    dr["Dostepny"] = node.InnerText.ToString().Replace(".", ",");
                                    break;
                                }
                            case "opis":
                                {
                                    dr["Skrocony"] = node.InnerText.ToString();
                                    break;
                                }
                            case "opis_pelny":
                                {
                                    dr["Opis"] = node.InnerText.ToString();
                                    break;
                                }
                            case "zdjecie_duze":
                                {
                                    dr["Zdjecie"] = node.InnerText.ToString();
                                    break;
                                }
                            case "dane_techniczne":
                                {
                                    // Every child of dane_techniczne becomes one Technika row
                                    // carrying its nazwa and wartosc attributes. A child lacking
                                    // either attribute throws and stops the whole import.
                                    foreach (XmlNode nodeTech in node.ChildNodes)
                                    {
                                        DataRow dr_tech = dtTechniczne.NewRow();
                                        // The Id is copied from the product row as set so far, so
                                        // the id element must come before dane_techniczne.
                                        // Otherwise the cell is null, and adding the row throws
                                        // because the column disallows nulls.
                                        dr_tech["Id"] = dr["Id"];
                                        dr_tech["Nazwa"] = nodeTech.Attributes["nazwa"].Value.ToString();
                                        dr_tech["Wartość"] = nodeTech.Attributes["wartosc"].Value.ToString();
                                        dtTechniczne.Rows.Add(dr_tech);
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                    dtProdukty.Rows.Add(dr);
                }

                // AcceptChanges marks every row as unchanged, so the returned tables carry no
                // pending Added state.
                dtProdukty.AcceptChanges();
                dtTechniczne.AcceptChanges();
                dtKategoria.AcceptChanges();

                // The tables are attached only after all products are read, so a failure part way
                // through leaves the returned DataSet with no tables.
                ds.Tables.Add(dtProdukty);
                ds.Tables.Add(dtTechniczne);
                ds.Tables.Add(dtKategoria);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return ds;
        }
        #endregion

        /// <summary>
        /// Adds a category row keyed by the text HashString returns for the name, unless a row with
        /// that key already exists. Two products in the same category therefore yield one Kategoria
        /// row.
        /// </summary>
        private void DodajKategorie(string _nazwa, DataTable _dt)
        {
            string kod = objekty.AB.plik.HashString(_nazwa);

            DataRow dr;
            // Select filters on the key in single quotes. The loop returns on the first match, so
            // an existing key ends the method before a new row is made.
            DataRow[] rows = _dt.Select(string.Format("[Id]='{0}'", kod));
            foreach (DataRow r in rows)
            { return; }

            dr = _dt.NewRow();
            dr["Id"] = kod;
            dr["Nazwa"] = _nazwa;
            _dt.Rows.Add(dr);
        }
        /// <summary>
        /// Pobranie XML z pelną bazą produktów
        /// </summary>
        /// <param name="_fileOut">Plik na zapis</param>
        /// <returns></returns>
        public bool GetFile(string _fileOut)
        {
            // Only an exactly empty login is refused, with a message about wrong login data and no
            // request sent.
            if (login == string.Empty)
            {
                errMsg = "Błędny dane do logowania.";
                return false;
            }
            bool rzetVal = true;
            try
            {
                webserwis webserwisBajtel = new webserwis();
                webserwisBajtel.Kodowanie = Encoding.GetEncoding("UTF-8");
                // The login fills the code part of the fixed address; no password is sent.
                string uri = string.Format("http://www.bajtel.pl/pl/produkty-xml/;kod-{0}", login);
                string wynik = webserwisBajtel.GET(uri);
                // A reply under 100 characters is taken as a message rather than a product file
                // and copied into ErrMsg. A 40-character reply returns false and writes nothing,
                // while a 5000-character one is saved.
                if (wynik.Length < 100)
                {
                    errMsg = wynik;
                    rzetVal = false;
                }
                else
                {
                    // The reply is saved as UTF-8, replacing any existing file at _fileOut.
                    System.IO.File.WriteAllText(_fileOut, wynik, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                return rzetVal;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rzetVal = false;
                return false;
            }
            finally
            {
            }

        }
        /// <summary>
        /// Sprawdzenie poprawności logowania
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // The connection test downloads the whole product file into a fresh temp file. That
            // temp file is deleted afterwards.
            string fileOut = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(fileOut);
            }
            finally
            {
                // An IOException during deletion is ignored, so cleanup never replaces the result
                // of GetFile.
                try { System.IO.File.Delete(fileOut); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
