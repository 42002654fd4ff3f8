/*
 * Reads and updates warehouse ordering rows in dbo.magazyny_kolejnosc for one shop. Every query
 * goes through RunCommand, which uses either a fresh connection per call or a supplied connection
 * and transaction. A schema check, cached per instance, decides whether the type columns exist.
 * Read falls back to type 0 and an empty name when they do not. Resolve asks
 * WarehouseIdentity.Decide about each row and writes types only onto rows still unresolved in the
 * database. The two catalog queries filter rows by an ordering flag and a case-insensitive catalog
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace lormeVan.Magazyny
{
    /// <summary>
    /// One magazyny_kolejnosc row. Throughout this repository, TypeId 0 marks a row whose type is
    /// not resolved yet.
    /// </summary>
    public sealed class WarehouseRow
    {
        public int SklepId { get; set; }
        public byte TypeId { get; set; }
        public string TypeName { get; set; }
        public int MagazynId { get; set; }
        public string Nazwa { get; set; }
        public bool Eksport { get; set; }
        public bool Orders { get; set; }
        public int Order { get; set; }
        public bool Reservation { get; set; }

        /// <summary>
        /// Only the type id, type name and warehouse id are carried into the reference.
        /// </summary>
        public calbetro.SharedCode.Magazyny.WarehouseRef ToRef()
        {
            return new calbetro.SharedCode.Magazyny.WarehouseRef(TypeId, TypeName, MagazynId);
        }
    }

    /// <summary>
    /// Counters filled by Resolve. A unique-key conflict counts in both Conflicts and
    /// LeftUnresolved.
    /// </summary>
    public sealed class WarehouseResolveReport
    {
        public int Resolved { get; set; }
        public int LeftUnresolved { get; set; }
        public int Conflicts { get; set; }
    }

    public sealed class WarehouseRepository
    {
        private readonly string _connStr;

        // Gdy ustawione: repozytorium nie otwiera własnego połączenia, tylko
        // używa dostarczonego połączenia i transakcji.
        private readonly SqlConnection _ambientConn;
        /// <summary>
        /// Assigned to every command in ambient mode. It may be null, and then commands run without
        /// a transaction.
        /// </summary>
        private readonly SqlTransaction _ambientTrans;

        // Wynik sprawdzenia, czy magazyny_kolejnosc ma kolumny mag_TypeId/mag_TypeName.
        // Sprawdzane raz na instancję repozytorium.
        private bool? _columnsExist;

        /// <summary>
        /// Default mode: each query opens and disposes its own connection.
        /// </summary>
        public WarehouseRepository(string appConnStr)
        {
            _connStr = appConnStr;
        }

        /// <summary>
        /// Konstruktor trybu „ambient”: używa dostarczonego połączenia i
        /// transakcji zamiast własnego połączenia wewnątrz każdego zapytania.
        /// </summary>
        public WarehouseRepository(SqlConnection ambientConn, SqlTransaction ambientTrans)
        {
            if (ambientConn == null) throw new ArgumentNullException("ambientConn");
            _ambientConn = ambientConn;
            _ambientTrans = ambientTrans;
        }

        /// <summary>
        /// Wykonuje jedno zapytanie SQL w aktualnym trybie.
        /// W trybie domyślnym otwiera własne połączenie i zamyka je po
        /// zakończeniu; w trybie ambient używa dostarczonego połączenia i
        /// transakcji.
        /// </summary>
        private TResult RunCommand<TResult>(Func<SqlCommand, TResult> body)
        {
            // The ambient connection is used as it is and never opened, closed or disposed here.
            // The caller must have it open and owns its lifetime.
            if (_ambientConn != null)
            {
                using (var cmd = _ambientConn.CreateCommand())
                {
                    cmd.Transaction = _ambientTrans;
                    return body(cmd);
                }
            }

            // The connection is disposed once body returns, so body must finish reading all
            // results inside the lambda.
            using (var conn = new SqlConnection(_connStr))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                return body(cmd);
            }
        }

        public bool SourceColumnsExist()
        {
            // Both true and false are cached, so columns added later are not seen by this
            // instance.
            if (_columnsExist.HasValue) return _columnsExist.Value;
            _columnsExist = RunCommand(cmd =>
            {
                // OBJECT_ID yields NULL for a missing table, so the count is 0 and the result is
                // false.
                cmd.CommandText =
                    @"SELECT COUNT(*) FROM sys.columns
                      WHERE object_id = OBJECT_ID(N'dbo.magazyny_kolejnosc')
                        AND name IN (N'mag_TypeId', N'mag_TypeName')";
                // Both columns must exist.
                return Convert.ToInt32(cmd.ExecuteScalar()) == 2;
            });
            return _columnsExist.Value;
        }

        public List<WarehouseRow> Read(int sklepId)
        {
            bool hasSource = SourceColumnsExist();
            // Without the type columns, the query selects constants in positions 1 and 2 so
            // MapRow's ordinals still line up. Every row then reads as TypeId 0 with an empty
            // TypeName.
            string select = hasSource
                ? "SELECT mag_SklepId, mag_TypeId, mag_TypeName, mag_MagazynId, mag_NazwaMagazynu, " +
                  "       mag_Eskport, mag_Orders, mag_Order, mag_Reservation "
                : "SELECT mag_SklepId, CAST(0 AS tinyint), N'', mag_MagazynId, mag_NazwaMagazynu, " +
                  "       mag_Eskport, mag_Orders, mag_Order, mag_Reservation ";

            return RunCommand(cmd =>
            {
                var rows = new List<WarehouseRow>();
                cmd.CommandText = select +
                    "FROM dbo.magazyny_kolejnosc WHERE mag_SklepId = @sklep";
                cmd.Parameters.Add("@sklep", SqlDbType.Int).Value = sklepId;

                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read()) rows.Add(MapRow(r));
                }
                return rows;
            });
        }

        /// <summary>
        /// Only the two name columns tolerate NULL and turn it into an empty string. A NULL in any
        /// other column makes its typed getter throw. Column 1 must be tinyint for GetByte.
        /// </summary>
        private static WarehouseRow MapRow(SqlDataReader r)
        {
            // Column order mirrors the SELECT in Read(): (0) Sklep, (1) TypeId,
            // (2) TypeName, (3) MagazynId, (4) Nazwa, (5) Eksport, (6) Orders,
            // (7) Order, (8) Reservation.
            return new WarehouseRow
            {
                SklepId = r.GetInt32(0),
                TypeId = r.GetByte(1),
                TypeName = r.IsDBNull(2) ? string.Empty : r.GetString(2),
                MagazynId = r.GetInt32(3),
                Nazwa = r.IsDBNull(4) ? string.Empty : r.GetString(4),
                Eksport = r.GetBoolean(5),
                Orders = r.GetBoolean(6),
                Order = r.GetInt32(7),
                Reservation = r.GetBoolean(8)
            };
        }

        /// <summary>
        /// Nadaje typ nierozpoznanym wierszom magazynów danego sklepu na podstawie
        /// potwierdzonych identyfikatorów z katalogów.
        /// </summary>
        public WarehouseResolveReport Resolve(
            int sklepId,
            string mainCatalog,
            IDictionary<string, HashSet<int>> confirmedIdsByCatalog)
        {
            // Returns all-zero counts when the type columns are missing or no confirmed ids are
            // given.
            var report = new WarehouseResolveReport();

            if (!SourceColumnsExist())
            {
                // Brak kolumn typu - nie ma czego uzupełniać.
                return report;
            }

            if (confirmedIdsByCatalog == null || confirmedIdsByCatalog.Count == 0)
                return report;

            // Each row is decided on its own; only rows with the Resolve verdict are written.
            var rows = Read(sklepId);
            // Example: rows with TypeIds 0, 0 and 1. If Decide resolves only the first and its
            // update affects one row, the report is Resolved 1 and LeftUnresolved 1. The typed
            // third row is not counted.
            foreach (var row in rows)
            {
                var verdict = calbetro.SharedCode.Magazyny.WarehouseIdentity.Decide(
                    row.TypeId, row.MagazynId, mainCatalog, confirmedIdsByCatalog);

                if (verdict.Action != calbetro.SharedCode.Magazyny.WarehouseIdentityAction.Resolve)
                {
                    // Nothing to write; an unresolved row stays unresolved.
                    if (row.TypeId == 0)
                        report.LeftUnresolved++;
                    continue;
                }

                try
                {
                    // The update affects 0 rows when the row is no longer unresolved with the type
                    // name that was read, for example after another pass changed it.
                    int affected = UpdateSource(row, verdict);
                    if (affected > 0)
                    {
                        report.Resolved++;
                    }
                    else
                    {
                        report.LeftUnresolved++;
                    }
                }
                catch (SqlException ex) when (ex.Number == 2627 || ex.Number == 2601)
                {
                    // UPDATE would collide with an existing unique key entry - skip
                    // this row rather than abort the whole pass.
                    report.Conflicts++;
                    // In ambient mode the failed statement still runs inside the caller's
                    // transaction, and the loop continues with the next row.
                    report.LeftUnresolved++;
                }
            }

            return report;
        }

        private int UpdateSource(WarehouseRow row, calbetro.SharedCode.Magazyny.WarehouseIdentityVerdict verdict)
        {
            // The WHERE clause guards on mag_TypeId = 0 and the type name as read, so a row
            // resolved since Read is left alone and 0 is returned.
            return RunCommand(cmd =>
            {
                // Only rewrites a still-unresolved row with the row's current type name.
                cmd.CommandText =
                    @"UPDATE dbo.magazyny_kolejnosc
                      SET mag_TypeId = @typeId,
                          mag_TypeName = @typeName
                      WHERE mag_SklepId = @sklep
                        AND mag_MagazynId = @mag
                        AND mag_TypeId = 0
                        AND mag_TypeName = @currentTypeName";
                cmd.Parameters.Add("@typeId", SqlDbType.TinyInt).Value = verdict.TypeId;
                cmd.Parameters.Add("@typeName", SqlDbType.NVarChar, 128).Value = verdict.TypeName;
                cmd.Parameters.Add("@sklep", SqlDbType.Int).Value = row.SklepId;
                cmd.Parameters.Add("@mag", SqlDbType.Int).Value = row.MagazynId;
                // A null name becomes an empty string because an SQL equality against NULL never
                // matches.
                cmd.Parameters.Add("@currentTypeName", SqlDbType.NVarChar, 128).Value =
                    row.TypeName ?? string.Empty;
                return cmd.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// Maps each ordering flag to its magazyny_kolejnosc column.
        /// </summary>
        private static string FlagColumn(WarehouseOrderingFlag flag)
        {
            // The returned name is concatenated into SQL text, so only these fixed literals can
            // reach the query. Any other flag throws.
            switch (flag)
            {
                case WarehouseOrderingFlag.Orders: return "mag_Orders";
                case WarehouseOrderingFlag.InterWarehouseMove: return "mag_MM";
                case WarehouseOrderingFlag.Export: return "mag_Eskport";
                default: throw new ArgumentOutOfRangeException("flag");
            }
        }

        /// <summary>
        /// Maps each ordering flag to its '<see cref="WarehouseRow"/>' bool. Flags the row
        /// does not carry throw instead of silently returning false.
        /// </summary>
        private static bool RowHasFlag(WarehouseRow row, WarehouseOrderingFlag flag)
        {
            // InterWarehouseMove has a column in FlagColumn but no property on WarehouseRow, so it
            // reaches the throw.
            switch (flag)
            {
                case WarehouseOrderingFlag.Orders: return row.Orders;
                case WarehouseOrderingFlag.Export: return row.Eksport;
                default:
                    throw new NotSupportedException(
                        "ExportIdsForCatalog does not support WarehouseOrderingFlag." + flag
                        + ": WarehouseRow does not carry that column.");
            }
        }

        /// <summary>
        /// Zwraca ID magazynów z <c>dbo.magazyny_kolejnosc</c> dla danego katalogu,
        /// których flaga eksportu jest ustawiona.
        /// </summary>
        public List<int> ExportIdsForCatalog(
            int sklepId,
            string catalog,
            IDictionary<string, HashSet<int>> confirmedIdsByCatalog,
            string mainCatalog)
        {
            // Defaults the flag to Export.
            return ExportIdsForCatalog(sklepId, catalog, confirmedIdsByCatalog, mainCatalog,
                WarehouseOrderingFlag.Export);
        }

        public List<int> ExportIdsForCatalog(
            int sklepId,
            string catalog,
            IDictionary<string, HashSet<int>> confirmedIdsByCatalog,
            string mainCatalog,
            WarehouseOrderingFlag flag)
        {
            var result = new List<int>();
            // Read already falls back when the type columns are missing, so no schema check is
            // needed here.
            foreach (var row in Read(sklepId))
            {
                // A flag the row cannot answer throws on the first row. With no rows for the shop,
                // the method returns an empty list instead.
                if (!RowHasFlag(row, flag)) continue;

                byte typeId = row.TypeId;
                string typeName = row.TypeName;

                // Unresolved rows are typed in memory only for this filter, and nothing is written
                // back.
                if (typeId == 0)
                {
                    var verdict = calbetro.SharedCode.Magazyny.WarehouseIdentity.Decide(
                        typeId, row.MagazynId, mainCatalog, confirmedIdsByCatalog);
                    if (verdict.Action != calbetro.SharedCode.Magazyny.WarehouseIdentityAction.Resolve)
                        continue;
                    typeId = verdict.TypeId;
                    typeName = verdict.TypeName;
                }

                // Rows whose type does not count for stock are skipped before the catalog name is
                // compared.
                if (!calbetro.SharedCode.Magazyny.WarehouseIdentity.CountsForStock(typeId)) continue;
                // Case-insensitive, so catalog "Main" matches a type name of "MAIN".
                if (!string.Equals(typeName, catalog, StringComparison.OrdinalIgnoreCase)) continue;
                result.Add(row.MagazynId);
            }
            return result;
        }

        /// <summary>
        /// Reads the flagged ordering rows of a shop, ordered by mag_Order. Unresolved rows
        /// are always included; typed rows only when they belong to the given catalog
        /// (or when no catalog is given).
        /// </summary>
        public List<WarehouseRow> ReadOrderedForCatalog(int sklepId, string catalog, WarehouseOrderingFlag flag)
        {
            // Returns an empty list when the type columns are missing, unlike Read, which falls
            // back to placeholder values.
            if (!SourceColumnsExist())
            {
                return new List<WarehouseRow>();
            }

            string flagColumn = FlagColumn(flag);
            // A null or empty catalog turns off name filtering for typed rows.
            bool filterByCatalog = !string.IsNullOrEmpty(catalog);

            return RunCommand(cmd =>
            {
                var result = new List<WarehouseRow>();
                // The flag column name is built into the SQL text because column names cannot be
                // parameters. The values of sklep and the type ids stay parameterized.
                cmd.CommandText =
                    "SELECT mag_SklepId, mag_TypeId, mag_TypeName, mag_MagazynId, mag_NazwaMagazynu, " +
                    "       mag_Eskport, mag_Orders, mag_Order, mag_Reservation " +
                    "FROM dbo.magazyny_kolejnosc " +
                    "WHERE mag_SklepId = @sklep " +
                    "  AND mag_TypeId IN (@typeId, @unresolved) " +
                    "  AND " + flagColumn + " = 1 " +
                    "ORDER BY mag_Order";
                cmd.Parameters.Add("@sklep", SqlDbType.Int).Value = sklepId;
                // Only type 1 counts as typed here, so rows with any other non-zero type id are
                // never returned.
                cmd.Parameters.Add("@typeId", SqlDbType.TinyInt).Value = (byte)1;
                cmd.Parameters.Add("@unresolved", SqlDbType.TinyInt).Value = (byte)0;

                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var row = MapRow(r);
                        // Unresolved rows are returned whatever the catalog.
                        if (row.TypeId == 0)
                        {
                            result.Add(row);
                        }
                        else if (!filterByCatalog
                                 || string.Equals(row.TypeName, catalog, StringComparison.OrdinalIgnoreCase))
                        {
                            // Example with catalog "A" and rows (0, ""), (1, "a") and (1, "B"):
                            // the first two are returned in mag_Order order.
                            result.Add(row);
                        }
                    }
                }
                return result;
            });
        }
    }

}
