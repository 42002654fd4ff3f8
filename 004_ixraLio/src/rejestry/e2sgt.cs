/*
 * Constant path strings for one product under a shared top segment, plus plain values that are not
 * paths.
 */
namespace ixraLio.rejestry
{
    public class e2sgt
    {
        // Paths
        public const string Serwis = @"calbetro.pl\e2sGT\Serwis";
        public const string Licencja = @"calbetro.pl\e2sGT\Licencja";
        public const string Obrazki = @"calbetro.pl\e2sGT\Img";
        public const string MSSQL = @"calbetro.pl\e2sGT\MSSQL";
        public const string Instalacja = @"calbetro.pl\e2sGT\Install";
        public const string Ustawienia = @"calbetro.pl\e2sGT\Ustawienia";
        public const string DB = @"calbetro.pl\e2sGT\DB";
        
        /// <summary>
        /// dbMultiple holds its own name, while dbName holds fixed text rather than the word dbName
        /// used in n2s, s2s and w2s.
        /// </summary>
        public const string dbMultiple = "dbMultiple";
        public const string dbName = "dravelio";
        public const string SoftwareString = "e2sGT";
        
    }

}
