/*
 * Constant path strings for one product, each made of a shared top segment, the product segment
 * and an area name, with SoftwareString holding the product segment alone.
 */
namespace ixraLio.rejestry
{
    public class a2sgt
    {
        // Paths
        public const string Serwis = @"calbetro.pl\Action2sGT\Serwis";
        public const string Licencja = @"calbetro.pl\Action2sGT\Licencja";
        public const string Obrazki = @"calbetro.pl\Action2sGT\Img";
        public const string Produkty = @"calbetro.pl\Action2sGT\Produkty";
        public const string Stan = @"calbetro.pl\Action2sGT\Stan";
        public const string MSSQL = @"calbetro.pl\Action2sGT\MSSQL";
        public const string Logowanie = @"calbetro.pl\Action2sGT\Logowanie";
        public const string LogowanieAldevia = @"calbetro.pl\Action2sGT\LogowanieAldevia";
        public const string Instalacja = @"calbetro.pl\Action2sGT\Install";

        /// <summary>
        /// Webserwis holds the same path as Serwis, so both names reach one location; Katalog is
        /// the product path with no area name.
        /// </summary>
        public const string Webserwis = @"calbetro.pl\Action2sGT\Serwis";
        public const string Katalog = @"calbetro.pl\Action2sGT";
        public const string Ustawienia = @"calbetro.pl\Action2sGT\Ustawienia";
        public const string SoftwareString = "Action2sGT";


    }

}
