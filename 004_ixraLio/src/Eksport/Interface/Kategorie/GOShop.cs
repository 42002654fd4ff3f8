/*
 * Creates, authenticates and exports categories through the GOShop SOAP connector, using the
 * address and credentials in Wejscie. Each public method builds its own connector, calls doAuth
 * and only then makes its category call, so calls share no session. Pobierz parses the shop's
 * category XML into Wyjscie.xmlDoc. The Wyslij overloads that have a body read the full category
 * list, look for an exact name under a given parent and add the category only when no match is
 * found. A failed login returns false with a fixed message in ErrMsg. Exceptions return false and
 * are written to the event log.
 */
using System;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class GOShop : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        #region Constructor
        public GOShop()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }
        #endregion
        #region public bool Pobierz()
        /// <summary>
        /// Authenticates, downloads the category XML as one string and parses it into
        /// Wyjscie.xmlDoc. It returns true only after LoadXml succeeds, so malformed XML from the
        /// service goes to the catch and returns false.
        /// </summary>
        public bool Pobierz()
        {
            bool ret = false;
            this.ErrMsg = string.Empty;
            pl.goshop.emo.www.Connector webserwis;
            try
            {
                webserwis = new pl.goshop.emo.www.Connector();
                webserwis.Url = this.Wejscie.Url;

                if (webserwis.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                {
                    // The XML is kept as the shop sends it, with no reshaping into another
                    // envelope.
                    string output = webserwis.getCategoryXML();
                    this.Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                    this.Wyjscie.xmlDoc.LoadXml(output);
                    ret = true;
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    ret = false;
                }
            }
            catch (Exception exc)
            {
                // On an exception this method leaves ErrMsg empty, unlike the Wyslij overloads, so
                // the message is found only in the event log.
                ret = false;
                // The log entry is written through objekty.EventLog, built from ConnStrEmo, with
                // Aplikacja as its source.
                objekty.EventLog ev = new objekty.EventLog(this.Wejscie.ConnStrEmo);
                ev.Source = this.Wejscie.Aplikacja;
                ev.WriteEntry("Błąd przy pobieraniu kategorii (webservice GOShop). Opis : " + exc.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                webserwis = null;
            }
            return ret;
        }
        #endregion
        #region public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        /// <summary>
        /// Makes sure a top-level category named _nazwaKategorii exists in the shop. The found or
        /// created id is not passed back, and _kluczObcy is not read.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            bool ret = false;
            this.ErrMsg = string.Empty;
            pl.goshop.emo.www.Connector webserwis;
            try
            {
                webserwis = new pl.goshop.emo.www.Connector();
                webserwis.Url = this.Wejscie.Url;

                if (webserwis.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                {
                    int idNew = 0;
                    pl.goshop.emo.www.ApiCategoryStruct[] cat = webserwis.getCategoryList();
                    foreach (pl.goshop.emo.www.ApiCategoryStruct a in cat)
                    {
                        // The name match is exact and case-sensitive and is limited to root
                        // categories (parentID 0). When several match, the last one in the list
                        // wins.
                        if (a.categoryName == _nazwaKategorii && a.parentID == 0)
                            idNew = a.categoryID;
                    }
                    // An id of 0 counts as not found, so addCategory is called only when the loop
                    // matched nothing.
                    if (idNew == 0) //kategorii nie ma, to dodajemy
                        idNew = webserwis.addCategory(_nazwaKategorii, 0);
                    ret = true;
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    ret = false;
                }
            }
            catch (Exception exc)
            {
                ret = false;
                // ErrMsg is set before logging, so the caller and the event log get the same text.
                this.ErrMsg = "Błąd przy dodawaniu kategorii do produktu. (webservice GOShop). Opis : " + exc.Message;
                objekty.EventLog ev = new objekty.EventLog(this.Wejscie.ConnStrEmo);
                ev.Source = this.Wejscie.Aplikacja;
                ev.WriteEntry(this.ErrMsg, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                webserwis = null;
            }
            return ret;
        }
        #endregion
        #region public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        /// <summary>
        /// Like the two-argument overload, but the category is placed under the shop category
        /// whose id is _rodzic (the root when it is 0 or not a number) and its id is returned in
        /// Wyjscie; _kluczObcy is not read.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool ret = false;
            this.ErrMsg = string.Empty;
            pl.goshop.emo.www.Connector webserwis;
            try
            {
                webserwis = new pl.goshop.emo.www.Connector();
                webserwis.Url = this.Wejscie.Url;

                if (webserwis.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                {
                    int idNew = 0;
                    int parentID = 0;
                    int.TryParse(_rodzic, out parentID);
                    pl.goshop.emo.www.ApiCategoryStruct[] cat = webserwis.getCategoryList();
                    foreach (pl.goshop.emo.www.ApiCategoryStruct a in cat)
                    {
                        // The match works as in the two-argument overload, but under parentID. For
                        // example, _rodzic "15" searches the children of 15, and "abc" searches
                        // the root.
                        if (a.categoryName == _nazwaKategorii && a.parentID == parentID)
                            idNew = a.categoryID;
                    }

                    if (idNew == 0) //kategorii nie ma, to dodajemy
                        idNew = webserwis.addCategory(_nazwaKategorii, parentID);
                    // Wyjscie is written only on this success path and holds the existing or new
                    // id together with the parent actually used.
                    this.Wyjscie.Kategoria.IdKategoriiSklepowej = idNew.ToString();
                    this.Wyjscie.Kategoria.RodzicSklepowy = parentID.ToString();
                    ret = true;
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    ret = false;
                }
            }
            catch (Exception exc)
            {
                ret = false;
                this.ErrMsg = "Błąd przy dodawaniu kategorii do produktu. (webservice GOShop). Opis : " + exc.Message;
                objekty.EventLog ev = new objekty.EventLog(this.Wejscie.ConnStrEmo);
                ev.Source = this.Wejscie.Aplikacja;
                ev.WriteEntry(this.ErrMsg, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                webserwis = null;
            }
            return ret;
        }
        #endregion
        #region public bool Wyslij()
        /// <summary>
        /// Takes the category name and its parent's name from Wejscie.Kategoria. It first finds the
        /// parent's id by name, then makes sure the child exists under that parent.
        /// </summary>
        public bool Wyslij()
        {
            bool ret = false;
            this.ErrMsg = string.Empty;
            pl.goshop.emo.www.Connector webserwis;
            try
            {
                webserwis = new pl.goshop.emo.www.Connector();
                webserwis.Url = this.Wejscie.Url;

                if (webserwis.doAuth(this.Wejscie.Login, this.Wejscie.Pwd))
                {
                    int id = 0;
                    int parentID = 0;

                    pl.goshop.emo.www.ApiCategoryStruct[] cat = webserwis.getCategoryList();
                    //szukanie id rodzica po nazwie
                    foreach (pl.goshop.emo.www.ApiCategoryStruct a in cat)
                    {
                        // The parent is matched by name alone, at any level, and the last match
                        // wins. For example, a list holding "Dom" with id 7 gives parentID 7. With
                        // no match, parentID stays 0 and the category goes to the root.
                        if (a.categoryName == this.Wejscie.Kategoria.RodzicKategoriiName)
                            parentID = a.categoryID;
                    }

                    //Szukanie wszystkich dzieci w danym parencie :]
                    foreach (pl.goshop.emo.www.ApiCategoryStruct a in cat)
                    {
                        // Only children of the resolved parent count. A category with the same
                        // name elsewhere in the tree is ignored and a new one is added.
                        if (a.categoryName == this.Wejscie.Kategoria.NazwaKategorii && a.parentID == parentID)
                            id = a.categoryID;
                    }

                    if (id == 0)   //Nie ma kategorii
                        id = webserwis.addCategory(this.Wejscie.Kategoria.NazwaKategorii, parentID);
                    ret = true;
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    ret = false;
                }
            }
            catch (Exception exc)
            {
                ret = false;
                this.ErrMsg = "Błąd przy dodawaniu kategorii do produktu. (webservice GOShop). Opis : " + exc.Message;
                objekty.EventLog ev = new objekty.EventLog(this.Wejscie.ConnStrEmo);
                ev.Source = this.Wejscie.Aplikacja;
                ev.WriteEntry(this.ErrMsg, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                webserwis = null;
            }
            return ret;
        }
        #endregion

    }
}
