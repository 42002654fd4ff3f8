/*
 * Builds the SQL filter that picks products from the tw__Towar table and reads a stored product
 * image by id. MakeFiltr turns the product settings given to the constructor and the settings id
 * into a fragment starting with "IN (SELECT tw_Id", which has to follow a product id column in a
 * WHERE clause, and adds joins against ralrotro.dbo.filtr for producer, supplier and group
 * filters. MakeByte opens its own connection per call. Both methods report failure through ErrMsg
 * instead of throwing.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace ixraLio.Eksport.Interface.Obrazki.Query
{
    public class Subiekt : IQuery
    {
        private bralaVik.Rejestry.Helpers.Produkty uProdukty { set; get; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// When set, products flagged either for the internet shop or for the auction service pass
        /// the filter, instead of shop products only.
        /// </summary>
        public bool SklepOrazAllegro { get; set; }

        public Subiekt(bralaVik.Rejestry.Helpers.Produkty input)
        {
            this.uProdukty = input;
        }

        /// <summary>
        /// On any exception, such as a null name setting, ErrMsg gets the message and an empty
        /// string is returned, so "" means failure. Example: with only the group filter on,
        /// settings id 5 and no mobile marker, the result is "IN (SELECT tw_Id FROM tw__Towar INNER
        /// JOIN ralrotro.dbo.filtr f3 on (... f3.filtr_Sklep = 5)  WHERE tw_SklepInternet=1 )".
        /// </summary>
        public string MakeFiltr(int IdUstawienia)
        {
            string firma = string.Empty;
            try
            {
                String Nazwa = this.uProdukty.SklepNazwaProduktu;
                String NrKatalog = this.uProdukty.SklepSymbolProduktu;
                String Cecha = this.uProdukty.SklepCecha;
                Boolean Obsluga = this.uProdukty.SklepObsluga;
                Boolean qProducent = this.uProdukty.FiltrProducent;
                Boolean qDostawca = this.uProdukty.FiltrDostawca;
                Boolean qGrupa = this.uProdukty.FiltrGrupa;
                Boolean Atrybut = this.uProdukty.ExpAtrybut;
                string Znacznik = this.uProdukty.WyborZnacznika.ToString();
                String SeparatorAtrybutu = this.uProdukty.SeparatorAtrybutu;

                firma = "IN (SELECT tw_Id FROM tw__Towar ";

                // The pw_Dane join is added only when the name setting contains "pwd_", the prefix
                // of the pw_Dane columns joined here (pwd_IdObiektu, pwd_TypObiektu).
                if (Nazwa.Contains("pwd_")) firma += "INNER JOIN pw_Dane pw on (tw_Id= pw.pwd_IdObiektu and pw.pwd_TypObiektu=-14)";

                // These are INNER JOINs, so each enabled filter drops every product whose
                // producer, supplier or group has no filtr row of type 1, 2 or 3 for this settings
                // id; producers and suppliers are matched through the id of their type-1 address,
                // groups directly by tw_IdGrupa.
                if (qProducent) firma += String.Format("INNER JOIN kh__kontrahent f1a on (tw_IdProducenta = f1a.kh_Id) INNER JOIN adr__Ewid f1b on (f1b.adr_IdObiektu = f1a.kh_Id and f1b.adr_TypAdresu=1) INNER JOIN ralrotro.dbo.filtr f1 on (f1.filtr_SubiektId = f1b.adr_Id and f1.filtr_Typ = 1 and f1.filtr_Sklep = {0}) ", IdUstawienia);
                if (qDostawca) firma += String.Format("INNER JOIN kh__kontrahent f2a on (tw_IdPodstDostawca = f2a.kh_Id) INNER JOIN adr__Ewid f2b on (f2b.adr_IdObiektu = f2a.kh_Id and f2b.adr_TypAdresu=1) INNER JOIN ralrotro.dbo.filtr f2 on (f2.filtr_SubiektId = f2b.adr_Id and f2.filtr_Typ = 2 and f2.filtr_Sklep = {0}) ", IdUstawienia);
                if (qGrupa) firma += String.Format("INNER JOIN ralrotro.dbo.filtr f3 on (f3.filtr_SubiektId = tw_IdGrupa and f3.filtr_Typ = 3 and f3.filtr_Sklep = {0}) ", IdUstawienia);

                // The mobile-sale marker takes priority over SklepOrazAllegro: when it prints as
                // "1", the shop and auction flags are not checked at all.
                if (Znacznik == "1")
                    firma += " WHERE tw_SprzedazMobilna=1 ";
                else if (this.SklepOrazAllegro)
                    firma += " WHERE (tw_SklepInternet=1 OR tw_SerwisAukcyjny=1) ";
                else
                    firma += " WHERE tw_SklepInternet=1 ";

                // Single quotes in the separator are doubled so the value stays inside the SQL
                // literal; symbols containing the separator are excluded.
                if (Atrybut) firma += String.Format(" AND tw_Symbol NOT LIKE '%{0}%' ", SeparatorAtrybutu?.Replace("'", "''"));

                // Every branch ends with the closing parenthesis of the IN subquery; in the
                // feature branch it is the last character of "> 0)".
                if (Obsluga)
                {
                    // Keeps only products that have at least one feature whose name equals Cecha,
                    // with its quotes doubled.
                    if (!string.IsNullOrEmpty(Cecha)) firma += string.Format("and (Select Count(1) from tw_CechaTw Inner JOIN sl_CechaTw on (cht_IdCecha=ctw_Id and ctw_Nazwa='{0}') Where cht_Idtowar=tw_Id) > 0)", Cecha.Replace("'", "''"));
                    else firma += ")";
                }
                else
                    firma += ")";
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                firma = string.Empty;
            }

            return firma;
        }

        /// <summary>
        /// ErrMsg is cleared first so it only describes this call. ExecuteScalar gives null when no
        /// row matches, and that null is returned; a NULL column value fails the byte[] cast, which
        /// lands in the catch and also yields null.
        /// </summary>
        public byte[] MakeByte(int IdZdjecia, string ConnStr)
        {
            ErrMsg = string.Empty;
            byte[] img = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnStr))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand("Select TOP 1 zd_Zdjecie from tw_ZdjecieTw  Where zd_Id=@id", cn))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = IdZdjecia;
                        img = (byte[])cmd.ExecuteScalar();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return img;
        }

        public void UstawZmienne(int idUstawienia, int idFirmy)
        {
        }
    }
}
