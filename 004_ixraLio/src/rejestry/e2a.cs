/*
 * Constant path strings for one product, each a shared top segment, the product segment and an
 * area name such as Licencja or MSSQL, plus SoftwareString holding the product segment alone.
 */
namespace ixraLio.rejestry
{
    public class e2a
    {
        // Paths
        public const string Serwis = @"calbetro.pl\e2a\Serwis";
        public const string Licencja = @"calbetro.pl\e2a\Licencja";
        public const string Obrazki = @"calbetro.pl\e2a\Img";
        public const string MSSQL = @"calbetro.pl\e2a\MSSQL";
        public const string Instalacja = @"calbetro.pl\e2a\Install";
        public const string Ustawienia = @"calbetro.pl\e2a\Ustawienia";
        public const string Allegro = @"calbetro.pl\e2a\Allegro";
        public const string SoftwareString = "e2a";
    }

}
