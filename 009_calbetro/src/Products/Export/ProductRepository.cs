/*
 * Builds and runs a product-export query against SQL Server and returns the rows as
 * ProductViewModel objects. It also returns a count of recently changed products and produces the
 * text of an INSERT...SELECT statement for online listings. Produkty first rewrites the settings
 * held in wlasciwosci in place, for example turning empty field mappings into SQL literals. It
 * then builds extra SQL fragments such as change filters, per-database stock joins and promotion
 * price columns, fills them by position into the caller's composite-format query, and runs the
 * result through a data context. All methods share one SqlConnection, set through ConnStr or Conn,
 * and Wlasciwosci must be assigned before Produkty is called. Produkty, LoadDataTable and
 * GetDataTable catch exceptions and report them through ErrMsg, and also through the event log
 * when one is set.
 */
using InsERT;
using calbetro.Connection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using lormeVan.Get.Produkty;
using emo.Context;
using bralaVik.Helpers;
using bralaVik.Helpers.New;

namespace Products.Export
{
	/// <summary>
	/// Holds the connection, the settings and the error text as instance state that every method
	/// reads or writes. None of the methods opens or closes a connection; only the ConnStr setter
	/// opens one.
	/// </summary>
	class ProductRepository : IProdukty 
	{
		/// <summary>
		/// GetDataTable clears this on entry, while Produkty and LoadDataTable only write it on
		/// failure. After a successful LoadDataTable it can therefore still hold a message from an
		/// earlier call.
		/// </summary>
		string errMsg;
		/// <summary>
		/// Export settings. Produkty rewrites many of their fields in place, for example blank
		/// price lists become "NULL". A later call therefore sees the values as already normalized,
		/// and _filtrSQL is replaced when the producer filter is on but otherwise extended.
		/// </summary>
		lormeVan.Get.Produkty.Properties wlasciwosci;
		/// <summary>
		/// Every query runs directly on this connection. It must already be open, because the
		/// methods only open a command or a data context on top of it.
		/// </summary>
		SqlConnection conn;
		SqlTransaction trans;
		/// <summary>
		/// Optional; when it is null, failures are reported only through ErrMsg.
		/// </summary>
		EventLogHelper eventLog;
		public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
		public lormeVan.Get.Produkty.Properties Wlasciwosci { get { return wlasciwosci; } set { wlasciwosci = value; } }
		public SqlConnection Conn { get { return conn; } set { conn = value; } }
		public SqlTransaction Trans { get { return trans; } set { trans = value; } }
		public EventLogHelper evLog { get { return eventLog; } set { eventLog = value; } }
		// The products screen hands over the ERP's connection string; the queries run on the connection opened from it.
		public string ConnStr { get { return conn?.ConnectionString; } set { conn = new SqlConnection(value); conn.Open(); } }

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal: O'Neil
		/// becomes O''Neil. A null input comes back as null, not as an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

