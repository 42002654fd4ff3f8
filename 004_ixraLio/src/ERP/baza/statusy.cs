/*
 * Reads e-mail addresses, phone numbers, status settings and shipment details from ERP databases,
 * fills message templates, and saves incoming orders with their lines. Each static lookup opens
 * its own DataNew.ModelERP context from the connection string it is given, filters or runs a
 * parameterized query, and takes the first row. On an exception each one falls back to an empty
 * string, false or 0. Message is filled with template texts and substitution values, and Make must
 * run after the values are set. zamowienia carries one order's fields and its connection string
 * into Dodaj, which inserts the order or updates a matching stored one and reports failure through
 * ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;


namespace ixraLio.ERP.baza
{
    public class statusy
    {
        #region[Statics]

        public static string GetMail(int idDokumentu, string ConnStr)
        {
            string _ret = string.Empty;
            string _sql = "Select kh_Email from dbo.dok__Dokument Inner JOIN dbo.kh__Kontrahent on (dok_PlatnikId=kh_Id) Where dok_Id=@p0";

            try
            {
                using (var _ctx = new DataNew.ModelERP(ConnStr))
                    _ret = _ctx.Database.SqlQuery<string>(_sql, idDokumentu).FirstOrDefault();
            }
            catch
            {
                _ret = string.Empty;
            }

            return _ret;
        }

        /// <summary>
        /// Looks up the stored order by order number and shop setting id and returns its lz_eMail.
        /// With no row the result stays empty; a row whose lz_eMail is null returns null.
        /// </summary>
        public static string GetMail(int idDokumentu, int idUstawienia, string ConnStrEmo)
        {
            string _ret = string.Empty;

            try
            {
                using (var _ctx = new DataNew.ModelERP(ConnStrEmo))
                    {
                    var _dok = _ctx.zamowienia.Where(a => a.lz_Zamowienie == idDokumentu && a.lz_Sklep == idUstawienia).FirstOrDefault();

                    if (_dok != null)
                        _ret = _dok.lz_eMail;
                }
            }
            catch
            {
                _ret = string.Empty;
            }


            return _ret;
        }

        /// <summary>
        /// Reads the contractor's e-mail through the ZAMOWIENIE to KONTRAHENT join for one order
        /// id; a null result (no row or null column) is turned into an empty string.
        /// </summary>
        public static string GetEmailKontrahentaWfMag(int idZamowienia, string connStr)
        {
            string _ret = string.Empty;

            try
            {
            
                string _sql = "Select [ADRES_EMAIL] from [dbo].[ZAMOWIENIE] Inner JOIN [dbo].[KONTRAHENT] on([ZAMOWIENIE].[ID_KONTRAHENTA] =[KONTRAHENT].[ID_KONTRAHENTA] ) Where [ID_ZAMOWIENIA]=@p0";

                using (var _ctx = new DataNew.ModelERP(connStr))
                {
                    string _dok = _ctx.Database.SqlQuery<string>(_sql, idZamowienia).FirstOrDefault();

                    if (_dok != null)
                        _ret = _dok;
                }
            }
            catch
            {
                _ret = string.Empty;
            }


            return _ret;
        }



        /// <summary>
        /// Returns the phone of the salesperson whose han_Id equals _id, using the database behind
        /// ConnStrEmo; with no row the null from FirstOrDefault is returned.
        /// </summary>
        public static string GetTelefonHandlowca(int _id,  string ConnStrEmo, string dupa)
        {
            string _ret = string.Empty;

            try
            {


                string _sql = "Select han_Telefon from dbo.handlowcy Where han_Id=@p0";

                using (var _ctx = new DataNew.ModelERP(ConnStrEmo))
                {
                    _ret = _ctx.Database.SqlQuery<string>(_sql, _id).FirstOrDefault();                   
                }
            }
            catch
            {
                _ret = string.Empty;
            }


            return _ret;
        }


        /// <summary>
        /// Returns false on every call, whatever the state.
        /// </summary>
        public static bool CzyWyslacKomunikat()
        {
            return false;
           
        }

        /// <summary>
        /// Reads the SMS flag of the status row matching both ShopId (st_SklepId) and IdUstawienia
        /// (st_Sklep). A null st_SMS, a missing row and a failure all give false.
        /// </summary>
        public static bool GetSMS(int ShopId, int IdUstawienia, string ConnStrEmo, string dupa)
        {
            bool _ret = false;

            try
            {
                using (var _ctx = new DataNew.ModelERP(ConnStrEmo))
                {
                    var _status = _ctx.statusies.Where(a => a.st_SklepId == ShopId && a.st_Sklep == IdUstawienia).FirstOrDefault();

                    if (_status != null)
                        _ret = _status.st_SMS ?? false;
                }
            }
            catch
            {
                _ret = false;
            }


            return _ret;
        }

        /// <summary>
        /// Uses the same two-key match as GetSMS but returns st_Email, which may be null when the
        /// column is null.
        /// </summary>
        public static string GetStatusEmail(int ShopId, int IdUstawienia, string ConnStrEmo, string dupa)
        {
            string _ret = string.Empty;

            try
            {
                using (var _ctx = new DataNew.ModelERP(ConnStrEmo))
                {
                    var _status = _ctx.statusies.Where(a => a.st_SklepId == ShopId && a.st_Sklep == IdUstawienia).FirstOrDefault();

                    if (_status != null)
                        _ret = _status.st_Email;
                }
            }
            catch
            {
                _ret = string.Empty;
            }


            return _ret;
        }

        /// <summary>
        /// Finds the shipping operator's NAZWA by joining the order's ID_OPERATORA_PRZESYLKI to
        /// MAG_OPERATOR_PRZESYLKI; an order with no operator yields no row and so an empty string.
        /// </summary>
        public static string znajdzNazweSpedytora(int idZamowienia, string ConnStr, string dupa )
        {
            string _ret = string.Empty;
            try 
            { 
                string _sql = "Select [NAZWA] from [dbo].[MAG_OPERATOR_PRZESYLKI] Inner JOIN [dbo].[ZAMOWIENIE] on ([MAG_OPERATOR_PRZESYLKI].[ID_OPERATORA_PRZESYLKI]=[ZAMOWIENIE].[ID_OPERATORA_PRZESYLKI])where [ZAMOWIENIE].[ID_ZAMOWIENIA]=@p0";

                using (var _ctx = new DataNew.ModelERP(ConnStr))
                {
                    string _dok = _ctx.Database.SqlQuery<string>(_sql, idZamowienia).FirstOrDefault();

                    if (_dok!= null)
                        _ret = _dok;
                }
            }
            catch (Exception)
            {
                _ret = string.Empty;
            }
            return _ret;
        }

        /// <summary>
        /// Returns the order's NUMER_PRZESYLKI, with a null column or missing order giving an empty
        /// string.
        /// </summary>
        public static string znajdzNumerPrzesylki(int idZamowienia, string ConnStr)
        {
            string _ret = string.Empty;

            try
            {
                string _sql = "Select [NUMER_PRZESYLKI] from [dbo].[ZAMOWIENIE] where [ZAMOWIENIE].[ID_ZAMOWIENIA]=@p0 ";

                using (var _ctx = new DataNew.ModelERP(ConnStr))
                {
                    string _dok = _ctx.Database.SqlQuery<string>(_sql, idZamowienia).FirstOrDefault();

                    if (_dok != null)
                        _ret = _dok;
                }
            }
            catch (Exception)
            {
                _ret = string.Empty;
            }
            return _ret;
        }





        #endregion[Statics]

    }

    /// <summary>
    /// Holds four template texts (Komunikat, HTML, msgSMS, Subject) and the values that replace
    /// their placeholders; errMsg and zmIdSklep take part in no replacement.
    /// </summary>
    public class Message
    {
        public string Komunikat { get; set; } = string.Empty;
        public string HTML { get; set; } = string.Empty;
        public string msgSMS { get; set; } = string.Empty;
        public string Subject { get; set; } = string.Empty;
        public string errMsg { get; set; } = string.Empty;
        public string zmFlaga { get; set; } = string.Empty;
        public string zmNrSubiekt { get; set; } = string.Empty;
        public string zmIdSklep { get; set; } = string.Empty;
        public string zmNrSklep { get; set; } = string.Empty;
        public string zmNrFaktura { get; set; } = string.Empty;
        public string zmNrPaczki { get; set; } = string.Empty;
        public string zmDataPaczki { get; set; } = string.Empty;
        public string zmSpedytor {get; set;} = string.Empty;
        public string zmTelefonHandlowca { get; set; } = string.Empty;
        public string zmDataDok { get; set; } = string.Empty;
        public string zmKontrahent { get; set; } = string.Empty;
        public string zmBrutto { get; set; } = string.Empty;
        public string zmWaluta { get; set; } = string.Empty;
        public string Magazyn { get; set; } = string.Empty;

        /// <summary>
        /// Sets every property to an empty string, as the initializers do, so each placeholder is
        /// replaced by an empty value unless the caller sets one.
        /// </summary>
        public Message()
        {
            Komunikat = string.Empty;
            HTML = string.Empty;
            msgSMS = string.Empty;
            Subject = string.Empty;
            errMsg = string.Empty;
            zmFlaga = string.Empty;
            zmNrSubiekt = string.Empty;
            zmIdSklep = string.Empty;
            zmNrSklep = string.Empty;
            zmNrFaktura = string.Empty;
            zmNrPaczki = string.Empty;
            zmDataPaczki = string.Empty;
            zmSpedytor = string.Empty;
            zmTelefonHandlowca = string.Empty;
            zmDataDok = string.Empty;
            zmKontrahent = string.Empty;
            zmBrutto = string.Empty;
            zmWaluta = string.Empty;
            Magazyn = string.Empty;

        }


        /// <summary>
        /// Null or empty input becomes an empty string so the Replace chain can run. Replacements
        /// run left to right on the growing result, so a value holding a later placeholder is
        /// itself replaced. For example, zmFlaga "see {$nr_Sklep}" with zmNrSklep "123" ends as
        /// "see 123". {$nr_Subiekt} and {$nr_Mag} both take zmNrSubiekt. {$link} and %7B$link%7D,
        /// its percent-encoded form as it may appear in HTML links, both get plik.HashString of
        /// zmNrSubiekt.
        /// </summary>
        private string Parse(string _wejscie)
        {
            if (string.IsNullOrEmpty(_wejscie))
                _wejscie = string.Empty;

            return _wejscie.Replace("{$tresc_flagi}", zmFlaga).Replace("{$nr_Subiekt}", zmNrSubiekt).Replace("{$nr_Mag}", zmNrSubiekt).Replace("{$magazyn}", Magazyn).Replace("{$nr_Sklep}", zmNrSklep).Replace("{$nr_Faktura}", zmNrFaktura).Replace("{$nr_paczki}", zmNrPaczki).Replace("{$spedytor}", zmSpedytor). Replace("{$telefon_handlowca}", zmTelefonHandlowca).Replace("{$data_paczki}", zmDataPaczki).Replace("{$data_dok}", zmDataDok).Replace("{$kontrahent}", zmKontrahent).Replace("{$waluta}", zmWaluta).Replace("{$brutto}", zmBrutto).Replace("{$link}", objekty.AB.plik.HashString(zmNrSubiekt)).Replace("%7B$link%7D", objekty.AB.plik.HashString(zmNrSubiekt));

        }



        /// <summary>
        /// Rewrites the four texts in place, so the zm* values and Magazyn must be set first; a
        /// second call only changes text still holding placeholders.
        /// </summary>
        public void Make()
        {
            Komunikat = Parse(Komunikat);
            HTML =  Parse(HTML);
            msgSMS =  Parse(msgSMS);
            Subject = Parse(Subject);
               
           
        }
    }

    /// <summary>
    /// Carries one shop order's header fields plus the connection string that Dodaj writes to.
    /// </summary>
    public class zamowienia
    {
        /// <summary>
        /// One incoming order line; in an update Dodaj matches it to stored lines by Produkt
        /// together with SKU.
        /// </summary>
        public class Lines
        {
            public long Produkt { get; set; }
            public string SKU { get; set; }
            public decimal Price { get; set; }
            public decimal Qty { get; set; }
        }

        public string ConnStrEmo { get; set; }
        /// <summary>
        /// Set to the exception message when Dodaj fails; otherwise it keeps its last value.
        /// </summary>
        public string ErrMsg { get; private set; }

        public long Lz_id { get; set; }

        public int Lz_zamowienie { get; set; }

        public string Lz_numersklepu { get; set; }

        public string Lz_NumerListu {get; set;}

        public int Lz_sklep { get; set; }

        public DateTime Lz_data { get; set; }

        public bool Lz_wyslano { get; set; }

        public string Lz_dostawa { get; set; }

        public string Lz_email { get; set; }

        public string Lz_Platnosc { get; set; }

        public string lz_Paczkomat { get; set; }

        public decimal? lz_Zaplacono {  get; set; }

        public decimal? lz_Suma { get; set; }

        public int? lz_Status {  get; set; }    

        /// <summary>
        /// When greater than zero, Dodaj uses it with Lz_sklep as the key to find an existing
        /// order; null or zero falls back to Lz_numersklepu.
        /// </summary>
        public long? lz_IdSklepu { get; set; }  

        /// <summary>
        /// Saves the order and its lines and returns true, or returns false with ErrMsg set when
        /// any step throws, including a null linie. A stored order is searched first by shop plus
        /// lz_IdSklepu when that is positive (null compares as not greater), otherwise by shop plus
        /// shop number. A last search requires shop, shop number and lz_IdSklepu to match together.
        /// No match inserts a new order; a match is updated.
        /// </summary>
        public bool Dodaj(List<Lines> linie)
        {
            DataNew.zamowienia zam;

            bool _ret = true;

            try
            {
                using (DataNew.ModelERP context = new DataNew.ModelERP(ConnStrEmo))
                {
                    DataNew.zamowienia _dok = null;

                    if (lz_IdSklepu > 0 )
                        _dok = context.zamowienia.Where(p => p.lz_Sklep == Lz_sklep && p.lz_IdSklepu == lz_IdSklepu).FirstOrDefault();                    
                    else
                        _dok = context.zamowienia.Where(p => p.lz_Sklep == Lz_sklep && p.lz_NumerSklepu == Lz_numersklepu).FirstOrDefault();

                    if (_dok == null)
                        _dok = context.zamowienia.Where(p => p.lz_Sklep == Lz_sklep && p.lz_NumerSklepu == Lz_numersklepu && p.lz_IdSklepu == lz_IdSklepu).FirstOrDefault();

                    if (_dok == null)
                    {

                        // The header is inserted before its lines because each line stores
                        // zam.lz_Id as its document key.
                        zam = new DataNew.zamowienia();
                        zam.lz_Data = Lz_data;
                        zam.lz_Dostawa = Lz_dostawa;
                        zam.lz_eMail = Lz_email;
                        zam.lz_NumerSklepu = Lz_numersklepu;
                        zam.lz_Paczkomat = lz_Paczkomat;
                        zam.lz_Platnosc = Lz_Platnosc;
                        zam.lz_Sklep = Lz_sklep;
                        zam.lz_Wyslano = Lz_wyslano;
                        zam.lz_Zamowienie = Lz_zamowienie;
                        zam.lz_Zaplacono = lz_Zaplacono;
                        zam.lz_IdSklepu = lz_IdSklepu;
                        zam.lz_Suma = lz_Suma;
                        zam.lz_Status = lz_Status;
                        zam.lz_NumerListu = Lz_NumerListu;


                        context.SingleInsert(zam);

                        foreach (var lin in linie)
                        {
                            DataNew.zamowienia_lines li = new DataNew.zamowienia_lines() { lzl_Document = zam.lz_Id, lzl_Price = lin.Price, lzl_Product = lin.Produkt, lzl_Qty = lin.Qty, lzl_SKU = lin.SKU, lzl_Remove = false };

                            context.SingleInsert(li);
                        }
                    }
                    else
                    {
                        // The row found above is the one that gets updated and whose lines are
                        // rewritten.
                        zam = _dok;

                        // Only these fields are overwritten; the stored date, e-mail, shop number
                        // and total keep their values.
                        zam.lz_Paczkomat = lz_Paczkomat;
                        zam.lz_Dostawa = Lz_dostawa;
                        zam.lz_Platnosc = Lz_Platnosc;
                        zam.lz_Sklep = Lz_sklep;
                        zam.lz_Wyslano = Lz_wyslano;
                        zam.lz_Zamowienie = Lz_zamowienie;
                        zam.lz_Zaplacono = lz_Zaplacono;
                        zam.lz_IdSklepu = lz_IdSklepu;
                        zam.lz_NumerListu = Lz_NumerListu;
                        zam.lz_Status = lz_Status;

                        context.SingleUpdate(zam);

                        // Every stored line is first flagged lzl_Remove and saved, then lines
                        // present in the input are unflagged, so lines missing from the input stay
                        // flagged. Example: stored A and B, input A and C, leaves A updated, B
                        // flagged, C inserted.
                        var _wszyskie = context.zamowienia_lines.Where(a => a.lzl_Document == zam.lz_Id).ToList();

                        foreach (var _w in _wszyskie)
                            _w.lzl_Remove = true;

                        context.BulkUpdate(_wszyskie);

                        foreach (var _l in linie)
                        {
                            // The search runs against the list loaded above, so two input lines
                            // with the same Produkt and SKU hit the same row and the later one's
                            // quantity and price win.
                            var pr = _wszyskie.Where(a => a.lzl_Product == _l.Produkt && a.lzl_SKU == _l.SKU ).FirstOrDefault();



                            if (pr != null)
                            {
                                pr.lzl_Qty = _l.Qty;
                                pr.lzl_Price = _l.Price;
                                pr.lzl_Remove = false;
                                context.SingleUpdate(pr);
                            }
                            else
                            {
                                // An input line with no stored counterpart is inserted unflagged
                                // under the existing order's id.
                                ixraLio.Data.zamowienia_line li = new ixraLio.Data.zamowienia_line() { lzl_Document = zam.lz_Id, lzl_Price = _l.Price, lzl_Product = _l.Produkt, lzl_Qty = _l.Qty, lzl_SKU = _l.SKU,lzl_Remove=false };
                                
                                context.SingleInsert(li);
                            }

                        }

                    }



                }

                _ret = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;

                _ret = false;
            }
            finally
            {

                zam = null;
               
            }

            return _ret;
        }


        /// <summary>
        /// Returns lz_NumerSklepu of the first order whose order number and shop match, or an empty
        /// string when none matches or the query fails.
        /// </summary>
        public static string GetNumerSklepu(int _id, int _sklep, string ConnStrEmo)
        {
            string _ret = string.Empty;

            try
            {
                using (DataNew.ModelERP context = new DataNew.ModelERP(ConnStrEmo))
                {
                    DataNew.zamowienia _dok = context.zamowienia.Where(a => a.lz_Zamowienie == _id && a.lz_Sklep == _sklep).FirstOrDefault();

                    if (_dok != null)
                        _ret = _dok.lz_NumerSklepu;
                }


            }
            catch
            {
                _ret = string.Empty;

            }

            return _ret;
        }

        /// <summary>
        /// Returns the order's lz_IdSklepu, with 0 standing for no order, a null column or a
        /// failure.
        /// </summary>
        public static long GetIdSklepu(int _id, int _sklep, string ConnStrEmo)
        {
            long _ret = 0;

            try
            {
                using (DataNew.ModelERP context = new DataNew.ModelERP(ConnStrEmo))
                {
                    DataNew.zamowienia _dok = context.zamowienia.Where(a => a.lz_Zamowienie == _id && a.lz_Sklep == _sklep).FirstOrDefault();

                    if (_dok != null)
                        _ret = _dok.lz_IdSklepu ?? 0;
                }


            }
            catch
            {
                _ret = 0;

            }

            return _ret;
        }

        /// <summary>
        /// Runs on a connection the caller supplies and keeps; it must already be open for
        /// ExecuteScalar. With no row ExecuteScalar returns null and ToString throws, which the
        /// catch turns into an empty string; a NULL column comes back as DBNull, whose ToString is
        /// also empty.
        /// </summary>
        public static string GetNumerSklepu(int _id, int _sklep, SqlConnection Conn ) 
        { 
            string _ret = string.Empty; 

            string _sql = "Select TOP 1 lz_NumerSklepu from zamowienia Where lz_Zamowienie=@lz_zam and lz_Sklep=@lz_sklep"; 

            try 
            { 
                using (SqlCommand _cmd = new SqlCommand(_sql, Conn))
                {
                    _cmd.Parameters.Add("@lz_zam", System.Data.SqlDbType.Int).Value = _id; 

                    _cmd.Parameters.Add("@lz_sklep", System.Data.SqlDbType.Int).Value = _sklep; 

                    _ret = _cmd.ExecuteScalar().ToString(); 
                }
            } 
            catch (Exception) 
            { 
                _ret = string.Empty; 
            } 
          
            return _ret; 
        }

    }
}
