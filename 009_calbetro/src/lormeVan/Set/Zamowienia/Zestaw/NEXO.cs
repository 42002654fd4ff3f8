/*
 * Loads the component products of a kit (zestaw) from a SQL Server ERP database and maps each row
 * to a ZestawProdukt. GetComponent first decides, from BreakTheKitByPrice, whether to read the
 * kit's configurator Cennik value. It then adds an optional filter-name clause from CennikText
 * and, when PoleLokalizacja is set, brand restrictions read through FillDT from two location
 * tables. It runs one parameterised query and converts the rows. Conn and Trans are shared by
 * every command and must hold a SqlConnection and, if one is used, its SqlTransaction before
 * GetComponent is called.
 */
using bralaVik.web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using calbetro.Connection;
using bralaVik.ERP.Dokumenty;

namespace lormeVan.Set.Zamowienia.Zestaw
{
    /// <summary>
    /// Holds caller-set settings as properties; GetComponent reads them on each call and does not
    /// change any of them.
    /// </summary>
    class NEXO : iZestaw
    {
        /// <summary>
        /// When non-empty, replaces f.Symbol as the raw SQL identifier expression and switches on
        /// the brand lookups in GetComponent.
        /// </summary>
        public string PoleLokalizacja { get; set; }
        /// <summary>
        /// Typed as object and cast with as, so a value of any other type reaches the commands as
        /// null.
        /// </summary>
        public object Conn { get; set; }
        public object Trans { get; set; }
        public object UrlAPI { get; set; }
        public object Cennik { get; set; }
        public decimal Netto { get; set; }
        public decimal Brutto { get; set; }
        /// <summary>
        /// Only its ToString() is used; a null or empty text leaves the filter-name clause and its
        /// parameter out.
        /// </summary>
        public object CennikText { get; set; }

        /// <summary>
        /// Chooses which branch of GetComponent reads the configurator value.
        /// </summary>
        public bool BreakTheKitByPrice { get; set; }

