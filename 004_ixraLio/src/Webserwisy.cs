/*
 * Holds fixed values for outside connections: Chilkat unlock codes in softKey, numeric platform
 * codes in webserwisy, and user-agent strings. The platform codes pair with the names in
 * WebserwisName, though not every name has a code. UserAgent is mutable static state shared by all
 * callers, and UpdateUserAgent changes it for every later reader.
 */
using System;

namespace ixraLio
{
	public class softKey
	{
		public const string Chilkat = "YOUR_CHILKAT_UNLOCK_CODE";
		public const string ChilkatHTTP = "YOUR_CHILKAT_UNLOCK_CODE";
		public const string Chilkat_FTP = "YOUR_CHILKAT_UNLOCK_CODE";
		public const string ChilkatSmtp = "YOUR_CHILKAT_UNLOCK_CODE";
	}

	/// <summary>
	/// Some numbers are skipped (4, 14–17, 39, 54, 58), and Magento (13) is declared after
	/// oscPremium (12).
	/// </summary>
	public class webserwisy
	{
		public const int osCommerce = 1;
		public const int shoper = 2;
		public const int SunWeb = 3;
		public const int Sote = 5;
		public const int Netcart = 6;
		public const int KQS = 7;
		public const int Sklep2 = 8;
		public const int VirtueMart = 9;
		public const int MSSQL = 10;
		public const int oscGold = 11;
		public const int Magento = 13;
		public const int oscPremium = 12;
		public const int PrestaShop = 18;
		public const int Sote5 = 19;
		public const int ZenCard = 20;
		public const int AMM = 21;
		/// <summary>
		/// Differs from pffShop = 34 only in case, which C# treats as two separate identifiers.
		/// </summary>
		public const int pffshop = 22;
		public const int Zaler = 23;
		public const int home = 24;
		public const int GOShop = 25;
		public const int Magento14 = 26;
		public const int Modos = 27;
		public const int MaxShop = 28;
		public const int Shoper5 = 29;
		public const int cStore = 30;
		public const int OpenCart = 31;
		public const int selly = 32;
		public const int iStore = 33;
		public const int pffShop = 34;
		public const int sstore = 35;
		public const int editWEBCMS = 36;
		public const int clickshop = 37;
		public const int presta14 = 38;
		public const int AXIpl = 40;
		public const int Tolus = 41;
		public const int iaiShop = 42;
		public const int YellowShop = 43;
		public const int Shoper5Hosting = 44;
		public const int Gekosale = 45;
		public const int CS_CART = 46;
		public const int Sotech = 47;
		public const int Mysklep = 48;
		public const int solnoza_Sklep = 49;
		public const int E1Sklep = 50;
		public const int VelneRix = 51;
		public const int Magento16 = 52;
		public const int VirtueMart2 = 53;
		public const int _100sklepowPL = 55;
		public const int RedCartPL = 56;
		public const int PrestaShop15 = 57;
		public const int Sklepicom = 59;
		public const int ShopGold = 60;
		public const int Xann = 61;
		/// <summary>
		/// Shares 61 with Xann, so a switch cannot list both as case labels and a stored 61 cannot
		/// tell them apart.
		/// </summary>
		public const int Shoplo = 61;
		public const int platformaopon = 62;
		public const int Ikamed = 63;
		public const int EproShop = 64;
		public const int WooCommerce = 65;
		public const int BaseLinker2 = 66;
		public const int ERPBOX = 67;
		public const int AtomStoreREST = 68;

		public static string UserAgent = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/124.0.0.0 Safari/537.36";
		public static string AllegroAppName = "ixraLio";

		/// <summary>
		/// Appends " [vendor-X]", with X being ustawienia, on each call and never resets, so
		/// calling it twice with "x" leaves "...Safari/537.36 [vendor-x] [vendor-x]".
		/// </summary>
		public static void UpdateUserAgent(string ustawienia)
		{
			UserAgent += string.Format(" [vendor-{0}]", ustawienia);
		}

		public static string GetAllegroUserAgent()
		{
			string version = "0.0.0";
			try
			{
				var asm = System.Reflection.Assembly.GetEntryAssembly();
				if (asm != null)
				{
					var vers = asm.GetName().Version;
					if(vers != null)
					{
						version = vers.ToString();
					}
				}
			}
			catch { }
			return string.Format("Aplikacje-vendor.example/{0} (+https://www.vendor.example/Software/{1})", version, AllegroAppName);
		}
	}
}
