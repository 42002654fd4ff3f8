/*
 * Builds the product filter for a database with ARTYKUL tables and loads a product image, falling
 * back to a file on disk when the database holds none. MakeFiltr returns a fragment starting with
 * " IN (SELECT [ARTYKUL].INDEKS_KATALOGOWY", so it selects catalogue indexes of one warehouse
 * rather than numeric ids. MakeByte needs UstawZmienne to have run first, because the company id
 * it stores chooses which image folder GetSciezkaDoZdjec looks up; without it the id is 0. Errors
 * in MakeByte go to ErrMsg, while MakeFiltr lets exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;

namespace ixraLio.Eksport.Interface.Obrazki.Query
{
    public class WFMAG : IQuery
    {
        private bralaVik.Rejestry.Helpers.Produkty uProdukty { set; get; }
        public string ErrMsg { get; set; }
        private int IdUstawienia { get; set; }
        private int IdFirmy { get; set; }
        public bool SklepOrazAllegro { get; set; }

        public WFMAG(bralaVik.Rejestry.Helpers.Produkty input)
        {
            this.uProdukty = input;
        }

        /// <summary>
        /// Example: warehouse 2 with the attribute and feature options off gives " IN (SELECT
        /// [ARTYKUL].INDEKS_KATALOGOWY FROM [dbo].[ARTYKUL] Where ID_MAGAZYNU=2 )".
        /// </summary>
        public string MakeFiltr(int IdUstawienia)
        {
            String Nazwa = this.uProdukty.SklepNazwaProduktu;
            String NrKatalog = this.uProdukty.SklepSymbolProduktu;
            String Cecha = this.uProdukty.SklepCecha;
            Boolean Obsluga = this.uProdukty.SklepObsluga;
            Boolean qProducent = this.uProdukty.FiltrProducent;
            Boolean qDostawca = this.uProdukty.FiltrDostawca;
            Boolean qGrupa = this.uProdukty.FiltrGrupa;
            Boolean Atrybut = this.uProdukty.ExpAtrybut;
            String SeparatorAtrybutu = this.uProdukty.SeparatorAtrybutu;
            String temp = string.Empty;
            string MagDoSklepu = this.uProdukty.MagDoSklepu.ToString();
            string firma = string.Format(" IN (SELECT [ARTYKUL].INDEKS_KATALOGOWY FROM [dbo].[ARTYKUL] Where ID_MAGAZYNU={0} ", MagDoSklepu);

            // Here the symbol setting is inserted as a column expression and compared with the
            // separator, quotes doubled, so articles whose symbol contains the separator are left
            // out.
            if (Atrybut) firma += String.Format(" AND {1} NOT LIKE '%{0}%' ", SeparatorAtrybutu?.Replace("'", "''"), NrKatalog);
            if (Obsluga)
            {
                // Cecha is used as the suffix of a POLE column name and, while temp is empty, the
                // value compared is "tak": Cecha "3" gives " AND LOWER(POLE3)='tak') ", which also
                // closes the subquery.
                if (!string.IsNullOrEmpty(Cecha)) firma += String.Format(" AND LOWER(POLE{0})='{1}') ", Cecha, temp == string.Empty ? "tak" : temp);
                else firma += ")";
            }
            else
                firma += ")";

            return firma;
        }

        /// <summary>
        /// Looks up the folder first, then reads the blob row; no matching row throws into the
        /// catch, leaving its message in ErrMsg and returning null.
        /// </summary>
        public byte[] MakeByte(int IdZdjecia, string ConnStr)
        {
            ErrMsg = string.Empty;
            byte[] img = null;
            try
            {
                string SciezkaDoZdjec = GetSciezkaDoZdjec(ConnStr, IdFirmy);
                using (SqlConnection cn = new SqlConnection(ConnStr))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand("Select TOP 1 [ZDJECIE], [NAZWA], [INDEKS_KATALOGOWY] from [dbo].[ARTYKUL_BLOB]  Where [ID_BLOBA]=@id", cn))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = IdZdjecia;
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            if (!dr.Read()) throw new Exception("Coś poszło nie tak");

                            // An empty or NULL blob means the image lives in a file: folder,
                            // catalogue index and name are joined with backslashes, so folder X,
                            // index A1 and name a.jpg give X\A1\a.jpg. A missing file returns null
                            // with ErrMsg still empty.
                            if (dr.GetValue(0) is DBNull || ((byte[])dr.GetValue(0)).Length == 0)
                            {
                                string i = string.Format(@"{0}\{1}\{2}", SciezkaDoZdjec, dr.GetString(2), dr.GetString(1));
                                if (File.Exists(i)) img = File.ReadAllBytes(i);
                            }
                            else img = (byte[])dr.GetValue(0);
                        }
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return img;
        }

        /// <summary>
        /// Reads the company's value for the configuration entry coded 'LokalSiecZdjecArt' from
        /// INTERFIRMAPOZYCJA. Every failure, including no matching row, is swallowed and gives an
        /// empty string.
        /// </summary>
        public static string GetSciezkaDoZdjec(string ConnStr, int firmaId)
        {
            string file = string.Empty;
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnStr))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT WARTOSC FROM [dbo].[INTERFIRMAPOZYCJA] WHERE ID_POZYCJI = (SELECT ID_POZYCJI FROM POZYCJAKONFIG WHERE KOD = 'LokalSiecZdjecArt') AND ID_FIRMY = @firma", cn))
                    {
                        cmd.Parameters.AddWithValue("@firma", firmaId);

                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            if (!dr.Read()) throw new Exception("Coś poszło nie tak");

                            file = dr.GetString(0);
                        }
                    }
                }
            }
            catch
            {
                ;
            }

            return file;
        }

        /// <summary>
        /// Stores both ids for later calls; MakeByte reads IdFirmy, so this has to run before
        /// MakeByte.
        /// </summary>
        public void UstawZmienne(int idUstawienia, int idFirmy)
        {
            this.IdUstawienia = idUstawienia;
            this.IdFirmy = idFirmy;
        }
    }
}
