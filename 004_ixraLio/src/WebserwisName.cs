/*
 * Holds the display name of each supported shop platform, marketplace and integration as a string
 * constant, for comparison against stored or chosen platform names. These names are a separate set
 * from the numeric codes in webserwisy, and nothing here maps one to the other, so a caller
 * needing both must pair them itself.
 */
namespace ixraLio
{
	/// <summary>
	/// Platform display names. String == is ordinal and case-sensitive, so case, dots and spaces
	/// count ("xann", "selly.pl", "SOTE 5"). Many names have no numeric code in webserwisy (Venti,
	/// Drupal, Shopify). Field names there do not always match: ZenCart here sits beside
	/// webserwisy.ZenCard, e1 beside E1Sklep, and _peltero beside Sklep2.
	/// </summary>
	public class WebserwisName
	{
		/// <summary>
		/// Being const, each value is copied into calling code at compile time, so a changed string
		/// reaches other assemblies only after they are rebuilt.
		/// </summary>
		public const string osCommerce = "osCommerce";
		public const string shoper = "shoper";
		public const string SunWeb = "SunWeb";
		public const string Sote ="Sote";
		/// <summary>
		/// The field is Netcart but the text is "NetCart" with a capital C, and comparisons see
		/// only the text.
		/// </summary>
		public const string Netcart ="NetCart";
		public const string KQS = "KQS";
		public const string _peltero ="peltero";
		public const string VirtueMart ="VirtueMart";
		public const string MSSQL ="MSSQL";
		public const string oscGold ="oscGold";
		public const string Magento ="Magento";
		public const string oscPremium ="oscPremium";
		/// <summary>
		/// "PrestaShop" is a prefix of the 1.4, 1.5, 1.6, 8.x, 9.x and -API names, so a StartsWith
		/// or Contains test on it would match all of them.
		/// </summary>
		public const string PrestaShop ="PrestaShop";
		public const string Sote5 ="SOTE 5";
		public const string AMM ="AMM";
		/// <summary>
		/// The stored text is "ZenCard", not this field's own name, so comparing against "ZenCart"
		/// would not match.
		/// </summary>
		public const string ZenCart ="ZenCard";
		public const string Zaler ="zaler.pl";
		public const string home="home.pl";
		/// <summary>
		/// The text is "GOshop" with a lower-case s, and it is also a prefix of GOShop2's "GOshop
		/// 2.0", so only an exact comparison tells the two apart.
		/// </summary>
		public const string GOShop ="GOshop";
		public const string Magento14 = "Magento14";
		public const string Modos = "Modos";
		public const string MaxShop = "MaxShop";
		public const string cStore = "cStore";
		/// <summary>
		/// "Shoper5" is a prefix of Shoper5Hosting's "Shoper5 - Hosting".
		/// </summary>
		public const string Shoper5 = "Shoper5";
		public const string OpenCart = "OpenCart";
		public const string Selly = "selly.pl";
		public const string iStore = "iStore";
		/// <summary>
		/// webserwisy has two codes for this platform, pffshop = 22 and pffShop = 34, while this
		/// class has one name.
		/// </summary>
		public const string pffShop = "pffShop";
		public const string sstore = "sStore";
		public const string editWEBCMS = "editWEB CMS";
		public const string clickshop = "Click Shop";
		public const string presta14 = "PrestaShop 1.4";
		public const string AXIpl = "AXI.pl";
		public const string Tolus="Tolus";
		public const string iaiShop = "IAI-Shop";
		public const string YellowShop = "Yellow Shop";
		public const string Shoper5Hosting = "Shoper5 - Hosting";
		public const string CS_CART = "CS-CART";
		public const string Gekosale = "Gekosale";
		public const string Mysklep = "Mysklep";
		public const string solnoza_Sklep = "solnoza-sklep";
		public const string e1 = "e1 Sklep";
		public const string VelneRix = "VelneRix";
		/// <summary>
		/// "Magento 1.6" and "Magento 1.6.x" are distinct names, but webserwisy has only the single
		/// code Magento16 = 52.
		/// </summary>
		public const string Magento16 = "Magento 1.6";
		public const string Magento16x = "Magento 1.6.x";
		public const string VirtueMart2 = "VirtueMart 2.0";
		public const string _100sklepowPL = "100sklepow.pl";
		public const string RedCartPL = "RedCart.pl";
		public const string PrestaShop15 = "PrestaShop 1.5";
		public const string PrestaShop16 = "PrestaShop 1.6";
		public const string Easy = "Easy";
		public const string Sklepicom = "Sklepicom";
		public const string shopGold = "shopGold";
		/// <summary>
		/// In webserwisy both Xann and Shoplo are 61, so these two names are the only way to tell
		/// them apart.
		/// </summary>
		public const string Xann = "xann";
		public const string Shoplo = "Shoplo";
		public const string platformaopon = "platformaopon";
		public const string Ikamed = "Ikamed";
		public const string EproShop = "EproShop";
		public const string Venti = "Venti";
		public const string TelneRa = "TelneRa";
		public const string eKalia = "e-kalia.pl";
		public const string Drupal = "Drupal";
		public const string WooCommerce = "WooCommerce";
		public const string MagentoAPIV2 = "Magento-API-V2";
		public const string BaseLinker = "BaseLinker";
		public const string AtomStore = "ATOMSTORE";
		public const string Ebexo = "ebexo";
		public const string SkyShop = "Sky-Shop.pl";
		public const string Dropka = "Dropka";
		public const string Sotech = "Sotech.pl";
		public const string OroCommerce = "OroCommerce";
		public const string CSCart46x = "CSCart 4.6.x";
		public const string ShoperREST = "Shoper REST";
		public const string PrestaShopAPI = "PrestaShop-API";
		public const string Sylius = "Sylius";
		public const string MindGroup = "Mindgroup";
		public const string ShopWare = "shopware";
		public const string ELRALINOnline = "elralin.online";
		public const string Mentat = "Mentat e-commerce";
		public const string SoteAPI = "Sote WebAPI";
		public const string DALVOBEX = "DALVOBEX";
		public const string ASPShop = "ASPShop";
		public const string Firmao = "Firmao";
		public const string GOShop2 = "GOshop 2.0";
		public const string ExtremeCommerce = "Extreme Commerce";
		/// <summary>
		/// Only this variant has a code in webserwisy (BaseLinker2 = 66), and plain BaseLinker has
		/// none.
		/// </summary>
		public const string BaseLinker2 = "BaseLinker (Magazyn)";
		public const string ERPBOX = "ERPBOX";
		public const string Apilo = "Apilo";
		public const string EGSystem = "EGSystem";
		public const string Wayfair = "wayfair";
		public const string Linnworks = "Linnworks";
		public const string RRUP = "RRUP";
		public const string PrestaShop8 = "PrestaShop 8.x";
		public const string PrestaShop9 = "PrestaShop 9.x";
		public const string SELLASIST = "Sellasist";
		public const string SellyAPI = "Selly API";
		public const string Shopify = "Shopify";
		public const string ShopWare6 = "ShopWare 6.5";
		public const string Gosbi = "Gosbi";
		public const string IdoSell = "IdoSell (API)";
		public const string Ceneo = "Ceneo";
		public const string Erli = "Erli";
		public const string EMPIK = "EMPIK";
		public const string BRW = "BRW";
		public const string Hebe = "Hebe";
		public const string AmazonEU = "Amazon EU";
		public const string Wix = "WIX";
		public const string Castorama = "Castorama";
		public const string BOL = "BOL";
		public const string LeroyMerlin = "Leroy Merlin";
		public const string Bitrix = "Bitrix24";
		/// <summary>
		/// Differs from AtomStore's "ATOMSTORE" in case as well as suffix, and webserwisy gives
		/// code 68 only to this REST variant.
		/// </summary>
		public const string AtomStoreREST = "AtomStore REST";
		public const string SellRocket = "SellRocket";
		public const string Ebay = "ebay";
		public const string MelleRaFresh = "MelleRa Fresh";

	}
}
