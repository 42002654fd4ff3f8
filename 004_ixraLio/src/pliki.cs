/*
 * Numbers the file and feed kinds handled (XML, CSV, Excel, DBF, web API and price-comparison
 * feeds) in pliki, and the supported ERP systems in erp.
 */
namespace ixraLio
{
    public class pliki
    {
		/// <summary>
		/// Codes run 1 to 29 with no gaps or repeats, and XML and CSV forms of the same content get
		/// separate codes, e.g. grupyXML = 8 and grupyCSV = 18.
		/// </summary>
		public const int duzyXML = 1;
		public const int malyXML = 2;
		public const int opisyXML = 3;
		public const int zdjeciaXML = 4;
		public const int cenyXML = 5;
		public const int dostepnoscXML = 6;
		public const int technikaXML = 7;
		public const int grupyXML = 8;
		public const int duzyCSV = 9;
		public const int duzyExcel = 10;
		public const int malyExcel = 11;
		public const int plikDBF = 12;
		public const int dostepnoscCSV = 13;
		public const int producentXML = 14;
		public const int aktualizacjaXML = 15;
		public const int klasyXML = 16;
		public const int wielkosciXML = 17;
		public const int grupyCSV= 18;
		public const int opisyCSV= 19;
		public const int produktyCSV = 20;
		public const int webApiProdukty = 21;
		public const int webApiOpisy = 22;
		public const int webApiZdjecia = 23;
		public const int cenyCSV = 24;
		public const int ceneo = 25;
		public const int stareCeneo = 26;
		public const int nokaut = 27;
		public const int nowyNokaut = 28;
		public const int zdjeciaCSV= 29;
    }

    /// <summary>
    /// Internal, so only this assembly can use these ERP codes, unlike the public classes beside
    /// it.
    /// </summary>
    internal class erp
    {
		public const int SubiektGT = 1;
		public const int Nexo = 2;
		public const int WFMAG = 3;
    }
}
