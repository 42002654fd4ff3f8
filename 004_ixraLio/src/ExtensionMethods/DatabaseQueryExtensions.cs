/*
 * Reads two facts about a SQL Server database and turns each into display text: its total file
 * size from the server catalog, and the installed ERP program version from a table picked by a
 * program id. Each method opens its own short-lived dcDataContext, and the two share no state.
 * When the query step throws, each returns the fixed fallback text '(brak informacji)' instead of
 * a value.
 */
using emo.Context;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace ixraLio.ExtensionMethods
{
    public static class DatabaseQueryExtensions
    {

        /// <summary>
        /// Sums the sizes of all the database's files in sys.master_files. SQL Server counts these
        /// sizes in 8 KB pages, so size*8/1024 gives megabytes.
        /// </summary>
        public static string GetDatabaseSize(string databaseName, string ConnStrEmo)
        {
            string Rozmiar = string.Empty;

            // 1. Zapytanie SQL używające parametru "@p0" jest kluczowe dla bezpieczeństwa i poprawnego działania.
            const string sqlQuery = "SELECT SUM(size) * 8.0 / 1024 FROM sys.master_files WHERE database_id = DB_ID(@p0)";

            // Any exception from connecting or querying is caught here and replaced by the fixed
            // fallback text.
            try
            {
                // ConnStrEmo is used unchanged, because sys.master_files is a server-wide view and
                // the connection's current database does not matter.
                using (var dcDataContext = new dcDataContext(ConnStrEmo))
                {
                    // 2. Wywołanie funkcji
                    var decimalSizeQuery = dcDataContext.ExecuteQuery<decimal?>(
                        sqlQuery,
                        databaseName
                    );

                    // 3. Pobranie pierwszego wyniku. Ponieważ zapytanie zwraca tylko jedną wartość (SUM),
                    //    możemy użyć FirstOrDefault().
                    decimal? decimalSize = decimalSizeQuery.FirstOrDefault();

                    // 4. Przekształcenie wyniku na tekst
                    if (decimalSize.HasValue && decimalSize.HasValue)
                    {
                        // For example, 262144 pages give 2048 MB, which is at least 1024 and
                        // prints as 2.00 GB. 500 pages give 3.90625 MB, which prints as 4 MB.
                        double sizeInMB = (double)decimalSize.Value;
                        if (sizeInMB >= 1024)
                        {
                            double gb = sizeInMB / 1024.0;
                            // F2 formatting uses the current culture, so the decimal separator can
                            // be a comma.
                            Rozmiar = $"{gb:F2} GB";
                        }
                        else
                        {
                            // Math.Round on a double rounds halves to the even neighbour, so 2.5
                            // MB shows as 2 MB.
                            Rozmiar = $"{Math.Round(sizeInMB)} MB";
                        }
                    }
                    else
                    {
                        // Reached, for example, when DB_ID finds no database of that name, because
                        // SUM over no rows returns NULL.
                        Rozmiar = "Nie można odczytać rozmiaru.";
                    }
                }
            }
            catch (Exception ex)
            {
                return "(brak informacji)";
            }

            return Rozmiar;
        }

        /// <summary>
        /// Reads the version from a table inside databaseName itself and picks the query by
        /// IdProgram: 2 and 7 read InsLauncher.InstalledProducts, 3 reads WAPRODBSTATE, and 1 reads
        /// net_Info.
        /// </summary>
        public static string GetERPVersion(string databaseName, string ConnStrEmo, int IdProgram)
        {
            string erpVersion = string.Empty;
            string SqlQuery = string.Empty;

            // Wybór właściwego zapytania SQL w zależności od programu
            switch (IdProgram)
            {
                case 2:
                case 7:
                    // databaseName must not be null for programs 2 and 7, because this check runs
                    // before the try block and its exception is not caught.
                    if(databaseName.StartsWith("Nexo_"))
                    {
                        SqlQuery = @"SELECT Concat(VersionMajor, '.', VersionMinor, '.', VersionBuild) [Wersja] FROM InsLauncher.InstalledProducts WHERE Name = 'Nexo'";
                    }
                    else
                    {
                        SqlQuery = @"SELECT Concat(VersionMajor, '.', VersionMinor, '.',VersionBuild) [Wersja] FROM InsLauncher.InstalledProducts WHERE Name = 'Nexo'";
                    }
                    break;

                case 3:
                    SqlQuery = @"SELECT PRGWER from [WAPRODBSTATE] where PRGNAZWA like '%wapro mag%'";
                    break;

                // Any IdProgram other than 1, 2, 3 or 7 leaves SqlQuery empty when it reaches the
                // query call.
                case 1:
                    SqlQuery = @"SELECT nei_WersjaProgramuNazwa from [net_Info]";
                    break;
            }

            try
            {
                // Copies the connection settings and replaces only the database name, so the
                // version query runs inside databaseName.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnStrEmo)
                {
                    InitialCatalog = databaseName
                };
                using (var dcDataContext = new dcDataContext(builder.ConnectionString))
                {
                    // Wykonanie zapytania i pobranie ostatniego wyniku
                    var versionQuery = dcDataContext.ExecuteQuery<string>(
                        SqlQuery,
                        databaseName);

                    // Pobranie ostatniego wyniku
                    string versionResult = versionQuery.LastOrDefault();

                    // When several rows come back, the last one is taken. A null, empty or blank
                    // value gives the 'cannot read' text instead.
                    if (!string.IsNullOrWhiteSpace(versionResult))
                    {
                        erpVersion = versionResult;
                    }
                    else
                    {
                        erpVersion = "Nie można odczytać wersji ERP.";
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection or query failures give the same fallback text as GetDatabaseSize.
                return "(brak informacji)";
            }

            return erpVersion;
        }
    }
}
