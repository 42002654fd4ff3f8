/*
 * Stores product images in the ARTYKUL_BLOB table and matches images against it, keyed by the
 * catalogue index zd_Symbol, with every data context run on the caller's connection and
 * transaction. Dodaj inserts a blob and, for a default image, clears DOMYSLNE on the symbol's
 * existing blobs first. Sprawdz reports whether the symbol has any blob, and Usun deletes the
 * symbol's blobs with SQL text. ContainsSameImage, FindImageId and FindImageIdByFile compare
 * Zd_zdjecie byte by byte with stored images; the last also compares files on disk when a stored
 * image is empty. Errors come back as false or 0.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class zdjecia : Zdjecie
    {
        SqlConnection conn;
        SqlTransaction trans;

        /// <summary>
        /// Only Dodaj and Usun record a message here; the lookup methods discard the exception.
        /// </summary>
        string errMsg = string.Empty;
        string zd_Symbol = string.Empty;
        string zd_Nazwa = string.Empty;

        public string Zd_Symbol
        {
            get { return zd_Symbol; }
            set { zd_Symbol = value; }
        }
        public string Zd_Nazwa
        {
            get { return zd_Nazwa; }
            set { zd_Nazwa = value; }
        }

        public zdjecia(SqlConnection conn, SqlTransaction trans)
        {
            this.conn = conn;
            this.trans = trans;
        }

        public override bool Dodaj()
        {
            bool wynik = true;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    davc.Transaction = trans;
                    // ANSI_NULLS is switched ON for the session before the insert and OFF after
                    // SubmitChanges; if anything throws in between, the OFF command does not run.
                    davc.ExecuteCommand("SET ANSI_NULLS  ON");

                    // The cleared flags are changes on tracked entities, so they are written
                    // together with the new row by the single SubmitChanges below.
                    if (Zd_glowne)
                    {
                        foreach (ARTYKUL_BLOB blob in (from zdj in davc.ARTYKUL_BLOBs
                                                       where zdj.INDEKS_KATALOGOWY == zd_Symbol
                                                       select zdj))
                        {
                            blob.DOMYSLNE = Convert.ToByte(0);
                        }
                    }

                    // ID_BLOBA is taken from Zd_id as given. Convert.ToByte turns Zd_glowne true
                    // into 1 and false into 0.
                    ARTYKUL_BLOB zdjecie = new ARTYKUL_BLOB
                    {
                        ID_BLOBA = Zd_id,
                        INDEKS_KATALOGOWY = zd_Symbol,
                        ZDJECIE = Zd_zdjecie,
                        NAZWA = zd_Nazwa,
                        DOMYSLNE = Convert.ToByte(Zd_glowne),
                    };

                    davc.ARTYKUL_BLOBs.InsertOnSubmit(zdjecie);
                    davc.SubmitChanges();
                    davc.ExecuteCommand("SET ANSI_NULLS  OFF");
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                wynik = false;
            }

            return wynik;
        }

        public override bool Sprawdz()
        {
            bool wynik = true;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    davc.Transaction = trans;

                    // Only the presence of a row counts, not its content; an exception also yields
                    // false, the same as when no row exists.
                    if ((from zdj in davc.ARTYKUL_BLOBs
                         where zdj.INDEKS_KATALOGOWY == zd_Symbol
                         select zdj).Count() > 0)
                    {
                        wynik = true;
                    }
                    else
                    {
                        wynik = false;
                    }
                }
            }
            catch
            {
                wynik = false;
            }
            return wynik;
        }

        public bool Usun()
        {
            bool wynik = true;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    davc.Transaction = trans;

                    // The delete runs between these two fixed commands, in this order, all in the
                    // caller's transaction.
                    davc.ExecuteCommand(SQLDOMYSLNECZERWONA);

                    // The symbol is put into the SQL text with single quotes doubled, so AB'C
                    // becomes AB''C, and a null symbol becomes an empty string.
                    string sql = string.Format(SQLUSUNARTYKULBLOB, (zd_Symbol ?? string.Empty).Replace("'", "''"));
                    davc.ExecuteCommand(sql);

                    davc.ExecuteCommand(SQLDOMYSLNECZARNA);
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                wynik = false;
            }

            return wynik;
        }

        public bool ContainsSameImage()
        {
            bool wynik = true;
            int value = 0;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    davc.Transaction = trans;

                    // Rows with a null image are skipped, and the loop stops at the first row
                    // whose bytes equal Zd_zdjecie. If Zd_zdjecie is null, SequenceEqual throws
                    // and the catch returns false.
                    foreach (ARTYKUL_BLOB zdj in (from zdj in davc.ARTYKUL_BLOBs
                                                  where zdj.INDEKS_KATALOGOWY == zd_Symbol
                                                  select zdj))
                    {
                        if (zdj.ZDJECIE != null && Enumerable.SequenceEqual(zdj.ZDJECIE.ToArray(),Zd_zdjecie))
                        {
                            value = 1;
                            break;
                        }
                    }

                    if (value > 0)
                    {
                        wynik = true;
                    }
                    else
                    {
                        wynik = false;
                    }
                }
            }
            catch
            {
                wynik = false;
            }
            return wynik;
        }

        public int FindImageId()
        {
            int value = 0;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    davc.Transaction = trans;

                    byte[] zdjDaVc = null;
                    // ToList loads the rows before the loop, so the SubmitChanges calls inside the
                    // loop do not run while this query's reader is still open.
                    foreach (ARTYKUL_BLOB zdj in (from zdj in davc.ARTYKUL_BLOBs
                                                  where zdj.INDEKS_KATALOGOWY == zd_Symbol
                                                  select zdj).ToList())
                    {
                        if (zdj.ZDJECIE == null) continue;
                        zdjDaVc = zdj.ZDJECIE.ToArray();
                        // There is no break, so when several blobs match, the id of the last one
                        // enumerated is returned.
                        if (Enumerable.SequenceEqual(zdjDaVc, Zd_zdjecie))
                        {
                            value = (int)zdj.ID_BLOBA;
                        }

                        // A stored image of zero bytes is deleted here as a side effect of the
                        // lookup. Each deletion is submitted at once and stays in the caller's
                        // transaction.
                        if (zdjDaVc != null && zdjDaVc.Length == 0)
                        {
                            var blob = (from bl in davc.ARTYKUL_BLOBs
                                        where bl.ID_BLOBA == zdj.ID_BLOBA
                                        select bl).FirstOrDefault();
                            if (blob != null)
                            {
                                davc.ARTYKUL_BLOBs.DeleteOnSubmit(blob);
                                davc.SubmitChanges();
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure returns 0, the same as no match, and deletions already submitted are
                // kept.
                value = 0;
            }
            return value;
        }

        public int FindImageIdByFile(string sciezka)
        {
            int value = 0;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    davc.Transaction = trans;

                    // The loop stops at the first match. Rows with bytes are compared in memory;
                    // rows with a null or empty image are compared with a file on disk.
                    foreach (ARTYKUL_BLOB zdj in (from zdj in davc.ARTYKUL_BLOBs
                                                  where zdj.INDEKS_KATALOGOWY == zd_Symbol
                                                  select zdj))
                    {
                        if (zdj.ZDJECIE != null && zdj.ZDJECIE.Length > 0)
                        {
                            if (Enumerable.SequenceEqual(zdj.ZDJECIE.ToArray(), Zd_zdjecie))
                            {
                                value = (int)zdj.ID_BLOBA;
                                break;
                            }
                        }
                        else
                        {
                            // Trim strips separators at both ends, so on Windows a sciezka of
                            // \img\ with symbol ABC and NAZWA foto.jpg gives the relative path
                            // img\ABC\foto.jpg.
                            var saveFilePath = sciezka.Trim(Path.DirectorySeparatorChar) +
                                Path.DirectorySeparatorChar +
                                zdj.INDEKS_KATALOGOWY +
                                Path.DirectorySeparatorChar +
                                zdj.NAZWA;
                            if (File.Exists(saveFilePath))
                            {
                                var plik = File.ReadAllBytes(saveFilePath);
                                if (Enumerable.SequenceEqual(Zd_zdjecie,plik))
                                {
                                    value = (int)zdj.ID_BLOBA;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A null sciezka or a failed file read also lands here and returns 0.
                value = 0;
            }
            return value;
        }
    }
}
