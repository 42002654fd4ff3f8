/*
 * Holds SQL texts that find candidate databases on a server. Subiekt and A2S walk sys.databases
 * with a cursor, skipping system databases and any not ONLINE. They keep the names of databases
 * that contain certain marker tables and return them in a single column aliased 'Baza danych',
 * which baza_lista reads by that name.
 */
using System.Linq;

namespace calbetro.Connection
{
    public class Queries
    {
        /// <summary>
        /// A database qualifies if it has the user table dbo.tw__Towar, or else
        /// ModelDanychContainer.Asortymenty. QUOTENAME lets names with spaces or brackets form
        /// valid three-part names. TRY/CATCH around each database prints a name that cannot be
        /// inspected and moves on, so one failing database does not abort the list.
        /// </summary>
        public const string Subiekt = @"DECLARE @name nvarchar(255); "
            + " DECLARE @MatchTemp TABLE(name nvarchar(255));"
            + " DECLARE vendor_cursor CURSOR FOR Select "
            + " name "
            + " from sys.databases "
            + " Where state_desc = 'ONLINE' and name not in ('master', 'model', 'msdb', 'tempdb') OPEN vendor_cursor FETCH NEXT FROM vendor_cursor"
            + " INTO @name WHILE @@FETCH_STATUS = 0 BEGIN BEGIN TRY if OBJECT_ID(QUOTENAME(@name) + '.dbo.tw__Towar', 'U') is not null Begin  "
            + " Insert INTO @MatchTemp VALUES(@name); End else  Begin if OBJECT_ID(QUOTENAME(@name) + '.ModelDanychContainer.Asortymenty', 'U') IS not null"
            + " Begin Insert INTO @MatchTemp VALUES(@name);  End  End END TRY BEGIN CATCH  print @name; END CATCH FETCH NEXT FROM vendor_cursor INTO @name End"
            + " CLOSE vendor_cursor; DEALLOCATE vendor_cursor;"
            + " Select name as 'Baza danych' from @MatchTemp";

        /// <summary>
        /// Same walk as Subiekt, with dbo.ARTYKUL checked between the two other tables. A database
        /// holding only dbo.ARTYKUL is therefore listed by this query but not by Subiekt.
        /// </summary>
        public const string A2S = @"DECLARE @name nvarchar(255); "
            + " DECLARE @MatchTemp TABLE(name nvarchar(255));"
            + " DECLARE vendor_cursor CURSOR FOR Select "
            + " name "
            + " from sys.databases "
            + " Where state_desc = 'ONLINE' and name not in ('master', 'model', 'msdb', 'tempdb')"
            + " OPEN vendor_cursor FETCH NEXT FROM vendor_cursor INTO @name"
            + " WHILE @@FETCH_STATUS = 0 BEGIN BEGIN TRY if OBJECT_ID(QUOTENAME(@name) + '.dbo.tw__Towar', 'U') is not null Begin  "
            + " Insert INTO @MatchTemp VALUES(@name); End else "
            + " Begin if OBJECT_ID(QUOTENAME(@name) + '.dbo.ARTYKUL', 'U') IS not null "
            + " Begin Insert INTO @MatchTemp VALUES(@name); End else "
            + " Begin if OBJECT_ID(QUOTENAME(@name) + '.ModelDanychContainer.Asortymenty', 'U') IS not null"
            + " Begin Insert INTO @MatchTemp VALUES(@name);  End  End "
            + " End END TRY BEGIN CATCH  print @name; END CATCH"
            + " FETCH NEXT FROM vendor_cursor INTO @name End"
            + " CLOSE vendor_cursor; DEALLOCATE vendor_cursor;"
            + " Select name as 'Baza danych' from @MatchTemp";

        public static string Wapro = $"SELECT * FROM " +
        $" WHERE OBJECT_ID('') IS NOT NULL " +
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" AND OBJECT_ID('') IS NOT NULL"+
        $" ";

    }
}