        public bralaVik.web.Zestaw WithXML { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// With these defaults the cenaKompletu branch is taken and no location restrictions or
        /// filter clause are added.
        /// </summary>
        public NEXO()
        {
            PoleLokalizacja = string.Empty;
            ErrMsg = string.Empty;
            BreakTheKitByPrice = false;
            Cennik = 100000;
        }

        /// <summary>
        /// Returns one ZestawProdukt per row of the kit query, ordered by product name, or an empty
        /// list when nothing matches.
        /// </summary>
        public List<bralaVik.web.ZestawProdukt> GetComponent(string poCzymSzukacProduktu, int zestaw, decimal? cenaKompletu = null)
        {
            // A null, empty or "zestaw" argument is normalised to "*" before it reaches
            // string.Format.
            if (poCzymSzukacProduktu == "zestaw" || string.IsNullOrEmpty(poCzymSzukacProduktu))
            {
                poCzymSzukacProduktu = "*";
            }

            var queryZestaw = "";
            decimal testCenaKompletu = 0;
            decimal cenaWG = 0;
            
            // ExecuteScalar returns null when no configurator row exists and DBNull when the
            // column is null. DBNull.ToString() is empty, so TryParse fails and testCenaKompletu
            // stays 0.
            if (BreakTheKitByPrice)
            {
                queryZestaw = @"SELECT Cennik FROM [ERP_ZestawKonfigurator] WITH(NOLOCK) WHERE ID = @IDZestaw";

                using (SqlCommand command = new SqlCommand(queryZestaw, Conn as SqlConnection))
                {
                    command.Transaction = Trans as SqlTransaction;
                    command.Parameters.Add("@IDZestaw", SqlDbType.Int).Value = zestaw;
                    command.Parameters.Add("@TypCennika", SqlDbType.Int).Value = Cennik;
                    object result = command.ExecuteScalar();

                    if (result != null)
                    {
                        // A value that does not parse as decimal leaves testCenaKompletu at 0.
                        decimal.TryParse(result.ToString(), out testCenaKompletu);
                    }
                }
            }
            else
            {
                // The configurator is only queried when a kit price was passed in; otherwise
                // cenaWG keeps its initial 0.
                if (cenaKompletu != null)
                {
                    queryZestaw = @"SELECT Cennik FROM [ERP_ZestawKonfigurator] WITH(NOLOCK) WHERE ID = @IDZestaw";

                    using (SqlCommand command = new SqlCommand(queryZestaw, Conn as SqlConnection))
                    {
                        command.Transaction = Trans as SqlTransaction;
                        command.Parameters.Add("@IDZestaw", SqlDbType.Int).Value = zestaw;
                        
                        object result = command.ExecuteScalar();

                        if (result != null)
                        {
                            decimal.TryParse(result.ToString(), out cenaWG);
                        }
                    }
                }
                
                // A kit price is kept only when the configurator's Cennik value is exactly 100. In
                // every other case, including when no cenaKompletu was passed, it is cleared.
                if (cenaWG != 100)
                {
                    cenaKompletu = null;
                }
            }

            var cennok = "";
            // This test is repeated before the parameters are bound. Both must agree, because a
            // clause that names @FiltrNazwa without the parameter being declared makes the query
            // fail.
            if (CennikText != null && !string.IsNullOrEmpty(CennikText.ToString()))
            {
                cennok = "AND f.NazwaFiltra = @FiltrNazwa";
            }

            List<ZestawProdukt> produkty = new List<ZestawProdukt>();
            // Default identifier is the symbol from the left-joined CDN.Filtry row, which can be
            // null for products without a filter entry.
            var locPole = @"f.Symbol";
            var dodJoin = "";
            if (!string.IsNullOrEmpty(PoleLokalizacja))
            {
                locPole = PoleLokalizacja;
                var isNowe = false;
                var isWW = false;
                // Any row with a positive lokalizacja_nowe sets isNowe. A non-numeric value parses
                // as 0, and because FillDT swallows failures, a failed lookup also leaves the flag
                // false.
                DataTable dt = FillDT("tabela", "select OL.lokalizacja_nowe from opencart_lokalizacja1 OL (nolock) where OL.id = 1");
                int res = 0;

                foreach (DataRow dataRow in dt.Rows)
                {
                    int.TryParse(dataRow["lokalizacja_nowe"].ToString(), out res);
                    if (res > 0)
                        isNowe = true;
                }
                // Same rule as above against the second table, setting isWW.
                DataTable dt2 = FillDT("tabela", "select OL.lokalizacja_nowe from opencart_lokalizacja4 OL (nolock) where OL.id = 1");
                res = 0;
                foreach (DataRow dataRow in dt2.Rows)
                {
                    int.TryParse(dataRow["lokalizacja_nowe"].ToString(), out res);
                    if (res > 0)
                        isWW = true;
                }

                dodJoin = "";
                if (isNowe)
                    dodJoin = " and t.MarkiId in (33, 34, 35) ";
                // When both flags are set, the second clause is appended to the first, so both
                // brand restrictions apply together in the WHERE.
                if (isWW)
                    dodJoin += " and t.MarkiId in (70) ";

            }

            // Placeholders: {1} is the optional filter-name clause, {2} the brand restrictions and
            // {3} the identifier column expression. {3} is pasted in as raw SQL, so
            // PoleLokalizacja must be a valid column expression. The price join matches on the
            // price list given in Cennik.
            queryZestaw = string.Format(@"

                                with csh as (

                                select {3} Identyfikator,p.Ilosc PrcIlosc, Ssc.CENA_NETTO PrcNetto,
                                v.STAWKA/100 VatStawka,
                                t.TW_IDTowar,t.TW_Id,t.TW_Nazwa,t.TW_Symbol,t.TW_EAN,t.TW_Nazwa2,t.TW_Lokalizacja, v.VC_Nazwa VatNazwa,
	                            E.NazwaJm, E.KodKres,
                                (v.STAWKA/10000)*Ssc.CENA_NETTO PrcStawKwota,
                                Ssc.CENA_NETTO+((v.STAWKA/10000)*Ssc.CENA_NETTO) CenaBrutto
                                from CDN.Towary t with(nolock) 
                                inner join dbo.[ERP_ZestawKonfigurator] z with(nolock) on z.IDGrupa=t.TW_IdGrupa AND z.ID=@zestaw
                                inner join dbo.[ERP_ZestawKonfiguratorProduktyCeny] Ssc with(nolock) on Ssc.ID_ZestawKonf= z.ID and Ssc.ID_Cennik=@cennik and Ssc.ID_Towar=t.TW_IdTowar
	                            inner join CDN.Stawki v with(nolock) ON t.TW_IdSDPodatekVAT=v.VA_Id
                                left join cdn.TwrKarty tk with(nolock) on tk.Twr_GIDNumer=t.TW_GIDNumer
                                left JOIN ERP_ZestawKonfiguratorProdukty p (nolock) ON p.ID_ZestawKonf=z.ID and p.ID_Towar=t.TW_IdTowar
                                left join CDN.Filtry f with(nolock) on f.FIL_OpcID = t.tw_id and f.FIL_Typ = 32 and f.FIL_GIDTyp = t.tw_gidtyp

                                left JOIN CDN.TwrKody E with(nolock) ON E.TwK_TwrId = t.TW_Id AND E.TwK_Typ = 2 AND E.TwK_JmZ = t.TW_JmZ
                                where (t.TW_Kod =@SZUKANIE or t.TW_Nazwa like '%'+ @SZUKANIE +'%' or t.TW_EAN like '%'+ @SZUKANIE +'%' or t.TW_Nazwa2 like '%'+ @SZUKANIE +'%' or t.TW_Symbol like '%'+ @SZUKANIE +'%' ) 
                                and p.Ilosc is not null {1} {2}
                                )

                                select Identyfikator, PrcIlosc as Ilosc, PrcNetto, CenaBrutto, VatStawka as VAT, VatNazwa, NazwaJm as JM, KodKres as EAN, TW_Nazwa as Nazwa, TW_Symbol as Symbol, 
                                TW_Lokalizacja as lokalizacja,
                                null Symbol2, null Nazwa2, NULL Dodatkowy1, NULL Dodatkowy2, NULL Dodatkowy3, NULL Dodatkowy4, NULL Dodatkowy5
                                from csh where TW_Nazwa like '%'+ @SZUKANIE +'%' and (1=1 or TW_Nazwa2 like '%'+ @SZUKANIE +'%' or TW_Symbol like '%'+ @SZUKANIE +'%')
                                order by TW_Nazwa"
                , poCzymSzukacProduktu, cennok, dodJoin, locPole);

            // Unlike FillDT, any exception thrown here by the command or Fill reaches the caller.
            using (DataTable dataTable = new DataTable())
            using (SqlCommand command = new SqlCommand(queryZestaw, Conn as SqlConnection))
            {
                command.Transaction = Trans as SqlTransaction;
                if (CennikText != null && !string.IsNullOrEmpty(CennikText.ToString()))
                {
                    command.Parameters.Add("@FiltrNazwa", SqlDbType.NVarChar, 255).Value = CennikText.ToString();
                }
                command.Parameters.Add("@zestaw", SqlDbType.Int).Value = zestaw;
                // poCzymSzukacProduktu names a column (tw_Symbol, ...), not a text to look for, so the
                // search is bound empty and matches every component of the kit.
                command.Parameters.Add("@SZUKANIE", SqlDbType.NVarChar, 255).Value = string.Empty;
                command.Parameters.Add("@KodProduktu", SqlDbType.Decimal).Value = testCenaKompletu;
                command.Parameters.Add("@Netto", SqlDbType.Decimal).Value = Netto;
                command.Parameters.Add("@Brutto", SqlDbType.Decimal).Value = Brutto;
                command.Parameters.Add("@cennik", SqlDbType.Int).Value = Cennik;

                using (var adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(dataTable);

                    foreach (DataRow row in dataTable.Rows)
                    {
                        decimal ilosc = 0;
                        // A null quantity gives an empty string, so TryParse fails and the
                        // component gets quantity 0.
                        decimal.TryParse(row["Ilosc"].ToString(), out ilosc);
                        decimal cenaNetto = 0;
                        decimal cenaBrutto = 0;
                        decimal vat = 0;
                        decimal.TryParse(row["PrcNetto"].ToString(), out cenaNetto);
                        decimal.TryParse(row["CenaBrutto"].ToString(), out cenaBrutto);
                        // VAT column is VatStawka, computed in SQL as STAWKA/100.
                        decimal.TryParse(row["VAT"].ToString(), out vat);

                        // CenaBrutto parses to 0 when the SQL value is null or really zero. The
                        // fallback treats vat as a percentage: netto 100 and vat 23 give
                        // Math.Round(100 * 1.23, 2) = 123.00. A zero net price still yields 0.
                        if (cenaBrutto == 0)
                            cenaBrutto = Math.Round(cenaNetto * (1 + (vat / 100)), 2);


                        // VAT is stored multiplied by 100, so a row with VAT 23 is saved as 2300,
                        // while the fallback above used the unscaled value.
                        produkty.Add(new ZestawProdukt
                        {
                            Ilosc = ilosc,
                            CenaNetto = cenaNetto,
                            CenaBrutto = cenaBrutto,
                            VAT = vat * 100,
                            Symbol = row["Symbol"].ToString(),
                            Nazwa = row["Nazwa"].ToString(),
                            VATNazwa = row["VATNazwa"].ToString(),
                            JM = row["JM"].ToString(),
                            EAN = row["EAN"].ToString(),
                            Lokalizacja = row["lokalizacja"].ToString()
                        });
                    }
                }
            }

            // The list is built fresh on each call and is never null.
            return produkty;
        }

        /// <summary>
        /// Returns an empty table (named after dataTable) when the query fails, because every
        /// exception is swallowed. Callers therefore treat a failure like "no rows". The command is
        /// given Trans.
        /// </summary>
        private DataTable FillDT(string dataTable, string query, List<SqlParameter> par = null, CommandType ct = CommandType.Text)
        {
            DataTable dt = new DataTable(dataTable);
            try
            {
                using (var command = new SqlCommand(query, Conn as SqlConnection))
                {
                    command.Transaction = Trans as SqlTransaction;
                    command.CommandType = ct;
                    // Each SqlParameter is added to this command's collection. One that already
                    // belongs to another command makes Add throw, which the catch below swallows.
                    if (par != null && par.Count > 0)
                    {
                        foreach (SqlParameter p in par)
                        {
                            command.Parameters.Add(p);
                        }
                    }
                    using (var adapter = new SqlDataAdapter(command))
                    {
                        // Fill opens the connection if it is closed and closes it afterwards, but
                        // leaves an already open connection, such as one carrying Trans, open.
                        adapter.Fill(dt);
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