        /// <summary>
        /// Runs commandText on the shared connection and loads the result into a DataTable named
        /// after name. A non-empty db switches the connection to that database for the query.
        /// Exceptions are swallowed into errMsg and the table is still returned, empty or partly
        /// filled, never null.
        /// </summary>
        private DataTable GetDataTable(string name, string commandText, List<SqlParameter> parameters = null, string db = null, CommandType type = CommandType.Text)
		{
			// Cleared first so that, after the call, a non-empty ErrMsg refers to this query only.
			errMsg = string.Empty;
			
			DataTable table = new DataTable(name);
			try
			{
				string currentDatabaseName = String.Empty;
                if (db != null && db != String.Empty)
                {
                    // The current database is remembered so it can be restored after the query,
                    // and the connection is left on the database the caller expects.
                    currentDatabaseName = conn.Database;
                    conn.ChangeDatabase(db);
                }

				using (SqlCommand command = new SqlCommand(commandText, conn))
				{
					command.CommandType = type;
					// Parameters are added as they are. A SqlParameter can belong to only one
					// command's collection at a time, so the same list cannot be passed to a
					// second call while the first command still holds it.
					if (parameters != null && parameters.Count > 0)
					{
						foreach (var param in parameters)
						{
							command.Parameters.Add(param);
						}
					}

					using (SqlDataAdapter reader = new SqlDataAdapter(command))
					{
						// Fill leaves an already open connection open, so the shared connection
						// stays usable for the next call.
						reader.Fill(table);
					}
				}

				if (db != null && db != String.Empty)
				{
                    conn.ChangeDatabase(currentDatabaseName);
                }
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
			}

			// Returned even after an exception, so callers must check ErrMsg rather than test for
			// null.
			return table;

		}
		/// <summary>
		/// sql is a composite-format template. Its placeholders {0}..{64} are filled by position
		/// from the array built below, so the template and that array must stay in step. The method
		/// returns the mapped rows, or null if any step throws.
		/// </summary>
		public List<ProductViewModel> Produkty(string sql)
		{
			List<ProductViewModel> produkty = new List<ProductViewModel>();
			try
			{
				// rabat
				bool showRabat = false;
				bool showRabatTotal = false;
				DataTable rabatTest = GetDataTable("rabat", "");

				// A row turns the flag on when its ile column parses to a positive integer. DBNull
				// converts to an empty string, and that and any other unparsable text count as 0.
				foreach (DataRow row in rabatTest.Rows)
				{
					int ile = 0;
					Int32.TryParse(row["ile"].ToString(), out ile);
					if (ile > 0)
					{
						showRabat = true;
					}
				}

				DataTable rabat2Test = GetDataTable("rabat", "");
				foreach (DataRow row in rabat2Test.Rows)
				{
					int ile = 0;
					Int32.TryParse(row["ile"].ToString(), out ile);
					if (ile > 0)
					{
						showRabatTotal = true;
					}
				}


				// Reset before the discount checks, so a value from an earlier call is not carried
				// into this query.
				wlasciwosci.innerPW = String.Empty;
				if (showRabat)
				{
					wlasciwosci.innerPW = "";
				}
				if (showRabatTotal)
				{
					wlasciwosci.innerPW += "";
				}

				//Producent
				if (wlasciwosci._stringProducent == String.Empty || wlasciwosci._stringProducent == "NULL")
				{
					// An empty or "NULL" producer mapping becomes an empty string, so that
					// placeholder adds nothing to the query.
					wlasciwosci._stringProducent = "";
				}
				if (wlasciwosci._innyProducent == true)
				{
					// When another producer is requested, a fixed quoted label replaces whatever
					// mapping was set just above.
					wlasciwosci._stringProducent = "'Wed³ug autoryzowanego dystrybutora '";
				}
				//Dostepnosc - opis 
				if (wlasciwosci._dostepnoscOpis == "DOSTEPNOSC" || wlasciwosci._dostepnoscOpis == String.Empty)
				{
					// The placeholder value "DOSTEPNOSC" or an empty string means no availability
					// text. Any other text is quoted and escaped, so Na stan becomes 'Na stan' and
					// D'Art becomes 'D''Art'.
					wlasciwosci._dostepnoscOpis = "";
				}
				else
				{
					wlasciwosci._dostepnoscOpis = "'" + EscapeSql(wlasciwosci._dostepnoscOpis) + "'";
				}
				// Wyłączenie produktów na podstawie producenta, dostawcy i grupy  
				if (wlasciwosci._filtrProducent)
				{
					// Each enabled filter adds a condition comparing a product column with the
					// numeric settings id, written into the SQL as text. With producer and group
					// filters both on and id 7, the result is " AND
					// Prod.[emoIntegracje_ProdProducent] = 7 AND Prod.[emoIntegracje_ProdGrupa] =
					// 7".
					wlasciwosci._filtrSQL = " AND Prod.[emoIntegracje_ProdProducent] = " + wlasciwosci.SQLParam.IdUstawienia + "";
				}
				if (wlasciwosci._filtrDostawca)
				{
					wlasciwosci._filtrSQL += " AND Prod.[emoIntegracje_ProdDostawca] = " + wlasciwosci.SQLParam.IdUstawienia + "";
				}
				if (wlasciwosci._filtrGrupa)
				{
					wlasciwosci._filtrSQL += " AND Prod.[emoIntegracje_ProdGrupa] = " + wlasciwosci.SQLParam.IdUstawienia + "";
				}

				// Inne pole
				if (wlasciwosci.Pola.innePole == String.Empty || wlasciwosci.Pola.innePole == "NULL")
				{
					wlasciwosci.Pola.innePole = "**";
				}
				// Whatever the branch above produced, innePole leaves this step as this fixed
				// marker text.
				wlasciwosci.Pola.innePole = "POUSTAWIC**POUSTAWIC";

				//Nazwa, Symbol
				if (wlasciwosci.Pola.Nazwa == String.Empty || wlasciwosci.Pola.Nazwa == "NULL")
				{
					// Blank or "NULL" name and symbol mappings collapse to empty strings rather
					// than to a SQL NULL literal.
					wlasciwosci.Pola.Nazwa = "";
				}
				if (wlasciwosci.Pola.Symbol == String.Empty || wlasciwosci.Pola.Symbol == "NULL")
				{
					wlasciwosci.Pola.Symbol = "";
				}


				//Cena detaliczna
				if (wlasciwosci.Cenniki.Detal == String.Empty)
				{
					// An empty price list id becomes the SQL literal NULL, so the price column it
					// feeds comes out NULL instead of leaving an empty slot in the query. The same
					// rule holds for every price level below.
					wlasciwosci.Cenniki.Detal = "NULL";
				}
				else if (wlasciwosci.Cenniki.Detal == "NULL")
				{
					wlasciwosci.Cenniki.Detal = "NULL";
				}
				// Cena promocyjna brutto
				if (wlasciwosci.Cenniki.CenaPromo == String.Empty)
				{
					wlasciwosci.Cenniki.CenaPromo = "NULL";
				}
				// Cena hurtowa
				if (wlasciwosci.Cenniki.Hurt == String.Empty)
				{
					wlasciwosci.Cenniki.Hurt = "NULL";
				}
				// Cena SRP
				if (wlasciwosci.Cenniki.SRP == String.Empty)
				{
					wlasciwosci.Cenniki.SRP = "NULL";
				}
				// Cena hurtowa 3
				if (wlasciwosci.Cenniki.Poziom3 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom3 = "NULL";
				}
				// Cena hurtowa 4
				if (wlasciwosci.Cenniki.Poziom4 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom4 = "NULL";
				}
				// Cena hurtowa 5
				if (wlasciwosci.Cenniki.Poziom5 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom5 = "NULL";
				}
				// Cena hurtowa 6
				if (wlasciwosci.Cenniki.Poziom6 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom6 = "NULL";
				}
				// Cena hurtowa 7
				if (wlasciwosci.Cenniki.Poziom7 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom7 = "NULL";
				}
				// Cena hurtowa 8
				if (wlasciwosci.Cenniki.Poziom8 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom8 = "NULL";
				}
				// Cena hurtowa 9
				if (wlasciwosci.Cenniki.Poziom9 == String.Empty)
				{
					wlasciwosci.Cenniki.Poziom9 = "NULL";
				}


				//Waga
				if (wlasciwosci.Pola.Waga == String.Empty)
				{
					// With no weight mapping, the product table's own weight column is used
					// instead.
					wlasciwosci.Pola.Waga = $"Prod.[Waga]";
				}

				//Nowosc
				if (wlasciwosci.Pola.Nowosc == String.Empty || wlasciwosci.Pola.Nowosc == "NULL")
				{
					// Each flag column that is unmapped or already "NULL" is written into the
					// query as the literal NULL, so the result column still exists but holds no
					// value.
					wlasciwosci.Pola.Nowosc = $"NULL";
				}
				// wlasciwosci.Pola.Promocja
				if (wlasciwosci.Pola.Promocja == String.Empty || wlasciwosci.Pola.Promocja == "NULL")
				{
					wlasciwosci.Pola.Promocja = $"NULL";
				}

				//Start
				if (wlasciwosci.Pola.Start == String.Empty || wlasciwosci.Pola.Start == "NULL")
				{
					wlasciwosci.Pola.Start = $"NULL";
				}

				//Bestseller
				if (wlasciwosci.Pola.Bestseller == String.Empty || wlasciwosci.Pola.Bestseller == "NULL")
				{
					wlasciwosci.Pola.Bestseller = $"NULL";
				}

				//Zapowiedz
				if (wlasciwosci.Pola.Zapowiedz == String.Empty || wlasciwosci.Pola.Zapowiedz == "NULL")
				{
					wlasciwosci.Pola.Zapowiedz = $"NULL";
				}

				//Dostawa
				if (wlasciwosci.Pola.Dostawa == String.Empty || wlasciwosci.Pola.Dostawa == "NULL")
				{
					wlasciwosci.Pola.Dostawa = $"NULL";
				}

				//Wyprzedaz

				if (wlasciwosci.Pola.Wyprzedaz == String.Empty || wlasciwosci.Pola.Wyprzedaz == "NULL")
				{
					wlasciwosci.Pola.Wyprzedaz = $"NULL";
				}

				//Spedytor
				if (wlasciwosci.Pola.Spedytor == String.Empty || wlasciwosci.Pola.Spedytor == "NULL")
				{
					wlasciwosci.Pola.Spedytor = $"NULL";
				}

				//Gabaryt
				if (wlasciwosci.Pola.Gabaryt == String.Empty || wlasciwosci.Pola.Gabaryt == "NULL")
				{
					wlasciwosci.Pola.Gabaryt = $"NULL";
				}
				//wlasciwosci.Pola.Negocjacja
				if (wlasciwosci.Pola.Negocjacja == String.Empty || wlasciwosci.Pola.Negocjacja == "NULL")
				{
					wlasciwosci.Pola.Negocjacja = $"NULL";
				}


				string kiedyOstatnioZmieniono = string.Empty;
				// The default change filter compares an aggregate, so its slot in the template
				// must lie where aggregates are allowed, such as a HAVING clause. The last-run
				// date is inserted as a quoted literal.
				string checkAktualizowane = $"AND MAX(emoIntegracje_ProdOstZmiana) > '{wlasciwosci.DataOstatniegoUruchomienia}'";
				if (wlasciwosci.SQLParam.tylkoZaktualizowane)
				{
					// In updated-only mode, the query is limited to the batch of row numbers
					// listed in PaczkaAktualizowanych, and the time-based filter keeps its default
					// form.
					kiedyOstatnioZmieniono = $"AND[LP] IN({wlasciwosci.PaczkaAktualizowanych})";

					// The batch is saved to the settings row through parameters before the export
					// query runs. It is not inside a transaction, so it stays saved even if the
					// export later fails. The parameter is sized to 64 characters, so a longer
					// list is cut to that length when sent.
					using (SqlCommand command = new SqlCommand("UPDATE [emoIntegracje_Ustawienia] SET emoIntegracje_UstwProduktOstZmianaXml = @rows WHERE emoIntegracje_UstwID = @id", this.conn))
					{
						command.CommandType = CommandType.Text;
						command.Parameters.Add("@id", SqlDbType.Int).Value = wlasciwosci.SQLParam.IdUstawienia;
						command.Parameters.Add("@rows", SqlDbType.NVarChar, 64).Value = wlasciwosci.PaczkaAktualizowanych;
						command.ExecuteNonQuery();
					}

				}
				else if (wlasciwosci.ProduktRoznica)
				{
					// The difference mode widens the filter to an OR group. For example, with
					// ProduktyRoznicaCzas = 2 it becomes "AND (MAX(...) > '<last run>' OR MAX(...)
					// > DATEADD(<unit>,-2, GETDATE()))". The unit comes from Pomoc.WybierzCzas,
					// and the closing parenthesis is added whether or not the OR part is present.
					checkAktualizowane = $"AND (MAX(emoIntegracje_ProdOstZmiana) > '{wlasciwosci.DataOstatniegoUruchomienia}'";
					if (wlasciwosci.ProduktyRoznicaCzas > 0)
					{
						checkAktualizowane += $" OR MAX(emoIntegracje_ProdOstZmiana) > DATEADD({Pomoc.WybierzCzas(wlasciwosci.ProduktRoznicaJednostka)},{-1 * wlasciwosci.ProduktyRoznicaCzas}, GETDATE())";
					}
					checkAktualizowane += ")";
				}

				string dostepnoscSql = string.Empty;
				if (wlasciwosci.stanWieleBaz)
				{
					if (wlasciwosci.jakieBazyStan != string.Empty)
					{
						// Convert.ToChar needs the separator to be exactly one character,
						// otherwise it throws and the whole export ends in the catch block.
						string[] bazy = wlasciwosci.jakieBazyStan.Split(Convert.ToChar(parametry.Separator));
						foreach (string baza in bazy)
						{
							// The database the connection is on is skipped. Only other databases
							// get a stock join, with the database name used as the column and
							// alias suffix: for "A" and "B" while on A, only ProduktStanB is
							// added.
							if (conn.Database != baza)
							{
								// Each join gives the stock for that database, rounded to 3
								// decimals. When stanBezRezerwacji is false, the sum of active
								// reserved quantities from that database's reservation tables for
								// the chosen warehouse is subtracted, with no reservations
								// counting as 0.
								dostepnoscSql += string.Format(@" LEFT JOIN
								(SELECT  pm.[emoIntegracje_ProdMagProdID] PROD_ID, ROUND((ISNULL(pm.[burMAG_Stan],
								0)) {1} ,3) [ProduktStan{0}] 

								  FROM [dbo].[emoIntegracje_ProduktMagazyn] pm where pm.[emoIntegracje_ProdMagBaza] = '{0}' ) ProduktStan{0}
								  ON ProduktStan{0}.PROD_ID = Prod.[emoIntegracje_ProduktID]", baza, (wlasciwosci.stanBezRezerwacji == true ? string.Empty : string.Format("- ISNULL((SELECT SUM([ibBZR_IlRez]) FROM [{0}].[dbo].[ibtPozycjeRezerwacji] INNER JOIN [{0}].[dbo].[ibtBlokadyZasobow] ON [ibBZR_IdBlokadyZasobow]=[ibBZ_IdBlokadyZasobow] WHERE [ibBZ_Status] = -1 AND [ibBZ_Status_MAG] = -1 AND [ibBZR_IdProduktu] = pm.[emoIntegracje_ProdMagProdID] AND [ibBZ_Mag_Id] = {1}),0)", baza, wlasciwosci.jakieMagazyny)), wlasciwosci.jakieMagazyny);

							}
						}
					}


				}

				string promocjaSubiekt = String.Empty;
				string promocjaSubiektJoin = String.Empty;
				string promocjaHurtSelect = String.Empty;
				string promocjaHurtJoin = String.Empty;
				// The default condition keeps only prices with a non-zero net value. The promotion
				// branches below replace it.
				string warunekIn = "cena.Cn_Netto <> 0";
				string warunekHurt = string.Empty;

				if (wlasciwosci.promocjaSubiekt)
				{
					// The condition lets rows through when the promotion price list parameter is 0
					// or a discount, either amount or percent, is non-zero. The same text is used
					// for the select part and the join part.
					promocjaSubiekt = "AND (@cennikPromocji = 0 OR prpro.[prp_Upust] <> 0 OR prpro.[prp_ProcentUpustu] <> 0)";
					promocjaSubiektJoin = "AND (@cennikPromocji = 0 OR prpro.[prp_Upust] <> 0 OR prpro.[prp_ProcentUpustu] <> 0)";
					warunekIn = "";

					if (wlasciwosci.promocjaHurt)
					{
						promocjaHurtSelect = ", prpro.[prp_Upust Hurt], prpro.[prp_IlProcentUpustu Hurt]";
						promocjaHurtJoin = ", prpro.[prp_Upust Hurt], prpro.[prp_IlProcentUpustu Hurt]";
						// The wholesale promotion adds its own discount columns and a condition on
						// a non-zero wholesale net price. The condition is passed to the template
						// only when it is non-empty; otherwise a marker is sent.
						warunekHurt = " cenaHurtowa.Cn_Netto <> 0 " ;
					}

					if (wlasciwosci.promocjaHurt)
					{
						// Price is the list price minus the VAT value when the promotion flag is
						// 1, otherwise minus the discount divided by (price + 1), rounded to 2
						// decimals. PriceA always subtracts the VAT value. The text has no braces,
						// so string.Format returns it unchanged.
						promocjaSubiekt += string.Format(@",
								CAST
								(CASE
									WHEN cena.[Cn_FlagaPromocji] = 1 THEN ROUND((ISNULL(cena.[Cn_Cena] - prpdcz.[Vat], 0.00)), 2)
									ELSE ROUND((ISNULL(cena.[Cn_Cena] - CAST(1.00 * [prp_Upust] / (cena.[Cn_Cena] + 1) as money), 0.00)), 2) 
									
							 END AS MONEY) [Price], 
							CAST
								(CASE
									WHEN cenaHurtowa.[Cn_FlagaPromocji] = 1 THEN ROUND((ISNULL(cenaHurtowa.[Cn_Cena] - prpdHurt.[Vat], 0.00)), 2)
									ELSE ROUND((ISNULL(cenaHurtowa.[Cn_Cena] - prpdHurt.[Vat], 0.00)), 2) 
									
							 END AS MONEY) [PriceA]", "");
						promocjaSubiektJoin += string.Format("", "");
						promocjaHurtSelect += string.Format("", "");
						promocjaHurtJoin += string.Format("", "");
					}
					else
					{
						promocjaSubiekt += string.Format(@",
							CAST
							(CASE
								WHEN cena.[Cn_FlagaPromocji] = 1 THEN ROUND((ISNULL(cena.[Cn_Cena] - prpdcz.[Vat], 0.00)), 2)
								

								ELSE ROUND((ISNULL(cena.[Cn_Cena] - CAST(1.00 * [prp_Upust] / (cena.[Cn_Cena] + 1) as money), 0.00)), 2) 
							 END AS MONEY) [Price]", "");
						promocjaSubiektJoin += string.Format("", "");
					}
					promocjaSubiekt += "";
					promocjaSubiektJoin += "";
					promocjaHurtSelect += "";
					promocjaHurtJoin += "";
				}
				else if (!string.IsNullOrEmpty(wlasciwosci.Pola.Promocja) && wlasciwosci.Pola.Promocja != "NULL")
				{
					// Without the promotion module, a mapped promotion field turns warunekIn into
					// a CAST of the date three days from now. The date uses the current culture's
					// short date pattern, so the text depends on the machine's regional settings.
					string newDataPromocji = @"CAST({0} as SMALLDATETIME)";
					DateTime dt = DateTime.Now;
					dt = dt.AddDays(3);
					warunekIn = string.Format(newDataPromocji, dt.ToShortDateString());
				}

				string nextConn = String.Empty;
				// The data context shares the already open connection. A CommandTimeout of 0
				// removes the time limit, so long exports wait as long as they need to.
				using (emo.Context.dcDataContext dc_test = new emo.Context.dcDataContext(this.conn))
				{
					dc_test.CommandTimeout = 0;
					// ExecuteQuery turns {0} into a SQL parameter, so the current database name is
					// passed as a value and not spliced into the text.
					var nextIntegracja = dc_test.ExecuteQuery<ProductCodeRow>("SELECT emoIntegracje_AppBaza,[NexoIntegracja] FROM [dbo].[emoIntegracje_Aplikacja] WHERE emoIntegracje_AppBaza = {0}", dc_test.Connection.Database).ToList();
					if (nextIntegracja != null)
					{
						ProductCodeRow nextFirst = nextIntegracja.FirstOrDefault();
						if (nextFirst != null)
						{
							// An extra connection text is built only when the two stored database
							// names differ and the second one is set; otherwise nextConn stays
							// empty.
							if (nextFirst.emos2s != nextFirst.Nexo && !String.IsNullOrEmpty(nextFirst.Nexo))
							{
								nextConn = String.Format("", nextFirst.Nexo);
							}
						}
					}

					// The order of this array is the placeholder numbering of the template.
					// Several price lists appear twice, so two template slots share the same
					// value, and "NULL" stays the literal NULL.
					string sqlProdukty = string.Format(sql, new object[] {
						wlasciwosci.jakieMagazyny,
						"",
						wlasciwosci.Pola.innePole,
						wlasciwosci.Pola.Nazwa,
						wlasciwosci.Cenniki.Detal == "NULL" ? "NULL" : wlasciwosci.Cenniki.Detal,
						wlasciwosci.Cenniki.Detal == "NULL" ? "NULL" : wlasciwosci.Cenniki.Detal,
						wlasciwosci.Cenniki.Hurt == "NULL" ? "NULL" : wlasciwosci.Cenniki.Hurt,
						wlasciwosci.Cenniki.Hurt == "NULL" ? "NULL" : wlasciwosci.Cenniki.Hurt,
						wlasciwosci.Cenniki.CenaPromo == "NULL" ? "NULL" : wlasciwosci.Cenniki.CenaPromo,
						wlasciwosci.Cenniki.CenaPromo == "NULL" ? "NULL" : wlasciwosci.Cenniki.CenaPromo,
						wlasciwosci._dostepnoscOpis == "NULL" ? "POUSTAWIC**POUSTAWIC" : wlasciwosci._dostepnoscOpis,
						wlasciwosci._dostepnoscOpisSQL,
						wlasciwosci._filtrSQL,
						wlasciwosci._stringProducent,
						wlasciwosci.Cenniki.Poziom3 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom3,
						wlasciwosci.Cenniki.Poziom3 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom3,
						wlasciwosci.Cenniki.Poziom4 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom4,
						wlasciwosci.Cenniki.Poziom4 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom4,
						wlasciwosci.Cenniki.Poziom5 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom5,
						wlasciwosci.Cenniki.Poziom5 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom5,
						wlasciwosci.Cenniki.Poziom6 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom6,
						wlasciwosci.Cenniki.Poziom6 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom6,
						wlasciwosci.Cenniki.Poziom7 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom7,
						wlasciwosci.Cenniki.Poziom7 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom7,
						wlasciwosci.Cenniki.Poziom8 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom8,
						wlasciwosci.Cenniki.Poziom8 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom8,
						wlasciwosci.Cenniki.Poziom9 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom9,
						wlasciwosci.Cenniki.Poziom9 == "NULL" ? "NULL" : wlasciwosci.Cenniki.Poziom9,
						wlasciwosci.Cenniki.SRP == "NULL" ? "NULL" : wlasciwosci.Cenniki.SRP,
						wlasciwosci.Cenniki.SRP == "NULL" ? "NULL" : wlasciwosci.Cenniki.SRP,
						wlasciwosci.Pola.Waga,
						wlasciwosci.stanBezRezerwacji ? "" : wlasciwosci._sello ? "" : "",
						wlasciwosci._selloSQL,
						wlasciwosci.Pola.Nowosc,
						wlasciwosci.Pola.Promocja,
						wlasciwosci.Pola.Start,
						wlasciwosci.Pola.Bestseller,
						wlasciwosci.Pola.Zapowiedz,
						wlasciwosci.Pola.Dostawa,
						wlasciwosci.Pola.Wyprzedaz,
						wlasciwosci.innerPW,
						wlasciwosci.Pola.Spedytor,
						kiedyOstatnioZmieniono,
						wlasciwosci.stanBezRezerwacji ? "" : wlasciwosci._sello ? "" : "",
						wlasciwosci.promocjaSubiekt && wlasciwosci.promocjaHurt ? "" : wlasciwosci.promocjaSubiekt ? "" : string.Empty,
						wlasciwosci.promocjaSubiekt ? promocjaSubiekt : "",
						wlasciwosci.promocjaSubiekt ? promocjaSubiektJoin : "",
						wlasciwosci.promocjaSubiekt && wlasciwosci.promocjaHurt ? "" + wlasciwosci.Cenniki.Detal.Replace("", string.Empty) + "" : wlasciwosci.promocjaSubiekt ? "" : wlasciwosci.Pola.Promocja,
						wlasciwosci.Pola.Symbol,
						wlasciwosci.promocjaSubiekt && wlasciwosci.promocjaHurt ? promocjaHurtSelect : "NULL",
						wlasciwosci.promocjaSubiekt && wlasciwosci.promocjaHurt ? promocjaHurtJoin : "NULL",
						wlasciwosci.promocjaSubiekt && wlasciwosci.promocjaHurt ? "" : "POUSTAWIC**POUSTAWIC",
						warunekIn,
						dostepnoscSql,
						wlasciwosci.Pola.OpisSkrocony == String.Empty || wlasciwosci.Pola.OpisSkrocony == "NULL" ? "POUSTAWIC**POUSTAWIC" : wlasciwosci.Pola.OpisSkrocony,
						checkAktualizowane,
						warunekHurt == string.Empty ? "POUSTAWIC**POUSTAWIC" : warunekHurt,
						"POUSTAWIC**POUSTAWIC",
						"POUSTAWIC**POUSTAWIC",
						wlasciwosci.Pola.Gabaryt,
						wlasciwosci.obslugaSklepu ? string.Format("", wlasciwosci.sklepCecha) : string.Empty,
						wlasciwosci.wyborZnacznika == "Remiza" ? "" : "",
						wlasciwosci.Pola.Negocjacja,
						wlasciwosci.Pola.PoleOpis == "NULL" ? "POUSTAWIC**POUSTAWIC" : wlasciwosci.Pola.PoleOpis,
						nextConn });
					sqlProdukty = sqlProdukty.Replace("@id", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "");

					// Because sqlProdukty has already been through string.Format, the template
					// must write these ten parameter slots as doubled braces, {{0}} to {{9}}, so
					// that they survive as {0} to {9}. ExecuteQuery then binds them to the
					// settings values in this order.
					produkty = dc_test.ExecuteQuery<ProductViewModel>(sqlProdukty, this.wlasciwosci.SQLParam.IdUstawienia,
						 this.wlasciwosci.SQLParam.tylkoZaktualizowane,
						 this.wlasciwosci.SQLParam.aktTylkoZdjecia,
						 this.wlasciwosci.SQLParam.kompletSkladniki,
						 this.wlasciwosci.SQLParam.kompletSkladnikiStan,
						 this.wlasciwosci.SQLParam.exportAtrybutu,
						 String.Format(" PARSENAME(REPLACE(dane.Wartosc, '{0}', '.'), 1) ", this.wlasciwosci.SQLParam.separatorAtrybutu),
						 this.wlasciwosci.SQLParam.separatorAtrybutu,
						 this.wlasciwosci.SQLParam.ExpAtrybutWaga, this.wlasciwosci.SQLParam.bezZestawu).ToList();
				}
			}
			catch (Exception ex)
			{
				// On any failure, callers get null instead of a partial list, together with the
				// message in ErrMsg.
				produkty = null;
				errMsg = ex.Message;
				if (evLog != null) evLog.WriteEntry("Lista produktów: " + ex.Message, EventLogEntryType.Error);
			}

			return produkty;
		}
		
		/// <summary>
		/// Returns a one-row table whose ilosc column holds the number of products changed after
		/// the stored timestamp of settings row 1, or null on failure. The row id is fixed,
		/// whatever wlasciwosci holds.
		/// </summary>
		public DataTable LoadDataTable()
		{
		DataTable komunikat = new DataTable("KomunikatAktualizacje");
		try
		{
		// WITH (nolock) reads without shared locks, so the count can include changes that are not
		// yet committed.
		SqlCommand command = new SqlCommand($@"SELECT Count([emoIntegracje_ProduktID]) AS ilosc FROM [emoIntegracje_Produkt] WITH (nolock) WHERE [emoIntegracje_ProdOstZmiana] > ( SELECT [emoIntegracje_UstwProduktOstZmian] FROM [emoIntegracje_Ustawienia] WHERE emoIntegracje_UstwID = 1)", this.conn);
		// 0 means no time limit for the count.
		command.CommandTimeout = 0;
				using (command)
				{
					using (SqlDataAdapter reader = new SqlDataAdapter(command))
					{
						reader.Fill(komunikat);
					}
				}
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				komunikat = null;
				if (evLog != null) evLog.WriteEntry("Lista produktów: " + ex.Message, EventLogEntryType.Error);
			}
			return komunikat;
		}

		/// <summary>
		/// Returns fixed HTML in which every quote is already doubled, so it can be spliced
		/// directly into a quoted SQL literal in Allegro. The result does not depend on
		/// czyPromocje.
		/// </summary>
		private string OpisAukcji(bool czyPromocje)
		{
			// The text must contain no { or } characters, because Allegro passes the whole
			// statement through string.Format after splicing it in.
			return "<strong>Czas trwania aukcji: </strong></br><a href=''http://www.shop.example/promo_allegro.php?emab=1''>1 dzień</a></br><a href=''http://www.shop.example/promo_allegro.php?emab=3''>3 dni</a></br><a href=''http://www.shop.example/promo_allegro.php?emab=5''>5 dni</a></br><a href=''http://www.shop.example/promo_allegro.php?emab=7''>7 dni</a></br><a href=''http://www.shop.example/promo_allegro.php?emab=10''>10 dni</a></br><a href=''http://www.shop.example/promo_allegro.php?emab=15''>15 dni</a> Metoda dostawy </a></br><a href=''http://www.shop.example/aukcje_allegro.php''>Instrukcja ustawień aukcji na Allegro </a></br>";
		}

		/// <summary>
		/// Only builds and returns the text of an INSERT...SELECT into the online product table;
		/// nothing is executed here. The name, state and availability expressions are chosen first
		/// and then filled into the template's {0}..{7} slots.
		/// </summary>
		public string Allegro(DaneAllegro daneAllegro)
		{	
			string returnString = "";
			string produktSuffix = daneAllegro.ProduktSuffix;
			string nazwaProduktu = daneAllegro.NazwaProduktu;
			string nazwaProduktuSql = "";


			string stan = daneAllegro.Stan;
			bool raportPromocje = daneAllegro.CzyPromocje;

			// Choosing the name expression: suffix X with no name gives isnull('X',''), and suffix
			// X with name N gives isnull('X','') + ' ' + isnull('N',''). With no suffix, the
			// column nazwa_allegro is used when the name is empty, and 'N' when it is not. All
			// user texts are escaped first.
			if (produktSuffix != string.Empty)
			{
				if (nazwaProduktu == string.Empty)
				{
					nazwaProduktuSql = string.Format("isnull('{0}','')", EscapeSql(produktSuffix));
				}
				else
				{
					nazwaProduktuSql = string.Format("isnull('{0}','') + ' ' + isnull('{1}','')", EscapeSql(produktSuffix), EscapeSql(nazwaProduktu));
				}
			}
			else
			{
				nazwaProduktuSql = nazwaProduktu == string.Empty ? $"nazwa_allegro" : string.Format("'{0}'", EscapeSql(nazwaProduktu));
			}
			string gkiprobkaSql = string.Empty;
			string produkt_stan = string.Empty;
			string produkt_dostepnosc = string.Empty;

			// Maps the highest stock value to a range label: 50 gives '46-55' and 90 gives
			// 'Powyżej 85'. A value of exactly 5 matches neither "> 5" nor "< 5". It then falls
			// through to the own-stock check, giving 'Magazyn własny' when CzyWlasny is 4 and
			// '---' otherwise.
			produkt_stan = $@"CASE WHEN MAX(stantowaru) > 85 THEN 'Powyżej 85' WHEN MAX(stantowaru) > 75 THEN '76-85' WHEN MAX(stantowaru) > 65 THEN '66-75' WHEN MAX(stantowaru) > 55 THEN '56-65' WHEN MAX(stantowaru) > 45 THEN '46-55' WHEN MAX(stantowaru) > 35 THEN '36-45' WHEN MAX(stantowaru) > 25 THEN '26-35' WHEN MAX(stantowaru) > 15 THEN '15-25' WHEN MAX(stantowaru) > 5 THEN '6-15' WHEN MAX(stantowaru) < 5 THEN 'zero' WHEN MAX(CzyWlasny) <> 0 AND MAX(CzyWlasny) = 4 THEN 'Magazyn własny' ELSE '---' END)";
			// Maps three code values of JakoDostepnyOpis to labels, but only for rows whose
			// CzyWlasny is 4; every other row gets '---'.
			produkt_dostepnosc = $@"CASE WHEN MAX(CzyWlasny) <> 0 AND MAX(CzyWlasny) = 4 AND MAX(JakoDostepnyOpis) = '9999' THEN 'Wersja' WHEN MAX(CzyWlasny) = 4 AND MAX(JakoDostepnyOpis) = '8888' THEN 'Zapowiedź' WHEN MAX(CzyWlasny) = 4 AND MAX(JakoDostepnyOpis) = '7777' THEN 'Licencja' ELSE '---' END)";

			string dodatkoweKolumny = string.Empty;
			string dodatkowyWarunek = string.Empty;

// The slots are filled from the array at the end: {0} empty, {1} stan, {2} and {3} the label
// expressions, {4} empty, {5} the name expression, and {6} and {7} empty. Every row inserted is
// marked for export with 1 and stamped with GETDATE().
returnString = string.Format(@"INSERT INTO [dbo].[emoIntegracje_ProduktOnline]
           ([emoIntegracje_ProdOnSymbol]
           ,[emoIntegracje_ProdOnStan]
           ,[emoIntegracje_ProdOnCena]
           ,[emoIntegracje_ProdOnCenaRabat]
           ,[emoIntegracje_ProdOnCenaCzasRabat]
           ,[emoIntegracje_ProdOnNazwa]
           ,[emoIntegracje_ProdOnOpis]
           ,[emoIntegracje_ProdOnOpisBezHTML]
           ,[emoIntegracje_ProdOnZdjecia]
           ,[emoIntegracje_ProdOnEksportuj]
           ,[emoIntegracje_ProdOnCena45R]
           ,[emoIntegracje_ProdOnCena45RBetween]
           ,[emoIntegracje_ProdOnCena45RZdjecia] 
           ,[emoIntegracje_ProdOnCena45RZdjeciaBG]
           ,[emoIntegracje_ProdOnAlleNazwa]
           ,[emoIntegracje_ProdOnAlleDostepnosc]
           ,[emoIntegracje_ProdOnCustomLabel2]
           ,[emoIntegracje_ProdOnCustomLabel4]
           ,[emoIntegracje_ProdOnDostepnosc]
           ,[emoIntegracje_ProdOnOstZmiana])
 
SELECT 
prpo.prpOn_Symbol,
{4},
prpo.prpOn_Cena,
prpo.prpOn_CenaRabat,
prpo.prpOn_CenaCzasRabat,
replace(prpo.[prpOn_Nazwa],'(dostępność>4)','') + prpo.prpOn_Suffix + {7}
prpo.[prpOn_Opis],
prpo.[prpOn_OpisBezHTML],
prpo.[prpOn_Zdjecia],
1,
prpo.prpOn_Cena45R,
prpo.prpOn_Cena45RBetween,
prpo.prpOn_Cena45RZdjecia,
prpo.Cena45RZdjeciaBG,
{0},
{1},
{2},
{5},
prpo.Dostepnosc,
GETDATE()
from (SELECT T.TW_Symbol prpOn_Symbol
,{4} [prpOn_Stan]
,Z.TWC_WartoscPLN [prpOn_Cena]
,Z.TWC_WartoscPLN - (((Z.TWC_WartoscPLN/1.23) * P.StandardAmount)/100) [prpOn_CenaRabat]
,IIF(dbo.[getPobierzWaznoscPromocji](TW_ID) <> NULL,DATEADD(DD,3,GETDATE()),{6}) [prpOn_CenaCzasRabat]
,{0} [prpOn_Nazwa]
,CAST((SELECT [parsehtml] FROM [emoIntegracje_Parsehtml]('<' + dane.ParseHTML + '>',T.TW_Symbol, 0)) as html) [prpOn_Opis]
,(SELECT [parsehtml] FROM [emoIntegracje_Parsehtml](dane.ParseHTML,T.TW_Symbol, 0)) [prpOn_OpisBezHTML]
,(SELECT ('" + OpisAukcji(raportPromocje) + @"'+
		(SELECT '" + OpisAukcji(raportPromocje) + @"' WHERE [emoIntegracje_OpisID] = (SELECT prod.emoIntegracje_GRPOpis FROM emoIntegracje_Grupy prod WHERE prod.emoIntegracje_GrupaID = T.TW_SzablonGrupa)) + 
'<a href=''https://shop.example/regulamin_allegro.php''>Poznaj nasze zasady sprzedaży</a></br><html>
<body>
<img style=''width:292px'' align=''right'' border=''0'' hspace=''10'' src=''https://blog.shop.example/wp-content/uploads/2018/04/logo-R.jpg'' />
</body>
</html>' + 
CASE 
WHEN MAX(CAST(OB_ProduktID as int)) <> 0 THEN ' (Nie sprzedajemy z gotówki przy odbiorze!)' 
WHEN MAX(cast(iif(datalength(ISNULL(probka,0))=0,0,1) as int)) = 1 OR MAX(cast(iif(datalength(ISNULL(gki,0))=0,0,1) as int)) = 1 then ' (PRÓBKA/GKI)'
WHEN MAX(dostawaV) <> '1' AND MAX(promoTemat) = '1' THEN ' (22-25.03.2020r)' 
WHEN MAX(dostawaV) <> '1' AND MAX(promoTemat) <> '1' THEN ' (Nieaktualne)'
END
 [prpOn_NazwaSuffix]
,if (Promocja.IdZezwolen is not null) {1} else ( if MAX(CzyWlasny) <> '0' AND  MAX(CzyWlasny) = '4' then 'PB' + {3} else {1} endif ) [PrpOn_Symbol_0]
,ROUND(ISNULL((SELECT TOP 1 [emoIntegracje_PrpOnCena] FROM [emoIntegracje_ProdOnCena] WHERE [prpOn_Symbol] = T.TW_Symbol),0),2) [prpOn_Cena_Stara]
,ROUND(ISNULL(Cena45RAll.[emoIntegracje_PrpOnCena],0),2) [prpOn_Cena45R]
,ROUND(ISNULL(Cena45RBetween.[emoIntegracje_PrpOnCena],0),2) [prpOn_Cena45RBetween]
,ROUND(ISNULL(Cena45RFotoAll.[emoIntegracje_PrpOnCena],0),2) [prpOn_Cena45RZdjecia]
,ROUND(ISNULL(Cena45RFotoBG.[emoIntegracje_PrpOnCena],0),2) [Cena45RZdjeciaBG]
,(SELECT TOP 1 vat.TwsPod_Vat1Podstawowa FROM TowarySerie vat WHERE vat.TwsPod_IdTowarySeria = T.TW_IdTowarySeria) [TwsPod_Vat1Podstawowa]
,(SELECT TOP 1 vat.TwsPod_Vat2Podstawowa FROM TowarySerie vat WHERE vat.TwsPod_IdTowarySeria = T.TW_IdTowarySeria) [TwsPod_Vat2Podstawowa]
,{1} [OB_ProduktID]
,0 [OB_Zezwolenie]
,T.TW_DostepnyOpis [probka]
,(select top 1 1 from Com.CoM_TofCacheReport where CoM_TofCacheReport.[Ident..Kod] = ('GKI') and CoM_TofCacheReport.[pd.[Symbol at..Wartosc] = T.TW_Symbol )) [gki]
,MAX(iif(dostepnosc> 4,1,0)) [dostepnosc]
,0 [dostawaV]
,0 [promoTemat]
,0 [CzyWlasny]
,prod_ean.Aukcje
FROM Towar T
INNER JOIN Towar_Cechownik TCH ON TCH.TWC_IdTowaru = T.TW_IdTowar
LEFT JOIN ( SELECT TWC_IdCecha,TW_Symbol,TW_ID,TW_Nazwa, TWC_WartoscPLN, TW_IdTowarySeria FROM Towar_Cechownik AS TCH INNER JOIN Towar AS T ON TCH.TWC_IdTowaru = T.TW_IdTowar INNER JOIN [dbo].[tw_IdGrupaProduktowBrulion] Brulion on Brulion.[tw_TowarID] = T.TW_ID WHERE TCH.TWC_IdCecha IN (select TwCZ_IdCechy from tw_CechaZnacznik where tw_TowarID in (T.TW_ID))) Z ON TW_ID = Z.TW_ID
LEFT JOIN cdn.pdProdukty pdProd ON pdProd.pd_Symbol = T.TW_Symbol
LEFT JOIN [emoIntegracje_profile_rabaty_produkty] prod_rabaty on prod_rabaty.[pd_Symbol] = T.TW_Symbol
LEFT JOIN [emoIntegracje_profile_rabaty] prof_rabaty ON prof_rabaty.emoIntegracje_RA_WFID = prod_rabaty.[emoIntegracje_RA_WFID]
LEFT JOIN cdn.pdProdukty pdgrup on pdgrup.[pd_IdProdukt] = T.[TW_IdGrupaProduktow]
LEFT JOIN dbo.tw__PD_Ean prod_ean on prod_ean.pd_IdProdukt = pdProd.pd_IdProdukt
LEFT JOIN (select emoIntegracje_PrpOnTowarSymbol prpOn_Symbol, dateAdd(hour,-11, max(emoIntegracje_PrpOnCDate)) prpOn_Created, max(emoIntegracje_PrpOnCena) cena, cast(max(emoIntegracje_PrpOnCDate) as date) as data_promocji from emoIntegracje_ProduktOnlineCena cena WHERE cena.[emoIntegracje_PrpOnFWID] = 3
group by prpOn_Symbol) prpOn ON (prpOn.prpOn_Created > GETDATE() AND prpOn.prpOn_Symbol = T.TW_Symbol AND cena.Cn_Symbol = 'detal') OR (cena.Cn_Symbol = 'detal' AND prpOn.prpOn_Symbol = T.TW_Symbol AND prpOn.prpOn_Created < GETDATE())
LEFT JOIN ( 
   SELECT emoIntegracje_PrpProdGielda AS prpOn_symbol, sum(emoIntegracje_PrpProdStan) prp_stan  FROM [dbo].[emoIntegracje_ProduktOnlineStan] where emoIntegracje_OMMENTlWKF in (4 /*, 9 */) and emoIntegracje_PrpProdGielda <> '' and emoIntegracje_PrpProdStan > 0 group by emoIntegracje_PrpProdGielda having sum(emoIntegracje_PrpProdStan) > 400
) StanProdukt ON StanProdukt.prpOn_symbol = T.TW_Symbol AND StanProdukt.prp_stan > 400
LEFT JOIN (
select STANY.KOD_TOWARU from (SELECT TW.TW_Symbol KOD_TOWARU from cdn.StanyCen stc
						INNER JOIN cdn.MagazynyLogistyczne mag ON mag.ML_ID = stc.Stc_MagId
						INNER JOIN Towar TW ON TW.TW_Symbol = stc.stc_KodTowaru
						INNER JOIN(SELECT stan_mmagid, COUNT(d.StC_KodTowaru) [STANY] FROM        @@magazyn d where stan_mmagid > 0  GROUP BY StC_KodTowaru, stan_mmagid having count(*) > 1) STANYMIN ON stc.StC_KodTowaru = STANYMIN.StC_KodTowaru AND STANYMIN.stan_mmagid = stc.Stc_MagId
						
						 UNION select TW_Symbol from dbo.wx_od where TW.TW_IdTowar IN (OD_TowarId) GROUP BY TW.TW_Symbol ) STANY GROUP BY KOD_TOWARU) Stany ON Stany.KOD_TOWARU = T.TW_Symbol
LEFT JOIN (SELECT OB_ProduktID from [emoIntegracje_OutletBrak])OutletBrak on  OutletBrak.OB_ProduktID = pdProd.pd_ProduktId
LEFT JOIN (
SELECT [emoIntegracje_PrpOnCena], [prpOn_Symbol], ( case when   [emoIntegracje_PrpOnCena] <= 45 then 1 else 0 end ) [CenaTest] FROM [dbo].[emoIntegracje_ProduktOnlineCena] WHERE [emoIntegracje_PrpOnFWID] = 3
) Cena45RAll on Cena45RAll.prpOn_Symbol = T.TW_Symbol and Cena45RAll.[CenaTest] = 1
LEFT JOIN (
SELECT [emoIntegracje_PrpOnCena], [prpOn_Symbol], ( case when   [emoIntegracje_PrpOnCena] between 21 and 45 then 1 else 0 end ) [CenaTest] FROM [dbo].[emoIntegracje_ProduktOnlineCena] WHERE [emoIntegracje_PrpOnFWID] = 3
) Cena45RBetween on Cena45RBetween.prpOn_Symbol = T.TW_Symbol and Cena45RBetween.[CenaTest] = 1
LEFT JOIN (
SELECT [emoIntegracje_PrpOnCena], [prpOn_Symbol], ( case when   [emoIntegracje_PrpOnCena] <= 60 then 1 else 0 end ) [CenaTest] FROM [dbo].[emoIntegracje_ProduktOnlineCena] WHERE [emoIntegracje_PrpOnFWID] = 3
) Cena45RFotoAll on Cena45RFotoAll.prpOn_Symbol = T.TW_Symbol and Cena45RFotoAll.[CenaTest] = 1
LEFT JOIN (
SELECT [emoIntegracje_PrpOnCena], [prpOn_Symbol], ( case when   [emoIntegracje_PrpOnCena] <= 60 then 1 else 0 end ) [CenaTest] FROM [dbo].[emoIntegracje_ProduktOnlineCena] WHERE [emoIntegracje_PrpOnFWID] = 9
) Cena45RFotoBG on Cena45RFotoBG.prpOn_Symbol = T.TW_Symbol and Cena45RFotoBG.[CenaTest] = 1
LEFT JOIN (
SELECT IdZezwolen,symbol FROM [dbo].[ZDT]
) [Promocja] on [Promocja].symbol = t.TW_Symbol
WHERE 

 StanProdukt.prpOn_symbol is not null AND Stany.KOD_TOWARU is not null AND TCH.TWC_IdCecha IN (select TwCZ_IdCechy from tw_CechaZnacznik where tw_TowarID in (T.TW_ID)) AND  ((pdgrup.pd_Symbol = T.TW_Symbol and T.TW_Typ = 1) or T.TW_Typ <> 1) AND  T.TW_Archiwalny = 0 AND (T.TW_Dostepny > 0 or OB_ProduktID is not null) AND (prod_rabaty.[emoIntegracje_RA_EksportID] = 498 AND prof_rabaty.Standard <= 13) and  (stan > 0 OR [probka] <> '' OR [gki] = 1) AND not (len(parsehtml) > 0 AND TWC_WartoscPLN <= 5.00 AND prpOn_Symbol_0 like 'B' + '%' AND len(emos2s_gtin) > 9)
and not (emos2s_gtin = '' AND len(nazwa_allegro) > 0 AND TWC_WartoscPLN <= 5.00 AND prpOn_Symbol_0 like 'B' + '%' AND len(nazwa_allegro) > 9)
AND T.TW_Symbol not in (SELECT TOP 30
a.TW_Symbol
FROM   (SELECT
TW_Symbol,
1 choose
FROM Towar
WHERE TW_Typ IN (1, 2)
AND TW_Archiwalny = 0
UNION
SELECT
TW_Symbol,
2 choose
FROM dbo.Towar
INNER JOIN cdn.MagazynyLogistyczne mag ON mag.ML_Kod = 'BR'
INNER JOIN cdn.DokumentyNag dokn
ON dokn.Dn_Status IN ('W')
AND dokn.Dn_Data > DATEADD(year, - 2, GETDATE())
INNER JOIN cdn.DokumentyZapisy dokz
ON dokz.DZ_IdNag = dokn.Dn_ID
AND dokz.DZ_MagId = mag.ML_Id
WHERE TW_Typ IN (0)
AND TW_Archiwalny = 0) a
LEFT JOIN (SELECT
DZ_IdTowar,
SUM(DZ_IloscMag) ile
FROM cdn.DokumentyZapisy
INNER JOIN cdn.MagazynyLogistyczne ml
ON DZ_MagId = ml.ML_Id
WHERE ml.ML_Kod = 'BR'
GROUP BY DZ_IdTowar) k
ON k.DZ_IdTowar = a.TW_Symbol
LEFT JOIN [Archiwum].dbo.towary ko
ON ko.kod = a.TW_Symbol
WHERE ko.kod IS NULL AND a.TW_Symbol not in (select TwCZ_IdCechy from tw_CechaZnacznik where tw_TowarID NOT IN (T.TW_ID))
ORDER BY choose,k.ile DESC)

GROUP BY T.TW_Symbol, T.TW_IdTowar, TCH.TWC_IdCecha, Z.TW_Symbol, Z.TW_ID, Z.TW_Nazwa,Z.TWC_WartoscPLN,TW_Anulowany, TW_Dostepny, TW_Opis, stan, T.TW_DostepnyOpis, TW_Archiwalny, dane.ParseHTML, DZ_MagId, TW_Typ, TW_IdGrupaProduktow, pdgrup.pd_Symbol, T.TW_AdwokatDiabla,prod_rabaty.[emoIntegracje_RA_EksportID],prod_rabaty.[emoIntegracje_RA_WFID],prof_rabaty.Standard) AND Z.TWC_WartoscPLN <= 5.00) prpo


LEFT JOIN (SELECT prpOn_Symbol prOn_Symbol_0, prpOn_Cena cena_netto, round(prpOn_Cena/1.23,2) cena_standard, iif(((prpOn_CDate) > getdate()),'PB' + CAST(prpOn_Cena as NVARCHAR(10)),'') prOn_Suffix  FROM [dbo].[emoIntegracje_ProduktOnline] WHERE [prpOn_Stan] = 'Rezerwowe' AND ((prpOn_Cena > 5.00) or (prpOn_cechownik = cast(0 as nvarchar(128)))) AND prpOn_CDate = (SELECT MAX([prpOn_CDate]) FROM [emoIntegracje_ProduktOnline] WHERE [prpOn_Stan] = 'Rezerwowe' AND ((prpOn_Cena > 5.00) or (prpOn_cechownik = cast(0 as nvarchar(128))))))prp ON (prp.prOn_Symbol_0 like 'B' + '%' and (prp.cena_netto <= 5.00 or prp.cena_standard <= 5.00))
LEFT JOIN (select tow_id,nazwa_allegro,produktSuffix, gki_cechownik,probki_cechownik from tw_IdGrupaProduktowBrulion) Brulion on Brulion.tow_id = prpo.TW_ID
group by  
	[prpOn_Nazwa]
	,[prpOn_Symbol]
	,prpOn_Stan
	,prpOn_Cena
	,prpOn_CenaRabat
	,prpOn_CenaCzasRabat
	,Cena45RFotoBG
	,[prpOn_Opis]
	,[prpOn_OpisBezHTML]
	,[prpOn_Zdjecia]
	,[prpOn_NazwaSuffix]
	,[prpOn_Cena45R]
	,[prpOn_Cena45RBetween]
	,[prpOn_Cena45RZdjecia]
	,Cena45RFotoBG.[CenaTest]
,prpo.Dostepnosc
,TW_Symbol
,Promocja.IdZezwolen", new object[] { "", stan, produkt_stan, produkt_dostepnosc, gkiprobkaSql, nazwaProduktuSql, dodatkoweKolumny, dodatkowyWarunek });

// The caller decides when and on which connection to run this statement.
return returnString;
		}
		
		
		/// <summary>
		/// Returns one of two fixed identifiers. The first is returned only for an exact,
		/// case-sensitive match of "Remiza"; any other value, including null, gives the second.
		/// </summary>
		public string getZnacznik(string znacznik)
		{
			string locFields = "";
			if (znacznik == "Remiza")
			{
				locFields = "15547063988";
			}
			else
			{
				locFields = "15550253112";
			}

			return locFields;
		}



		/// <summary>
		/// Receives the rows of the lookup in Produkty. ExecuteQuery fills it through the
		/// parameterless constructor and the setters, and the two values are then compared to
		/// decide whether nextConn is built.
		/// </summary>
		public class ProductCodeRow
		{
			private string emos2sField;

			private string NexoField;

			public string emos2s
			{
				get
				{
					return this.emos2sField;
				}
				set
				{
					this.emos2sField = value;
				}
			}

			public string Nexo
			{
				get
				{
					return this.NexoField;
				}
				set
				{
					this.NexoField = value;
				}
			}
		}


	}
}
