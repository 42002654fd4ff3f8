namespace ixraLio.rejestry
{
    /// <summary>
    /// Registry subkey paths for the peltero product, all under one vendor key with a product
    /// segment.
    /// </summary>
    public class sklep
    {
        public const string Application = "peltero";
        // Paths
        public const string Licencja = @"calbetro.pl\peltero\Licencja";
        public const string Webserwis = @"calbetro.pl\peltero\Serwis";
        public const string Obrazki = @"calbetro.pl\peltero\Img";
        public const string Produkty = @"calbetro.pl\peltero\Produkty";
        public const string MySQL = @"calbetro.pl\peltero\BazaOsc";
        public const string MSSQL = @"calbetro.pl\peltero\MSSQL";
        public const string FTP = @"calbetro.pl\peltero\FTP";
        public const string Ustawienia = @"calbetro.pl\peltero\Ustawienia";
        public const string Logowanie = @"calbetro.pl\peltero\Logowanie";
        public const string Install = @"calbetro.pl\peltero\Install";
        /// <summary>
        /// Same text as Application; both name the product.
        /// </summary>
        public const string SoftwareString = "peltero";
    }
}
