/*
 * Writes a product's fields into the warehouse database through LINQ to SQL data contexts and
 * looks up product ids by catalogue index and warehouse. Each method opens its own
 * WaproDataContext on the class's conn and, in most methods, enlists it in the shared trans, so
 * the caller's transaction controls commit or rollback. The full update targets ARTYKUL8 first and
 * falls back to ARTYKUL when that fails, with both attempts cutting long names at a 40-character
 * word boundary. Failures are reported through a false return with ErrMsg, or -1 for lookups,
 * never through exceptions.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;

using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {

        /// <summary>
        /// Returns true when either ARTYKUL8 or the ARTYKUL fallback was updated; bezCenyZakupu
        /// leaves purchase prices untouched only in the ARTYKUL8 attempt.
        /// </summary>
        public bool Zmien(bool bezCenyZakupu = false)
        {
            bool zwrot = true;

            try
            {



                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    // Enlisting in the caller's transaction makes SubmitChanges part of it, so
                    // nothing is final until the caller commits.
                    db.Transaction = trans;

                    // Sets the session option for this connection before the update; if an
                    // exception occurs, the matching OFF command further down is skipped.
                    db.ExecuteCommand("SET ARITHABORT ON;");

                    String n = String.Empty;
                    String n2 = String.Empty;

                    // Names over 40 characters are split at a space: whole words from the first 40
                    // characters go to n, and the remaining words go to n2. Example: "AAAAAAAAAA
                    // BBBBBBBBBB CCCCCCCCCC DDDDDDDDDD EEEE" (48 chars) cuts inside the D word,
                    // giving n "AAAAAAAAAA BBBBBBBBBB CCCCCCCCCC " and n2 "DDDDDDDDDD EEEE ". Both
                    // parts keep a trailing space.
                    if (Tw_nazwa.Length > 40)
                    {
                        int idx = 0;
                        String[] words1 = Tw_nazwa.Substring(0, 40).Split(' ');
                        String[] words2 = Tw_nazwa.Split(' ');

                        // The last piece of the 40-character prefix is skipped because it may be a
                        // cut word; idx counts the words kept so the second loop starts at the
                        // next one.
                        for (int index = 0; index < words1.Length - 1; index++)
                        {
                            n = n + String.Format("{0} ", words1[index]);
                            idx = idx + 1;
                        }

                        for (int index = 0; index < words2.Length; index++)
                        {

                            if (index >= idx)
                            {
                                n2 = n2 + String.Format("{0} ", words2[index]);
                            }
                        }

                    }
                    else
                    {
                        n = Tw_nazwa;
                    }
                    // Single throws when no row or more than one row matches, which sends control
                    // to the catch and so to the ARTYKUL attempt.
                    ARTYKUL8 row = db.ARTYKUL8s.Single(c => c.ID_ARTYKULU == Tw_id);
                    if (row != null)
                    {
                        
                        

                        row.ID_MAGAZYNU = Tw_IdMagazynu;
						row.ID_ARTYKULU_PROD = tw_IdProd;
						// A category id of zero or less keeps the value already stored instead of
						// overwriting it.
						if (tw_IdKategorii > 0)  row.ID_KATEGORII = tw_IdKategorii;
						if (tw_IdKategoriiTree > 0)  row.ID_KATEGORII_TREE = tw_IdKategoriiTree;
						row.ID_CENY_DOM = tw_IdCenyDom;
						row.ID_JEDNOSTKI = tw_IdJednostki;
                        row.NAZWA = n;
                        row.NAZWA2 = n2;
                        row.NAZWA_ORYG = Tw_nazwa;
						row.VAT_ZAKUPU = Tw_idvatzak.ToString();
						row.VAT_SPRZEDAZY = Tw_idvatsp.ToString();
						row.INDEKS_KATALOGOWY = Tw_symbol;
						row.INDEKS_HANDLOWY = Tw_dostsymbol;
                        row.NAZWA_INTRASTAT = Tw_nazwa;
                        row.OPIS = this.Tw_charakter;
                        if (!bezCenyZakupu)
                        {
                            row.CENA_ZAKUPU_NETTO = this.tw_cena_zakupu_netto;
                            row.CENA_ZAKUPU_BRUTTO = this.tw_cena_zakupu_brutto;
                        }
                        row.SWWKU = Tw_sww;
                        row.PKWIU = Tw_pkwiu;
                        row.WYROZNIK = this.tw_Wyroznik;

                        row.WAGA = Tw_masa;
                        row.PRODUCENT = tw_ProducentNazwa;



                        db.SubmitChanges();

                    }
                    else
                    {
                        zwrot = false;
                        this.ErrMsg = "Nie znaleziono wskazanego towaru, ArtykulId: " + Tw_id.ToString();
                    }
                    db.ExecuteCommand("SET ARITHABORT OFF;");
                }
            }
            catch (Exception ex)
            {
                // Any failure here is not final; it only triggers the second attempt below.
                zwrot = false;
                ErrMsg = ex.Message;

            }

            if (!zwrot)
            {
                // Reset so that the result reflects only the ARTYKUL attempt.
                zwrot = true;
                try
                {



                    using (WaproDataContext db = new WaproDataContext(conn))
                    {
                        db.Transaction = trans;

                        db.ExecuteCommand("SET ARITHABORT ON;");

                        String n = String.Empty;
                        String n2 = String.Empty;

                        if (Tw_nazwa.Length > 40)
                        {
                            int idx = 0;
                            String[] words1 = Tw_nazwa.Substring(0, 40).Split(' ');
                            String[] words2 = Tw_nazwa.Split(' ');

                            for (int index = 0; index < words1.Length - 1; index++)
                            {
                                n = n + String.Format("{0} ", words1[index]);
                                idx = idx + 1;
                            }

                            for (int index = 0; index < words2.Length; index++)
                            {

                                if (index >= idx)
                                {
                                    n2 = n2 + String.Format("{0} ", words2[index]);
                                }
                            }

                        }
                        else
                        {
                            n = Tw_nazwa;
                        }


                        // Same mapping as above, but against ARTYKUL, and it also writes the
                        // barcode.
                        ARTYKUL row = db.ARTYKULs.Single(c => c.ID_ARTYKULU == Tw_id);
                        if (row != null)
                        {



                            row.ID_MAGAZYNU = Tw_IdMagazynu;
                            row.ID_ARTYKULU_PROD = tw_IdProd;
                            if (tw_IdKategorii > 0)  row.ID_KATEGORII = tw_IdKategorii;
                            if (tw_IdKategoriiTree > 0)  row.ID_KATEGORII_TREE = tw_IdKategoriiTree;
                            row.ID_CENY_DOM = tw_IdCenyDom;
                            row.ID_JEDNOSTKI = tw_IdJednostki;
                            row.NAZWA = n;
                            row.NAZWA2 = n2;
                            row.NAZWA_ORYG = Tw_nazwa;
                            row.VAT_ZAKUPU = Tw_idvatzak.ToString();
                            row.VAT_SPRZEDAZY = Tw_idvatsp.ToString();
                            row.INDEKS_KATALOGOWY = Tw_symbol;
                            row.INDEKS_HANDLOWY = Tw_dostsymbol;
                            row.KOD_KRESKOWY = Tw_kodtowaru;
                            row.NAZWA_INTRASTAT = Tw_nazwa;
                            row.OPIS = this.Tw_charakter;
                            // Purchase prices are written here whatever bezCenyZakupu says.
                            row.CENA_ZAKUPU_NETTO = this.tw_cena_zakupu_netto;
                            row.CENA_ZAKUPU_BRUTTO = this.tw_cena_zakupu_brutto;
                            row.SWWKU = Tw_sww;
                            row.PKWIU = Tw_pkwiu;
                            row.WYROZNIK = this.tw_Wyroznik;

                            row.WAGA = Tw_masa;
                            row.PRODUCENT = tw_ProducentNazwa;



                            db.SubmitChanges();

                        }
                        else
                        {
                            zwrot = false;
                            this.ErrMsg = "Nie znaleziono wskazanego towaru, ArtykulId: " + Tw_id.ToString();
                        }
                        db.ExecuteCommand("SET ARITHABORT OFF;");
                    }

                    
                }
                catch (Exception ex)
                {
                    zwrot = false;
                    ErrMsg = ex.Message;

                }
                // A successful fallback clears the message left by the failed ARTYKUL8 attempt.
                if (zwrot)
                {
                    this.ErrMsg = string.Empty;
                }
            }




            return zwrot;
        }


        /// <summary>
        /// Stores the internet-shop flag as byte 1 or 0 in AKTYWNY_DLA_SYS_ZEW on the ARTYKUL8 row;
        /// a missing row makes Single throw and the method return false.
        /// </summary>
        public override bool ZmienSklep()
        {
            bool zwrot = true;

            try
            {

                using (WaproDataContext db = new WaproDataContext(conn))
                {


                       

                        ARTYKUL8 row = db.ARTYKUL8s.Single(c => c.ID_ARTYKULU == Tw_id);
                        row.AKTYWNY_DLA_SYS_ZEW =  Tw_sklepinternet ?Convert.ToByte(1):Convert.ToByte(0);
                        db.SubmitChanges();
                        zwrot = true;
                   
                }
            }
            catch (Exception ex)
            {
                zwrot = false;
                ErrMsg = ex.Message;

            }





            return zwrot;
        }

        /// <summary>
        /// Updates only the description on the ARTYKUL8 row inside the shared transaction, with no
        /// ARTYKUL fallback.
        /// </summary>
        public override bool ZmienOpis()
        {
            bool zwrot = true;

            try
            {


                using (WaproDataContext db = new WaproDataContext(conn))
                {

                    db.Transaction = trans;

                    db.ExecuteCommand("SET ARITHABORT ON;");

                    ARTYKUL8 row = db.ARTYKUL8s.Single(c => c.ID_ARTYKULU == Tw_id);
                    row.OPIS = this.Tw_charakter;
                    db.SubmitChanges();
                    zwrot = true;
                    db.ExecuteCommand("SET ARITHABORT OFF;");
                }
            }
            catch (Exception ex)
            {
                zwrot = false;
                ErrMsg = ex.Message;

            }





            return zwrot;
        }

        /// <summary>
        /// Returns the id of the first ARTYKUL row with this catalogue index in this warehouse, or
        /// -1.
        /// </summary>
        public int znajdzTowar(string _symbol, int _magID)
        {
            decimal nnn = 0;
            try
            {



                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    // First throws when nothing matches, so a missing product ends up as -1 in the
                    // catch, just like a database error.
                    nnn =
                    (from ar in db.ARTYKULs
                     where ar.INDEKS_KATALOGOWY == _symbol && ar.ID_MAGAZYNU == _magID
                     select ar.ID_ARTYKULU).First();
                }
            }
            catch (Exception)
            {
                return -1;
            }


            // The id column is decimal; the cast truncates it to int.
            return (int)nnn;
        }

        /// <summary>
        /// Same lookup as znajdzTowar, but against ARTYKUL8.
        /// </summary>
        public int znajdzTowar8s(string _symbol, int _magID)
        {
            decimal nnn = 0;
            try
            {



                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    nnn =
                    (from ar in db.ARTYKUL8s
                     where ar.INDEKS_KATALOGOWY == _symbol && ar.ID_MAGAZYNU == _magID
                     select ar.ID_ARTYKULU).First();
                }
            }
            catch (Exception)
            {
                return -1;
            }


            return (int)nnn;
        }


        /// <summary>
        /// Narrows the ARTYKUL lookup by also requiring the trade index INDEKS_HANDLOWY to equal
        /// _pn; returns -1 on no match or error.
        /// </summary>
        public int znajdzTowar(string _symbol,string _pn, int _magID)
        {
            decimal nnn = 0;
            try
            {



                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    nnn =
                    (from ar in db.ARTYKULs
                     where ar.INDEKS_KATALOGOWY == _symbol && ar.INDEKS_HANDLOWY==_pn && ar.ID_MAGAZYNU == _magID
                     select ar.ID_ARTYKULU).First();
                }
            }
            catch (Exception)
            {
                return -1;
            }


            return (int)nnn;
        }
    }
}
