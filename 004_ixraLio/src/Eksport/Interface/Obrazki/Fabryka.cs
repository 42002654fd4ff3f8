/*
 * Turns configuration strings into implementations: GetFiltr picks the IQuery that builds product
 * filters and reads image bytes for a source database, while GetHTTP and GetFTP pick the iHTTP or
 * iFTP class for a named web service. Each factory is a plain switch on the exact, case-sensitive
 * string, creates a new object on every call and keeps no state. Every switch has a default
 * branch, so none of them returns null, and an unknown or misspelt name silently falls back to
 * Subiekt, Domyslny or Reszta. Ustawienia is a separate bag of settings with no behaviour of its
 * own.
 */
using System;
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using ixraLio.Eksport.Interface.Obrazki.FTP;
using ixraLio.Eksport.Interface.Obrazki.Query;

namespace ixraLio.Eksport.Interface.Obrazki
{
    /// <summary>
    /// Holds only static factory methods, so an instance carries nothing.
    /// </summary>
    class Fabryka
    {
        /// <summary>
        /// The product settings are handed unchanged to the chosen query, which keeps them and
        /// reads them later when it builds its filter.
        /// </summary>
        public static IQuery GetFiltr(string app, bralaVik.Rejestry.Helpers.Produkty uProdukty)
        {
            IQuery qu = null;
            switch (app)
            {
                case "Wapro2sklep":
                    qu = new WFMAG(uProdukty);
                    break;
                // Only "Wapro2sklep" selects WFMAG; "s2s" and every other value, null included,
                // end in Subiekt, so this case gives the same result as the default.
                case "s2s":
                    qu = new Subiekt(uProdukty);
                    break;
                default:
                    qu = new Subiekt(uProdukty);
                    break;
            }
            return qu;
        }

        /// <summary>
        /// Maps a web-service name to its HTTP image sender. Several names share one class, so a
        /// new name that behaves like an existing one only needs another case label.
        /// </summary>
        public static iHTTP GetHTTP(string JakiWebserwis)
        {
            iHTTP iH = null;
            switch (JakiWebserwis)
            {
                case "ebay":
                    iH = new Ebay();
                    break;
                case "AtomStore REST":
                    iH = new AtomStoreREST();
                    break;
                case "Bitrix24":
                    iH = new Fake();
                    break;
                case "Ceneo":
                    iH = new Ceneo();
                    break;
                case "EMPIK":
                    iH = new Empik();
                    break;
                case "Erli":
                    iH = new Erli();
                    break;
                case "IdoSell (API)":
                    iH = new IdoSell();
                    break;
                case "Gosbi":
                    iH = new HTTP.Gosbi();
                    break;
                case "ShopWare 6.5":
                    iH = new ShopWare6();
                    break;
                // Apilo and ERPBOX are both served by the ERPBOX class.
                case "Apilo":
                case "ERPBOX":
                    iH = new ERPBOX();
                    break;
                case "Shopify":
                    iH = new Shopify();
                    break;
                case "Sellasist":
                    iH = new HTTP.Sellasist();
                    break;
                case "Selly API":
                    iH = new SellyAPI();
                    break;
                case "RRUP":
                    iH = new RRUP();
                    break;
                case "Linnworks":
                    iH = new Linnworks();
                    break;
                // Both BaseLinker names, with or without the warehouse suffix, use BaseLinker2.
                case "BaseLinker (Magazyn)":
                case "BaseLinker":
                    iH = new BaseLinker2();
                    break;
                case "Extreme Commerce":
                    iH = new extreme_commerce();
                    break;
                case "GOshop 2.0":
                    iH = new GOshop2();
                    break;
                case "Firmao":
                    iH = new Firmao();
                    break;
                // Five shop names, including the hosting and Click Shop variants, all go through
                // ShoperREST.
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper5 - Hosting":
                case "Shoper REST":
                    iH = new ShoperREST();
                    break;
                case "GOshop":
                    iH = new GOShop();
                    break;
                case "Sote WebAPI":
                    iH = new Sote();
                    break;
                case "RedCart.pl":
                    iH = new HTTP.Redcart();
                    break;
                case "ATOMSTORE":
                    iH = new AtomStore();
                    break;
                case "Sky-Shop.pl":
                    iH = new SkyShop();
                    break;
                case "IAI-Shop":
                    iH = new IAIShop();
                    break;
                case "WooCommerce":
                    // The HTTP. prefix is needed because a class with the same short name also
                    // exists in the FTP namespace, as GetFTP shows; with both using directives in
                    // place the bare name would be ambiguous.
                    iH = new HTTP.WooCommerce();
                    break;
                case "Magento-API-V2":
                    iH = new Magento2();
                    break;
                case "CSCart 4.6.x":
                    iH = new HTTP.CSCart();
                    break;
                case "Sylius":
                    iH = new Sylius();
                    break;
                case "Mindgroup":
                    iH = new MindGroup();
                    break;
                case "PrestaShop-API":
                    iH = new PrestaAPI();
                    break;
                case "shopware":
                    iH = new ShopWareREST();
                    break;
                case "elralin.online":
                    iH = new ELRALINOnline();
                    break;
                // Any name not listed, null included, gets Domyslny, so a typo in the
                // configuration is not reported here.
                default:
                    iH = new Domyslny();
                    break;
            }

            return iH;
        }

