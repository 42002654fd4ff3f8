/*
 * Reads the components of a kit from the ERP database and returns each one as a ZestawProdukt with
 * quantity, net and gross unit price, VAT, unit, barcode and a location value. Every query runs on
 * the connection in Conn inside the transaction in Trans. GetComponent first settles the pricing
 * mode. With BreakTheKitByPrice it sums the components' gross list prices so that the Netto and
 * Brutto totals can be shared out by weight. Otherwise a passed kit price is kept only when the
 * components' stored shares add up to 100. It then runs one query whose CASE expressions choose
 * each component's price, adding price-list-title and custom-field joins only when CennikText or
 * PoleLokalizacja are set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Runtime.Remoting.Contexts;
using System.Security.Policy;
using bralaVik.web;
using lormeVan.Set;
using bralaVik;
using erp_api;
using Newtonsoft.Json.Linq;

namespace lormeVan.Set.Zamowienia.Zestaw
{
    /// <summary>
    /// Implements iZestaw over the ModelDanychContainer schema; Conn and Trans must be set before
    /// GetComponent is called, as every command reads them.
    /// </summary>
    internal class WebAPI : iZestaw
    {
        /// <summary>
        /// Held as object but cast to SqlConnection for every command, so it must be an open
        /// SqlConnection.
        /// </summary>
        public object Conn { get; set; }
        /// <summary>
        /// Cast to SqlTransaction and attached to each command; it has to be the transaction
        /// running on Conn, or null when none is.
        /// </summary>
        public object Trans { get; set; }
        public object Cennik { get; set; } = 100000;
        public object UrlAPI { get; set; }
        /// <summary>
        /// Net total shared out across components by gross weight; the query reads it only when the
        /// component sum from the proportional mode is positive.
        /// </summary>
        public decimal Netto { get; set; }
        /// <summary>
        /// Gross counterpart of Netto, shared out by the same weights.
        /// </summary>
        public decimal Brutto { get; set; }
        /// <summary>
        /// When its text is non-empty, the matching price list must also carry this Tytul, sent as
        /// an NVarChar(255) parameter.
        /// </summary>
        public object CennikText { get; set; }
        /// <summary>
        /// Treated as an SQL expression, not a value: it is pasted into the select list as the
        /// Lokalizacja column, so it may refer to the aliases a, p or pa.
        /// </summary>
        public string PoleLokalizacja { get; set; } = string.Empty;
        public string ErrMsg { get; set; } = string.Empty;
        /// <summary>
        /// Turns on the proportional mode, where each component's price is its share of the kit's
        /// gross list total applied to Netto and Brutto.
        /// </summary>
        public bool BreakTheKitByPrice { get; set; } = false;
        public bralaVik.web.Zestaw WithXML { get; set; }

        public WebAPI()
        {
            this.BreakTheKitByPrice = false;
        }

        /// <summary>
        /// Metoda odpowiedzialna za zwrocenie produktow które składają się na zestaw. Wspierane są rózne formaty ustawienia ceny dla zestawów poprzez ustawienie BreakTheKitByPrice
        /// </summary>
        public List<ZestawProdukt> GetComponent(string poCzymSzukacProduktu, int zestaw, decimal? cenaKompletu = null)
        {
            // "0" or empty falls back to the product's own Symbol column. Any other text is
            // inserted into the query as the expression returned as tw_Symbol.
            if (poCzymSzukacProduktu == "0" || string.IsNullOrEmpty(poCzymSzukacProduktu))
                poCzymSzukacProduktu = "a.Symbol";

            string sql = string.Empty;

            // Sum of the stored component shares (Cena times Ilosc); a kit price is kept only when
            // this equals 100.
            decimal sumaCen2 = 0;
            // Gross list value of one kit, the denominator of the proportional weights; 0 switches
            // that branch of the query off.
            decimal sumaSkladnikow = 0;

            // In this mode a passed cenaKompletu is not cleared and still takes precedence in the
            // query's CASE.
            if (this.BreakTheKitByPrice)
            {
                // A component that appears in more than one matching price list is counted once
                // per list.
                sql = "Select SUM(k.Ilosc * cena.CenaBrutto) from [ModelDanychContainer].[SkladnikiKompletu] k " +
                        "INNER JOIN [ModelDanychContainer].[PozycjeCennika] cena on (cena.[Asortyment_Id]= k.Skladnik_Id) " +
                        "INNER JOIN [ModelDanychContainer].[Cenniki] cenniki on (cenniki.Status=1 and cenniki.Id = cena.Cennik_Id and (cenniki.Id = @Cennik OR cenniki.PoziomCen_Id = @Cennik)) " +
                        "Where k.Komplet_Id = @tw_Id";
                using (SqlCommand cmd = new SqlCommand(sql, (SqlConnection)this.Conn))
                {
                    cmd.Transaction = (SqlTransaction)this.Trans;

                    cmd.Parameters.Add("@tw_Id", SqlDbType.Int).Value = zestaw;
                    cmd.Parameters.Add("@Cennik", SqlDbType.Int).Value = this.Cennik;
                    object value = cmd.ExecuteScalar();
                    // An empty sum comes back as DBNull; its empty text fails TryParse and leaves
                    // the sum at 0.
                    if (value != null)
                    {
                        decimal.TryParse(value.ToString(), out sumaSkladnikow);
                    }
                }
            }
            else
            {
                if (cenaKompletu != null)
                {
                    // Cena holds a percentage per component; for example, shares 30 and 70 with
                    // Ilosc 1 sum to 100.
                    sql = "Select SUM(k.Cena * k.Ilosc) from [ModelDanychContainer].[SkladnikiKompletu] k Where k.Komplet_Id = @tw_Id";
                    using (SqlCommand cmd = new SqlCommand(sql, (SqlConnection)this.Conn))
                    {
                        cmd.Transaction = (SqlTransaction)this.Trans;

                        cmd.Parameters.Add("@tw_Id", SqlDbType.Int).Value = zestaw;
                        object value = cmd.ExecuteScalar();
                        if (value != null)
                        {
                            decimal.TryParse(value.ToString(), out sumaCen2);
                        }
                    }
                }

                // Also reached when no kit price was given, since sumaCen2 then stays 0. A passed
                // kit price survives only if the shares total exactly 100.
                if (sumaCen2 != 100)
                    cenaKompletu = null;
            }

            string filter = string.Empty;

            // The title filter and its parameter are added under the same test, which keeps the
            // query text and the parameter list in step.
            if (this.CennikText != null && !string.IsNullOrEmpty(this.CennikText.ToString()))
            {
                filter = " and cenniki.Tytul=@CennikTytul ";
            }
            List<ZestawProdukt> komponenty = new List<ZestawProdukt>();

            // Without PoleLokalizacja the location column is a literal empty string.
            string PoleLokalizacjaName = "'' ";
            string notObligetory = "";
            if (!string.IsNullOrEmpty(this.PoleLokalizacja))
            {
                PoleLokalizacjaName = this.PoleLokalizacja;
                bool jestPolePrzey = false;
                bool jestPolePrzeyAdv = false;

                // Each custom-field table is joined only if it exists. FillDT returns an empty
                // table on error, which leaves the join out.
                DataTable dt = FillDT("wlasne", "SELECT Count(1) as Ile FROM [InsTYNKT].[Tables] Where [name]='Asortymenty_PolaWlasneAsortyment'", null, CommandType.Text);
                int ile = 0;
                foreach (DataRow row in dt.Rows)
                {
                    int.TryParse(row["Ile"].ToString(), out ile);
                    if (ile > 0) jestPolePrzey = true;
                }

                DataTable dtAdv = FillDT("wlasne", "SELECT Count(1) as Ile FROM [InsTYNKT].[Tables] Where [name]='Asortymenty_PolaWlasneAsortyment_Adv'", null, CommandType.Text);
                ile = 0;
                foreach (DataRow row in dtAdv.Rows)
                {
                    int.TryParse(row["Ile"].ToString(), out ile);
                    if (ile > 0) jestPolePrzeyAdv = true;
                }
                notObligetory = string.Empty;
                // The aliases p and pa exist in the query only through these joins, so a
                // PoleLokalizacja expression using them needs the tables present.
                if (jestPolePrzey)
                    notObligetory = "LEFT JOIN [ModelDanychContainer].Asortymenty_PolaWlasneAsortyment p on (p.Id=a.Id) ";
                if (jestPolePrzeyAdv)
                    notObligetory += "LEFT JOIN [ModelDanychContainer].Asortymenty_PolaWlasneAsortyment_Adv pa on (pa.Id=a.Id) ";
            }

            // budowa quierysow
            sql = $"Select case when @KitPrice > 0 then @KitPrice * ( k.cena / 100) when  @sumaSkladnikow > 0 then  Round( Round((k.Ilosc * cena.CenaBrutto) / @sumaSkladnikow, 5) * @Netto / k.Ilosc, 2)else  a.CenaEwidencyjna end as tc_CenaNetto0, " +
                    $"case when @KitPrice > 0 then Round( @KitPrice * ( k.cena / 100) * ( 1+ vat.Stawka),2) when  @sumaSkladnikow > 0 then  Round(Round((k.Ilosc * cena.CenaBrutto) / @sumaSkladnikow, 5) * @Brutto / k.Ilosc, 2) else Round(a.CenaEwidencyjna * ( 1+ vat.Stawka),2) end as  tc_CenaBrutto0, k.Ilosc as kpl_Liczba , " +
                    $"vat.Stawka as vat_Stawka, a.Nazwa as tw_Nazwa , {poCzymSzukacProduktu} as tw_Symbol, vat.Symbol as vat_Nazwa, ISNULL(jm.Symbol, 'szt') as " +
                        $"tw_JednMiarySprz, " +
                        $"ISNULL(kk.Kod, '') as tw_EAN, " +
                        $"{PoleLokalizacjaName} as Lokalizacja " +
                $"from [ModelDanychContainer].[SkladnikiKompletu] k " +
                    $"INNER JOIN [ModelDanychContainer].[Cenniki] cenniki on (cenniki.Status=1 and (cenniki.Id = @Cennik OR cenniki.PoziomCen_Id = @Cennik) {filter}) " +
                    $"INNER JOIN [ModelDanychContainer].[PozycjeCennika] cena on (cena.[Asortyment_Id]= k.Skladnik_Id and cena.Cennik_Id = cenniki.Id) " +
                    $"Inner JOIN [ModelDanychContainer].[Asortymenty] a on (a.Id=k.Skladnik_Id) " +
                    $"Inner JOIN [ModelDanychContainer].[StawkiVat] vat on (vat.Id=a.[StawkaVatSprzedaz_Id]) " +
                    $"Inner JOIN [ModelDanychContainer].[JednostkiMiarAsortymentow] j on (j.[Id]=k.JednostkaMiaryAsortymentu_Id) " +
                    $"LEFT JOIN [ModelDanychContainer].[KodyKreskowe] kk on (kk.[JednostkaMiaryAsortymentuZKodemPodstawowym_Id] = j.Id) " +
                    $"Inner JOIN [ModelDanychContainer].[JednostkiMiar] jm on (j.[JednostkaMiary_Id]=jm.Id) " +
                    $"{notObligetory} " +
                $"Where k.Komplet_Id=@tw_Id";

            // Net price per component is chosen in order. First comes a kit-price share: KitPrice
            // times Cena/100, e.g. 200 and 30 give 60. Next comes a weighted share of Netto, e.g.
            // Ilosc 2, CenaBrutto 30, sum 100, Netto 50 give 0.6*50/2 = 15 per unit. Last comes
            // CenaEwidencyjna. Gross follows the same order using Brutto or the VAT rate.
            using (DataTable dataTable = new DataTable())
            {
                using (SqlCommand cmd = new SqlCommand(sql, (SqlConnection)this.Conn))
                {
                    cmd.Transaction = (SqlTransaction)this.Trans;

                    if (this.CennikText != null && !string.IsNullOrEmpty(this.CennikText.ToString()))
                    {
                        cmd.Parameters.Add("@CennikTytul", SqlDbType.NVarChar, 255).Value = this.CennikText.ToString();
                    }

                    cmd.Parameters.Add("@tw_Id", SqlDbType.Int).Value = zestaw;
                    // 0 disables the kit-price branch of the CASE.
                    cmd.Parameters.Add("@KitPrice", SqlDbType.Decimal).Value = cenaKompletu ?? 0;
                    cmd.Parameters.Add("@sumaSkladnikow", SqlDbType.Decimal).Value = sumaSkladnikow;
                    cmd.Parameters.Add("@Netto", SqlDbType.Decimal).Value = this.Netto;
                    cmd.Parameters.Add("@Brutto", SqlDbType.Decimal).Value = this.Brutto;
                    cmd.Parameters.Add("@Cennik", SqlDbType.Int).Value = this.Cennik;

                    using (SqlDataAdapter adap = new SqlDataAdapter(cmd))
                    {
                        // Inner joins drop components that lack a price entry, VAT rate or unit.
                        // The barcode left join yields one row per barcode.
                        adap.Fill(dataTable);

                        foreach (DataRow row in dataTable.Rows)
                        {
                            decimal kpl_Liczba = 0;
                            decimal tc_CenaNetto0 = 0;
                            decimal tc_CenaBrutto0 = 0;
                            decimal vat_Stawka = 0;
                            // Unparsable or NULL cells leave the value at 0.
                            decimal.TryParse(row["kpl_Liczba"].ToString(), out kpl_Liczba);
                            decimal.TryParse(row["tc_CenaNetto0"].ToString(), out tc_CenaNetto0);
                            decimal.TryParse(row["tc_CenaBrutto0"].ToString(), out tc_CenaBrutto0);
                            decimal.TryParse(row["vat_Stawka"].ToString(), out vat_Stawka);
                            // A zero gross is rebuilt from net and the fractional VAT rate, e.g.
                            // 10 net at 0.23 gives 12.30.
                            if (tc_CenaBrutto0 == 0) tc_CenaBrutto0 = Math.Round(tc_CenaNetto0 * (1 + vat_Stawka), 2);

                            // VAT is stored as a percentage (0.23 becomes 23); Zestawy divides it
                            // by 100 again.
                            komponenty.Add(new bralaVik.web.ZestawProdukt()
                            {
                                Ilosc = kpl_Liczba,
                                CenaNetto = tc_CenaNetto0,
                                CenaBrutto = tc_CenaBrutto0,
                                VAT = vat_Stawka * 100,
                                Symbol = row["tw_Symbol"].ToString(),
                                Nazwa = row["tw_Nazwa"].ToString(),
                                VATNazwa = row["vat_Nazwa"].ToString(),
                                JM = row["tw_JednMiarySprz"].ToString(),
                                EAN = row["tw_EAN"].ToString(),
                                Lokalizacja = row["Lokalizacja"].ToString()
                            });
                        }
                    }
                }
            }

            return komponenty;
        }


        /// <summary>
        /// Fills a DataTable named after the first argument using Conn and Trans. Any exception is
        /// caught, and the table is returned empty or partly filled.
        /// </summary>
        private DataTable FillDT(string dataTable, string query, List<SqlParameter> par = null, CommandType ct = CommandType.Text)
        {
            DataTable dt = new DataTable(dataTable);
            try
            {
                using (SqlCommand cmd = new SqlCommand(query, (SqlConnection)this.Conn))
                {
                    cmd.Transaction = (SqlTransaction)this.Trans;
                    cmd.CommandType = ct;
                    if (par != null && par.Count > 0)
                        foreach (SqlParameter itm in par)
                            cmd.Parameters.Add(itm);

                    using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                    {
                        sda.Fill(dt);
                    }
                }
            }
            catch (Exception)
            {
            }

            return dt;
        }
    }
}