        /// <summary>
        /// Maps a shop name to its FTP image uploader. The same name can mean different classes
        /// here and in GetHTTP: "WooCommerce" gives FTP.WooCommerce here and HTTP.WooCommerce
        /// there, and "CS-CART" here is a different spelling from "CSCart 4.6.x" there.
        /// </summary>
        public static iFTP GetFTP(string JakiWebserwis)
        {
            iFTP iF = null;
            switch (JakiWebserwis)
            {
                case "peltero.pl":
                case "peltero":
                    iF = new _peltero();
                    break;
                case "sStore":
                    iF = new sStore();
                    break;
                case "AMM":
                    iF = new AMM();
                    break;
                case "CS-CART":
                    iF = new FTP.CSCart();
                    break;
                case "Drupal":
                    iF = new Drupal();
                    break;
                case "e1 Sklep":
                    iF = new e1();
                    break;
                case "editWEB CMS":
                    iF = new editWEBCMS();
                    break;
                case "Gekosale":
                    iF = new Gekosale();
                    break;
                case "KQS":
                    iF = new KQS();
                    break;
                // Four spellings of the Magento name share one class.
                case "Magento14":
                case "Magento":
                case "Magento 1.6":
                case "Magento 1.6.x":
                    iF = new Magento();
                    break;
                case "VelneRix":
                    iF = new VelneRix();
                    break;
                case "Modos":
                    iF = new Modos();
                    break;
                case "osCommerce":
                case "oscPremium":
                    iF = new osCommerce();
                    break;
                case "oscGold":
                    iF = new oscGold();
                    break;
                case "pffShop":
                    iF = new pffShop();
                    break;
                case "solnoza-sklep":
                    iF = new solnoza_Sklep();
                    break;
                case "PrestaShop":
                    iF = new PrestaShop();
                    break;
                case "PrestaShop 1.4":
                    iF = new PrestaShop14();
                    break;
                case "PrestaShop 1.5":
                    iF = new PrestaShop15();
                    break;
                // PrestaShop 1.6, 8.x and 9.x share PrestaShop16, while plain "PrestaShop", 1.4
                // and 1.5 each have their own class.
                case "PrestaShop 1.6":
                case "PrestaShop 8.x":
                case "PrestaShop 9.x":
                    iF = new PrestaShop16();
                    break;
                case "selly.pl":
                    iF = new selly();
                    break;
                case "shoper":
                    iF = new Shoper();
                    break;
                case "Dropka":
                case "shopGold":
                    iF = new ShopGold();
                    break;
                case "Tolus":
                    iF = new Tolus();
                    break;
                case "VirtueMart":
                case "VirtueMart 2.0":
                    iF = new VirtueMart();
                    break;
                case "xann":
                    iF = new Xann();
                    break;
                case "Yellow Shop":
                    iF = new YellowShop();
                    break;
                case "zaler.pl":
                    iF = new Zaler();
                    break;
                case "EproShop":
                    iF = new eproSHOP();
                    break;
                case "cStore":
                    iF = new cStore();
                    break;
                case "Sotech.pl":
                    iF = new Sotech();
                    break;
                case "Mysklep":
                    iF = new MySklep();
                    break;
                case "WooCommerce":
                    iF = new FTP.WooCommerce();
                    break;
                // Unlisted names, null included, fall back to Reszta.
                default:
                    iF = new Reszta();
                    break;
            }

            return iF;
        }
    }

    /// <summary>
    /// Plain settings container with no logic; values left unset stay null, 0 or false.
    /// </summary>
    public class Ustawienia
    {
        public String dbName { set; get; }
        public String RejestryFTP { set; get; }
        public String RejestryMSSQL { set; get; }
        public String RejestryObrazki { set; get; }

        public int Min { set; get; }
        public int Max { set; get; }
        public int Avg { set; get; }

        public Boolean Kwadrat { set; get; }

        public Boolean pngAvg { set; get; }
        public Boolean pngMax { set; get; }
        public Boolean pngMin { set; get; }

        public Boolean imgVM { set; get; }
    }
}
