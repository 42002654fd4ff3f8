/*
 * Turns a name into a freshly built handler object, with one static selector per interface
 * namespace: Stany, Parametr, Gradacja, Kategorie, Klient, List, Platnosc, Magazyn, Powiazany,
 * Zamowienia, Produkt, ProKat, Login and Status. Two more selectors work differently: PobierzDane
 * is keyed by an application name, and WybierzSpedytorzy is keyed by a carrier name. Each switch
 * selector compares the whole string exactly and returns a new instance on every call. Any name it
 * does not list, null included, falls through to that namespace's Webserwis class, so no selector
 * returns null. The selectors share no state and need no call order. Each knows a different set of
 * names, so one name can get a dedicated handler in one area and the fallback in another.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface
{
    /// <summary>
    /// Top-level class with no access modifier, so it is internal to its assembly. It has no fields
    /// and only static methods, so nothing carries over between calls and nothing needs an
    /// instance. Each selector is a self-contained string-to-class table. Adding a platform means
    /// adding a case to every selector that should know it; an area that is left out silently falls
    /// back to its Webserwis class.
    /// </summary>
    class Fabryka
    {
        #region Wybór stanów magazynowych
        /// <summary>
        /// Returns the Stany handler for a service name. C# matches a string switch ordinally,
        /// which is case-sensitive: "ebay" gets Stany.Ebay, but "Ebay" or "EBAY" matches nothing,
        /// drops past the switch and gets Stany.Webserwis. A null name also matches no label here
        /// and ends at the same fallback. Case labels must be distinct constants inside one switch;
        /// the compiler rejects a duplicate, so each name maps to exactly one class in this area.
        /// </summary>
        public static Stany.IStany WybierzStany(string webserwis)
        {
            // The cases are independent of their written order, because a string switch picks the
            // single matching label rather than testing the labels top to bottom.
            switch (webserwis)
            {
                case "ebay":
                    return new Stany.Ebay();
                case "AtomStore REST":
                    return new Stany.AtomStoreREST();
                case "Bitrix24":
                    // In this area "Bitrix24" has no own Stany class and gets the NotImplemented
                    // variant. Only the Zamowienia, Login and Status selectors give Bitrix24 a
                    // class of its own.
                    return new Stany.NotImplemented();
                case "BOL":
                    return new Stany.BOL();
                case "Leroy Merlin":
                    return new Stany.LeroyMerlin();
                case "IdoSell (API)":
                    return new Stany.IdoSell();
                case "Hebe":
                    return new Stany.Hebe();
                case "BRW":
                    return new Stany.BRW();
                // "ShopWare 6.5" and the lowercase "shopware" further down are separate names with
                // separate classes: ShopWare6 here and ShopWareREST below. Matching is exact, so
                // neither name reaches the other's handler.
                case "ShopWare 6.5":
                    return new Stany.ShopWare6();
                case "Gosbi":
                    return new Stany.Gosbi();
                case "Shopify":
                    return new Stany.Shopify();
                // Stacked labels share one return. "Apilo" and "ERPBOX" both build Stany.ERPBOX,
                // and every other switch selector pairs the two names the same way. Only the class
                // name differs in Login, where it is ErpBox.
                case "Apilo":
                case "ERPBOX":
                    return new Stany.ERPBOX();
                case "Sellasist":
                    return new Stany.Sellasist();
                case "Selly API":
                    return new Stany.SellyAPI();
                case "RRUP":
                    return new Stany.RRUP();
                case "SellRocket":
                    return new Stany.SellRocket();
                case "Linnworks":
                    return new Stany.Linnworks();
                // "Magento-API-V2" has a Stany class, but "PrestaShop-API", "CSCart 4.6.x",
                // "ATOMSTORE" and "GOshop 2.0" are not listed in this switch. Those names
                // therefore get Stany.Webserwis even though other areas give them dedicated
                // handlers.
                case "Magento-API-V2":
                    return new Stany.Magento2();
                case "Sote WebAPI":
                    return new Stany.Sote();
                // The plain "BaseLinker" name and "BaseLinker (Magazyn)" share one handler. The
                // same pairing appears in all fourteen switch selectors, so the two names behave
                // identically throughout this factory.
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Stany.BaseLinker2();
                case "IAI-Shop":
                    return new Stany.IAIShop();
                case "RedCart.pl":
                    return new Stany.Redcart();
                case "GOshop":
                    return new Stany.GOShop();
                // All five Shoper-family names collapse onto ShoperREST here. For example, "Click
                // Shop" and "Shoper5 - Hosting" both return a new Stany.ShoperREST.
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Stany.ShoperREST();
                case "WooCommerce":
                    return new Stany.WooCommerce();
                case "OroCommerce": 
                    return new Stany.OroCommerce();
                case "Sky-Shop.pl":
                    return new Stany.SkyShop();
                case "shopware":
                    return new Stany.ShopWareREST();
            }
            // The fallback for every unlisted name. It is written fully qualified but names the
            // same Stany namespace the cases use, so it is an ordinary Stany.IStany
            // implementation.
            return new ixraLio.Eksport.Interface.Stany.Webserwis();
        }
        #endregion
        #region Wybór parametrów serwisu
        /// <summary>
        /// Returns the Parametr handler for a service name, under the same exact, case-sensitive
        /// matching and Webserwis fallback as the other selectors. Its name set differs from
        /// Stany's. It adds "ATOMSTORE", "GOshop 2.0", "PrestaShop-API" and "CSCart 4.6.x", but it
        /// has no "Hebe"-style gap and no lowercase "shopware". That means
        /// WybierzParametr("shopware") returns Parametr.Webserwis while WybierzStany("shopware")
        /// returns Stany.ShopWareREST.
        /// </summary>
        public static Parametr.IParametr WybierzParametr(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Parametr.Ebay();
                case "AtomStore REST":
                    return new Parametr.AtomStoreREST();
                case "Bitrix24":
                    return new Parametr.NotImplemented();
                case "BOL":
                    return new Parametr.BOL();
                case "Leroy Merlin":
                    return new Parametr.LeroyMerlin();
                case "IdoSell (API)":
                    return new Parametr.IdoSell();
                case "Hebe":
                    return new Parametr.Hebe();
                case "BRW":
                    return new Parametr.BRW();
                case "ShopWare 6.5":
                    return new Parametr.ShopWare6();
                case "Gosbi":
                    return new Parametr.Gosbi();
                case "Shopify":
                    return new Parametr.Shopify();
                // Here "ERPBOX" is listed before "Apilo", the reverse of Stany. Stacked label
                // order has no effect: both names still return Parametr.ERPBOX.
                case "ERPBOX":
                case "Apilo":
                    return new Parametr.ERPBOX();
                case "Selly API":
                    return new Parametr.SellyAPI();
                case "Sellasist":
                    return new Parametr.Sellasist();
                case "RRUP":
                    return new Parametr.RRUP();
                case "SellRocket":
                    return new Parametr.SellRocket();
                // The Linnworks name maps to the class spelled Linworks in this namespace. The
                // case string and the class name are matched only by this line, so a rename must
                // keep them paired.
                case "Linnworks":
                    return new Parametr.Linworks();
                // The two BaseLinker names build Parametr.Baselinker2, spelled with a lowercase l
                // in this namespace, unlike the BaseLinker2 spelling used by most other areas.
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Parametr.Baselinker2();
                // "ATOMSTORE" and "AtomStore REST" are different keys with different classes:
                // AtomStore here and AtomStoreREST above. A name written in another case or
                // without " REST" reaches neither one and falls to the default.
                case "ATOMSTORE":
                    return new Parametr.AtomStore();
                // "GOshop 2.0" and "GOshop" are separate keys. The first builds GOShop2 and the
                // second GOShop, because the whole string must match.
                case "GOshop 2.0":
                    return new Parametr.GOShop2();
                case "Sote WebAPI":
                    return new Parametr.Sote();
                case "IAI-Shop":
                    return new Parametr.IAIShop();
                case "RedCart.pl":
                    return new Parametr.Redcart();
                case "GOshop":
                    return new Parametr.GOShop();
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Parametr.ShoperREST();
                case "WooCommerce":
                    return new Parametr.WooCommerce();
                case "Sky-Shop.pl":
                    return new Parametr.SkyShop();
                case "OroCommerce":
                    return new Parametr.OroCommerce();
                case "Magento-API-V2":
                    return new Parametr.Magento2();
                // PrestaShop-API and CSCart 4.6.x have Parametr handlers but no Stany handler. A
                // caller that uses both selectors with either name gets a dedicated object from
                // one and the Webserwis fallback from the other.
                case "PrestaShop-API":
                    return new Parametr.PrestaAPI();
                case "CSCart 4.6.x":
                    return new Parametr.CSCart();
            }
            // Unlisted names, including the lowercase "shopware" that Stany does handle, end up
            // here.
            return new ixraLio.Eksport.Interface.Parametr.Webserwis();
        }
        #endregion
        #region Wybór ceny punktowej
        /// <summary>
        /// Returns the Gradacja handler for a service name, again with exact matching and a
        /// Webserwis fallback. Its name set is close to Stany's but not equal to it. It lists no
        /// "Magento-API-V2" and no lowercase "shopware". Both of those names therefore get
        /// Gradacja.Webserwis here, even though WybierzStany gives each one its own class.
        /// </summary>
        public static Gradacja.IGradacja WybierzGradacje(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Gradacja.Ebay();
                case "AtomStore REST":
                    return new Gradacja.AtomStoreREST();
                case "Bitrix24":
                    return new Gradacja.NotImplemented();
                case "BOL":
                    return new Gradacja.BOL();
                case "Leroy Merlin":
                    return new Gradacja.LeroyMerlin();
                case "IdoSell (API)":
                    return new Gradacja.IdoSell();
                case "Hebe":
                    return new Gradacja.Hebe();
                case "BRW":
                    return new Gradacja.BRW();
                case "ShopWare 6.5":
                    return new Gradacja.ShopWare6();
                case "Gosbi":
                    return new Gradacja.Gosbi();
                case "Shopify":
                    return new Gradacja.Shopify();
                // "ERPBOX" and "Apilo" share Gradacja.ERPBOX, in the same way as in the other
                // areas.
                case "ERPBOX":
                case "Apilo":
                    return new Gradacja.ERPBOX();
                case "Sellasist":
                    return new Gradacja.Sellasist();
                case "Selly API":
                    return new Gradacja.SellyAPI();
                case "RRUP":
                    return new Gradacja.RRUP();
                case "SellRocket":
                    return new Gradacja.SellRocket();
                case "Linnworks":
                    return new Gradacja.Linnworks();
                case "Sote WebAPI":
                    return new Gradacja.Sote();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Gradacja.BaseLinker2();
                case "IAI-Shop":
                    return new Gradacja.IAIShop();
                case "RedCart.pl":
                    return new Gradacja.Redcart();
                case "GOshop":
                    return new Gradacja.GOShop();
                // Only four Shoper-family names are stacked here; "Shoper REST" itself is not
                // among them. Traced: WybierzGradacje("Shoper REST") matches no label and returns
                // Gradacja.Webserwis, while WybierzGradacje("Shoper5") returns
                // Gradacja.ShoperREST. Every other selector maps all five names to ShoperREST.
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper5 - Hosting":
                    return new Gradacja.ShoperREST();
                case "WooCommerce":
                    return new Gradacja.WooCommerce();
                case "Sky-Shop.pl":
                    return new Gradacja.SkyShop();
                case "OroCommerce":
                    return new Gradacja.OroCommerce();
            }
            // Reached by "Shoper REST", "Magento-API-V2", "shopware" and any other name this
            // switch does not list.
            return new ixraLio.Eksport.Interface.Gradacja.Webserwis();
        }
        #endregion
        #region Wybór kategorii serwisu
        /// <summary>
        /// Returns the Kategorie handler for a service name. This switch knows one of the widest
        /// name sets in the factory. Beyond the shop platforms it adds "Castorama", "EMPIK",
        /// "Erli", "Ceneo", "Extreme Commerce", "GOshop 2.0", "Firmao", "DALVOBEX", "Sylius",
        /// "Mindgroup", "shopware", "elralin.online", "PrestaShop-API" and "CSCart 4.6.x". Matching
        /// stays exact and case-sensitive, and any miss falls to Kategorie.Webserwis.
        /// </summary>
        public static Kategorie.IKategorie WybierzKategorie(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Kategorie.Ebay();
                case "AtomStore REST":
                    return new Kategorie.AtomStoreREST();
                case "Bitrix24":
                    return new Kategorie.NotImplemented();
                case "BOL":
                    return new Kategorie.BOL();
                case "Leroy Merlin":
                    return new Kategorie.LeroyMerlin();
                case "IdoSell (API)":
                    return new Kategorie.IdoSell();
                case "Hebe":
                    return new Kategorie.Hebe();
                case "BRW":
                    return new Kategorie.BRW();
                // Castorama, EMPIK, Erli and Ceneo are not known to the Stany, Parametr or
                // Gradacja selectors. For those names the areas differ: Kategorie builds a
                // dedicated object, while Stany, Parametr and Gradacja return their Webserwis
                // fallback.
                case "Castorama":
                    return new Kategorie.Castorama();
                case "EMPIK":
                    return new Kategorie.Empik();
                case "Erli":
                    return new Kategorie.Erli();
                case "Ceneo":
                    return new Kategorie.Ceneo();
                case "ShopWare 6.5":
                    return new Kategorie.ShopWare6();
                case "Gosbi":
                    return new Kategorie.Gosbi();
                case "Shopify":
                    return new Kategorie.Shopify();
                case "Selly API":
                    return new Kategorie.SellyAPI();
                case "Sellasist":
                    return new Kategorie.Sellasist();
                case "RRUP":
                    return new Kategorie.RRUP();
                case "SellRocket":
                    return new Kategorie.SellRocket();
                case "Linnworks":
                    return new Kategorie.Linnworks();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Kategorie.BaseLinker2();
                // The case string "Extreme Commerce" builds the class named extreme_commerce; the
                // same pairing recurs in Zamowienia, Produkt, ProKat, Login and Status.
                case "Extreme Commerce":
                    return new Kategorie.extreme_commerce();
                case "GOshop 2.0":
                    return new Kategorie.GOshop2();
                case "Firmao":
                    return new Kategorie.Firmao();
                case "DALVOBEX":
                    return new Kategorie.DALVOBEX();
                case "Sote WebAPI":
                    return new Kategorie.Sote();
                case "Magento-API-V2":
                    return new Kategorie.Magento2();
                case "IAI-Shop":
                    return new Kategorie.IAIShop();
                case "RedCart.pl":
                    return new Kategorie.Redcart();
                case "GOshop":
                    return new Kategorie.GOShop();
                // "Sklepicom" is listed first in this group, but stacked labels are unordered, so
                // all five Shoper names still build Kategorie.ShoperREST.
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Kategorie.ShoperREST();
                case "WooCommerce":
                    return new Kategorie.WooCommerce();
                case "ATOMSTORE":
                    return new Kategorie.AtomStore();
                case "Sky-Shop.pl":
                    return new Kategorie.SkyShop();
                case "OroCommerce":
                    return new Kategorie.OroCommerce();
                case "CSCart 4.6.x":
                    return new Kategorie.CSCart();
                case "PrestaShop-API":
                    return new Kategorie.PrestaAPI();
                case "Sylius":
                    return new Kategorie.Sylius();
                case "Mindgroup":
                    return new Kategorie.MindGroup();
                case "shopware":
                    return new Kategorie.ShopWareREST();
                // "elralin.online" is a service name here and is matched as a whole string, dot
                // included. It has nothing to do with the "Action2osCommerce" application key that
                // PobierzDane maps to the GetDane.elralin reader.
                case "elralin.online":
                    return new Kategorie.ELRALINOnline();
                // The Apilo/ERPBOX pair sits at the end of this switch rather than in the middle.
                // Position has no effect, and both names still build Kategorie.ERPBOX.
                case "ERPBOX":
                case "Apilo":
                    return new Kategorie.ERPBOX();
            }
            // Any name absent from the long list above, null included, gets the generic Kategorie
            // handler.
            return new ixraLio.Eksport.Interface.Kategorie.Webserwis();
        }
        /// <summary>
        /// Returns the Klient handler for a service name with the same exact-match rule and
        /// Webserwis fallback. Besides the common platforms it knows "ASPShop", "CSCart 4.6.x" and
        /// "PrestaShop-API". It has no case for "Magento-API-V2", "ATOMSTORE", "GOshop 2.0",
        /// "Sylius" or "shopware", so all of those get Klient.Webserwis.
        /// </summary>
        public static Klient.IKlient WybierzKlienta(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Klient.Ebay();
                case "AtomStore REST":
                    return new Klient.AtomStoreREST();
                case "Bitrix24":
                    return new Klient.NotImplemented();
                case "BOL":
                    return new Klient.BOL();
                case "Leroy Merlin":
                    return new Klient.LeroyMerlin();
                case "IdoSell (API)":
                    return new Klient.IdoSell();
                case "Hebe":
                    return new Klient.Hebe();
                case "BRW":
                    return new Klient.BRW();
                case "ShopWare 6.5":
                    return new Klient.ShopWare6();
                case "Gosbi":
                    return new Klient.Gosbi();
                case "Shopify":
                    return new Klient.Shopify();
                case "ERPBOX":
                case "Apilo":
                    return new Klient.ERPBOX();
                case "Selly API":
                    return new Klient.SellyAPI();
                case "Sellasist":
                    return new Klient.Sellasist();
                // "ASPShop" appears in Klient, List, Zamowienia, Produkt, Login and Status, but
                // not in Stany, Parametr, Gradacja, Kategorie, Platnosc, Magazyn, Powiazany or
                // ProKat.
                case "ASPShop":
                    return new Klient.ASPShop();
                case "RRUP":
                    return new Klient.RRUP();
                case "SellRocket":
                    return new Klient.SellRocket();
                case "Linnworks":
                    return new Klient.Linnworks();
                case "Sote WebAPI":
                    return new Klient.Sote();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Klient.BaseLinker2();
                case "IAI-Shop":
                    return new Klient.IAIShop();
                case "RedCart.pl":
                    return new Klient.Redcart();
                case "GOshop":
                    return new Klient.GOShop();
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Klient.ShoperREST();
                case "WooCommerce":
                    return new Klient.WooCommerce();
                case "Sky-Shop.pl":
                    return new Klient.SkyShop();
                case "OroCommerce":
                    return new Klient.OroCommerce();
                case "CSCart 4.6.x":
                    return new Klient.CSCart();
                case "PrestaShop-API":
                    return new Klient.PrestaAPI();
            }
            // The fallback reached by every name this switch does not list.
            return new ixraLio.Eksport.Interface.Klient.Webserwis();
        }
        /// <summary>
        /// Returns the List handler for a service name, with exact matching and a List.Webserwis
        /// fallback. It knows Erli, Castorama, EMPIK, Ceneo, CSCart, ASPShop, ATOMSTORE and
        /// lowercase "shopware", but not "Magento-API-V2" or "PrestaShop-API". For example,
        /// WybierzList("Magento-API-V2") returns List.Webserwis.
        /// </summary>
        public static List.IList WybierzList(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new List.Ebay();
                case "AtomStore REST":
                    return new List.AtomStoreREST();
                case "Bitrix24":
                    return new List.NotImplemented();
                case "BOL":
                    return new List.BOL();
                case "Leroy Merlin":
                    return new List.LeroyMerlin();
                case "IdoSell (API)":
                    return new List.IdoSell();
                case "Erli":
                    return new List.Erli();
                case "Castorama":
                    return new List.Castorama();
                case "EMPIK":
                    return new List.Empik();
                case "Ceneo":
                    return new List.Ceneo();
                case "Hebe":
                    return new List.Hebe();
                case "BRW":
                    return new List.BRW();
                // "CSCart 4.6.x" must match including the version text and spaces. A name such as
                // "CSCart 4.7.x" or "CSCart" matches nothing and gets the fallback.
                case "CSCart 4.6.x":
                    return new List.CSCart();
                case "ShopWare 6.5":
                    return new List.ShopWare6();
                case "Gosbi":
                    return new List.Gosbi();
                case "Shopify":
                    return new List.Shopify();
                case "ERPBOX":
                case "Apilo":
                    return new List.ERPBOX();
                case "Selly API":
                    return new List.SellyAPI();
                case "Sellasist":
                    return new List.Sellasist();
                case "RRUP":
                    return new List.RRUP();
                case "SellRocket":
                    return new List.SellRocket();
                // Like Parametr, this namespace spells the Linnworks class as Linworks; the case
                // string keeps the double n.
                case "Linnworks":
                    return new List.Linworks();
                case "ASPShop":
                    return new List.ASPShop();
                case "ATOMSTORE":
                    return new List.AtomStore();
                case "Sote WebAPI":
                    return new List.Sote();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new List.BaseLinker2();
                case "IAI-Shop":
                    return new List.IAIShop();
                case "RedCart.pl":
                    return new List.Redcart();
                case "GOshop":
                    return new List.GOShop();
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new List.ShoperREST();
                case "WooCommerce":
                    return new List.WooCommerce();
                case "Sky-Shop.pl":
                    return new List.SkyShop();
                case "OroCommerce":
                    return new List.OroCommerce();
                case "shopware":
                    return new List.ShopWareREST();
            }
            // Any unlisted name, such as "Magento-API-V2" or "PrestaShop-API", reaches this
            // generic List handler.
            return new ixraLio.Eksport.Interface.List.Webserwis();
        }
        /// <summary>
        /// Returns the Platnosc handler for a service name. This switch has one of the shorter name
        /// sets: it has no "WooCommerce", "Magento-API-V2", "CSCart 4.6.x" or "PrestaShop-API"
        /// case. So WybierzPlatnosc("WooCommerce") returns Platnosc.Webserwis, while every other
        /// area except this one gives WooCommerce its own class.
        /// </summary>
        public static Platnosc.IPlatnosc WybierzPlatnosc(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Platnosc.Ebay();
                case "AtomStore REST":
                    return new Platnosc.AtomStoreREST();
                case "Bitrix24":
                    return new Platnosc.NotImplemented();
                case "BOL":
                    return new Platnosc.BOL();
                case "Leroy Merlin":
                    return new Platnosc.LeroyMerlin();
                case "IdoSell (API)":
                    return new Platnosc.IdoSell();
                case "Hebe":
                    return new Platnosc.Hebe();
                case "BRW":
                    return new Platnosc.BRW();
                case "ShopWare 6.5":
                    return new Platnosc.ShopWare6();
                case "Gosbi":
                    return new Platnosc.Gosbi();
                case "Shopify":
                    return new Platnosc.Shopify();
                case "ERPBOX":
                case "Apilo":
                    return new Platnosc.ERPBOX();
                case "Sellasist":
                    return new Platnosc.Sellasist();
                case "Selly API":
                    return new Platnosc.SellyAPI();
                case "RRUP":
                    return new Platnosc.RRUP();
                case "SellRocket":
                    return new Platnosc.SellRocket();
                // Here the BaseLinker pair comes before Linnworks, unlike in most other switches.
                // The order has no effect on which class is chosen.
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Platnosc.BaseLinker2();
                case "Linnworks":
                    return new Platnosc.Linnworks();
                case "Sote WebAPI":
                    return new Platnosc.Sote();
                case "IAI-Shop":
                    return new Platnosc.IAIShop();
                case "RedCart.pl":
                    return new Platnosc.Redcart();
                case "GOshop":
                    return new Platnosc.GOShop();
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Platnosc.ShoperREST();
                case "Sky-Shop.pl":
                    return new Platnosc.SkyShop();
                case "OroCommerce":
                    return new Platnosc.OroCommerce();
            }
            // Reached by "WooCommerce" and every other name this switch omits.
            return new ixraLio.Eksport.Interface.Platnosc.Webserwis();
        }
        /// <summary>
        /// Returns the Magazyn handler for a service name. Its cases match Platnosc's list plus
        /// "WooCommerce", with no Magento, CSCart, PrestaShop or lowercase "shopware". Matching is
        /// exact and case-sensitive, and misses go to Magazyn.Webserwis.
        /// </summary>
        public static Magazyn.IMagazyn WybierzMagazyn(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Magazyn.Ebay();
                case "AtomStore REST":
                    return new Magazyn.AtomStoreREST();
                case "Bitrix24":
                    return new Magazyn.NotImplemented();
                case "BOL":
                    return new Magazyn.BOL();
                case "Leroy Merlin":
                    return new Magazyn.LeroyMerlin();
                case "IdoSell (API)":
                    return new Magazyn.IdoSell();
                case "Hebe":
                    return new Magazyn.Hebe();
                case "BRW":
                    return new Magazyn.BRW();
                case "ShopWare 6.5":
                    return new Magazyn.ShopWare6();
                case "Gosbi":
                    return new Magazyn.Gosbi();
                case "Shopify":
                    return new Magazyn.Shopify();
                case "ERPBOX":
                case "Apilo":
                    return new Magazyn.ERPBOX();
                case "Sellasist":
                    return new Magazyn.Sellasist();
                case "Selly API":
                    return new Magazyn.SellyAPI();
                case "RRUP":
                    return new Magazyn.RRUP();
                case "SellRocket":
                    return new Magazyn.SellRocket();
                case "Linnworks":
                    return new Magazyn.Linnworks();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Magazyn.BaseLinker2();
                case "Sote WebAPI":
                    return new Magazyn.Sote();
                case "IAI-Shop":
                    return new Magazyn.IAIShop();
                case "RedCart.pl":
                    return new Magazyn.Redcart();
                case "GOshop":
                    return new Magazyn.GOShop();
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Magazyn.ShoperREST();
                case "WooCommerce":
                    return new Magazyn.WooCommerce();
                case "Sky-Shop.pl":
                    return new Magazyn.SkyShop();
                case "OroCommerce":
                    return new Magazyn.OroCommerce();
            }
            // Written without the leading ixraLio, this name is resolved by searching outward from
            // the enclosing ixraLio.Eksport.Interface namespace. It names the Magazyn fallback
            // class just as the other selectors' fully qualified defaults do for their areas.
            return new Eksport.Interface.Magazyn.Webserwis();
        }
        /// <summary>
        /// Returns the Powiazany handler for a service name. Unlike every other switch selector, it
        /// maps "ebay" to the NotImplemented variant, so eBay joins Bitrix24 in having no own class
        /// in this area. Other names follow the usual pattern and fall back to Powiazany.Webserwis.
        /// </summary>
        public static Powiazany.IPowiazany WybierzPowiazany(string webserwis)
        {
            switch (webserwis)
            {
                // Traced: WybierzPowiazany("ebay") returns Powiazany.NotImplemented, whereas
                // WybierzStany("ebay") returns Stany.Ebay. Code that assumes an eBay handler in
                // every area must allow for this one.
                case "ebay":
                    return new Powiazany.NotImplemented();
                case "AtomStore REST":
                    return new Powiazany.AtomStoreREST();
                case "Bitrix24":
                    return new Powiazany.NotImplemented();
                case "BOL":
                    return new Powiazany.BOL();
                case "Leroy Merlin":
                    return new Powiazany.LeroyMerlin();
                case "IdoSell (API)":
                    return new Powiazany.IdoSell();
                case "Hebe":
                    return new Powiazany.Hebe();
                case "BRW":
                    return new Powiazany.BRW();
                case "ShopWare 6.5":
                    return new Powiazany.ShopWare6();
                case "Gosbi":
                    return new Powiazany.Gosbi();
                case "Shopify":
                    return new Powiazany.Shopify();
                case "Apilo":
                case "ERPBOX":
                    return new Powiazany.ERPBOX();
                case "Selly API":
                    return new Powiazany.SellyAPI();
                case "Sellasist":
                    return new Powiazany.Sellasist();
                case "RRUP":
                    return new Powiazany.RRUP();
                case "SellRocket":
                    return new Powiazany.SellRocket();
                case "Linnworks":
                    return new Powiazany.Linnworks();
                case "Sote WebAPI":
                    return new Powiazany.Sote();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Powiazany.BaseLinker2();
                case "IAI-Shop":
                    return new Powiazany.IAIShop();
                case "RedCart.pl":
                    return new Powiazany.Redcart();
                case "GOshop":
                    return new Powiazany.GOShop();
                case "Shoper5":
                case "Sklepicom":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Powiazany.ShoperREST();
                case "WooCommerce":
                    return new Powiazany.WooCommerce();
                case "Sky-Shop.pl":
                    return new Powiazany.SkyShop();
                case "OroCommerce":
                    return new Powiazany.OroCommerce();
            }
            // Names missing from the list, for example "Magento-API-V2" or "shopware", get the
            // generic Powiazany handler.
            return new ixraLio.Eksport.Interface.Powiazany.Webserwis();
        }
        /// <summary>
        /// Returns the Zamowienia handler for a service name. This is the broadest switch in the
        /// factory, and it gives Bitrix24 a real class. It covers the marketplace names (Castorama,
        /// EMPIK, Ceneo, Erli) and the extra platforms, and it adds "Mentat e-commerce". It does
        /// not list "Firmao", which therefore falls to Zamowienia.Webserwis even though Kategorie,
        /// Produkt, ProKat and Login handle it.
        /// </summary>
        public static Zamowienia.IZamowienia WybierzZamowienia(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Zamowienia.Ebay();
                case "AtomStore REST":
                    return new Zamowienia.AtomStoreREST();
                case "Bitrix24":
                    // "Bitrix24" builds the class named Bitrix here. Only this selector,
                    // WybierzLogin and WybierzStatus give that name its own class.
                    return new Zamowienia.Bitrix();
                case "BOL":
                    return new Zamowienia.BOL();
                case "Leroy Merlin":
                    return new Zamowienia.LeroyMerlin();
                case "IdoSell (API)":
                    return new Zamowienia.IdoSell();
                case "Hebe":
                    return new Zamowienia.Hebe();
                case "BRW":
                    return new Zamowienia.BRW();
                case "Castorama":
                    return new Zamowienia.Castorama();
                case "EMPIK":
                    return new Zamowienia.Empik();
                case "Ceneo":
                    return new Zamowienia.Ceneo();
                case "Erli":
                    return new Zamowienia.Erli();
                case "ShopWare 6.5":
                    return new Zamowienia.ShopWare6();
                case "Gosbi":
                    return new Zamowienia.Gosbi();
                case "Shopify":
                    return new Zamowienia.Shopify();
                case "Selly API":
                    return new Zamowienia.SellyAPI();
                case "Sellasist":
                    return new Zamowienia.Sellasist();
                case "RRUP":
                    return new Zamowienia.RRUP();
                case "SellRocket":
                    return new Zamowienia.SellRocket();
                case "Linnworks":
                    return new Zamowienia.Linnworks();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Zamowienia.BaseLinker2();
                case "Extreme Commerce":
                    return new Zamowienia.extreme_commerce();
                case "GOshop 2.0":
                    return new Zamowienia.GOshop2();
                case "ASPShop":
                    return new Zamowienia.ASPShop();
                case "DALVOBEX":
                    return new Zamowienia.DALVOBEX();
                case "Sote WebAPI":
                    return new Zamowienia.Sote();
                case "IAI-Shop":
                    return new Zamowienia.IAIShop();
                case "RedCart.pl":
                    return new Zamowienia.Redcart();
                case "GOshop":
                    return new Zamowienia.GOShop();
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Zamowienia.ShoperREST();
                case "WooCommerce":
                    return new Zamowienia.WooCommerce();
                case "ATOMSTORE":
                    return new Zamowienia.AtomStore();
                case "Sky-Shop.pl":
                    return new Zamowienia.SkyShop();
                case "OroCommerce":
                    return new Zamowienia.OroCommerce();
                case "CSCart 4.6.x":
                    return new Zamowienia.CSCart();
                case "Magento-API-V2":
                    return new Zamowienia.Magento2();
                case "PrestaShop-API":
                    return new Zamowienia.PrestaAPI();
                case "Sylius":
                    return new Zamowienia.Sylius();
                case "Mindgroup":
                    return new Zamowienia.MindGroup();
                case "shopware":
                    return new Zamowienia.ShopWareREST();
                case "elralin.online":
                    return new Zamowienia.ELRALINOnline();
                // "Mentat e-commerce" is known to exactly three selectors: this one, WybierzLogin
                // and WybierzStatus. Every other area returns its Webserwis fallback for it.
                case "Mentat e-commerce":
                    return new Zamowienia.Mentat();
                // The Apilo/ERPBOX pair is the last case here. Both names build Zamowienia.ERPBOX
                // regardless of where the labels sit.
                case "Apilo":
                case "ERPBOX":
                    return new Zamowienia.ERPBOX();
            }
            // The fallback for "Firmao" and any other name not listed above.
            return new ixraLio.Eksport.Interface.Zamowienia.Webserwis();
        }
        /// <summary>
        /// Returns the Produkt handler for a service name. Its list resembles Zamowienia's: it has
        /// Firmao, but not Mentat. Bitrix24 maps to NotImplemented rather than to a Bitrix class.
        /// Matching is exact and case-sensitive, and misses go to Produkt.Webserwis.
        /// </summary>
        public static Produkt.IProdukt WybierzProdukty(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Produkt.Ebay();
                case "AtomStore REST":
                    return new Produkt.AtomStoreREST();
                // Here Bitrix24 gets the NotImplemented variant, even though Zamowienia, Login and
                // Status give the same name a dedicated Bitrix class.
                case "Bitrix24":
                    return new Produkt.NotImplemented();
                case "BOL":
                    return new Produkt.BOL();
                case "Leroy Merlin":
                    return new Produkt.LeroyMerlin();
                case "IdoSell (API)":
                    return new Produkt.IdoSell();
                case "Hebe":
                    return new Produkt.Hebe();
                case "BRW":
                    return new Produkt.BRW();
                case "Castorama":
                    return new Produkt.Castorama();
                case "EMPIK":
                    return new Produkt.Empik();
                case "Ceneo":
                    return new Produkt.Ceneo();
                case "Erli":
                    return new Produkt.Erli();
                case "ShopWare 6.5":
                    return new Produkt.ShopWare6();
                case "Gosbi":
                    return new Produkt.Gosbi();
                case "Shopify":
                    return new Produkt.Shopify();
                case "Selly API":
                    return new Produkt.SellyAPI();
                case "Sellasist":
                    return new Produkt.Sellasist();
                case "RRUP":
                    return new Produkt.RRUP();
                case "SellRocket":
                    return new Produkt.SellRocket();
                case "Linnworks":
                    return new Produkt.Linnworks();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Produkt.BaseLinker2();
                case "Extreme Commerce":
                    return new Produkt.extreme_commerce();
                case "GOshop 2.0":
                    return new Produkt.GOshop2();
                // "Firmao" has its own Produkt class; the same name gets Zamowienia.Webserwis from
                // WybierzZamowienia.
                case "Firmao":
                    return new Produkt.Firmao();
                case "ASPShop":
                    return new Produkt.ASPShop();
                case "DALVOBEX":
                    return new Produkt.DALVOBEX();
                case "Sote WebAPI":
                    return new Produkt.Sote();
                case "ATOMSTORE":
                    return new Produkt.AtomStore();
                case "Magento-API-V2":
                    return new Produkt.Magento2();
                case "IAI-Shop":
                    return new Produkt.IAIShop();
                case "RedCart.pl":
                    return new Produkt.Redcart();
                case "GOshop":
                    return new Produkt.GOShop();
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Produkt.ShoperREST();
                case "WooCommerce":
                    return new Produkt.WooCommerce();
                case "Sky-Shop.pl":
                    return new Produkt.SkyShop();
                case "OroCommerce":
                    return new Produkt.OroCommerce();
                case "CSCart 4.6.x":
                    return new Produkt.CSCart();
                case "PrestaShop-API":
                    return new Produkt.PrestaAPI();
                case "Sylius":
                    return new Produkt.Sylius();
                case "Mindgroup":
                    return new Produkt.MindGroup();
                case "shopware":
                    return new Produkt.ShopWareREST();
                case "elralin.online":
                    return new Produkt.ELRALINOnline();
                case "ERPBOX":
                case "Apilo":
                    return new Produkt.ERPBOX();
            }
            // Reached by "Mentat e-commerce" and every other unlisted name.
            return new ixraLio.Eksport.Interface.Produkt.Webserwis();
        }
        /// <summary>
        /// Returns the ProKat handler for a service name. It covers the marketplaces, Extreme
        /// Commerce, ATOMSTORE, GOshop 2.0, Firmao, Magento, Sylius, PrestaShop-API and lowercase
        /// "shopware". It has no "ASPShop", "DALVOBEX", "Mindgroup" or "elralin.online" case, so
        /// those names get ProKat.Webserwis.
        /// </summary>
        public static ProKat.IProKat WybierzProKat(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new ProKat.Ebay();
                case "AtomStore REST":
                    return new ProKat.AtomStoreREST();
                case "Bitrix24":
                    return new ProKat.NotImplemented();
                // "IdoSell (API)" is matched with the parentheses and space included; "IdoSell"
                // alone matches nothing and takes the fallback.
                case "IdoSell (API)":
                    return new ProKat.IdoSell();
                case "BOL":
                    return new ProKat.BOL();
                case "Leroy Merlin":
                    return new ProKat.LeroyMerlin();
                case "Hebe":
                    return new ProKat.Hebe();
                case "BRW":
                    return new ProKat.BRW();
                case "Castorama":
                    return new ProKat.Castorama();
                case "EMPIK":
                    return new ProKat.Empik();
                case "Ceneo":
                    return new ProKat.Ceneo();
                case "Erli":
                    return new ProKat.Erli();
                case "ShopWare 6.5":
                    return new ProKat.ShopWare6();
                case "Gosbi":
                    return new ProKat.Gosbi();
                case "Shopify":
                    return new ProKat.Shopify();
                case "Apilo":
                case "ERPBOX":
                    return new ProKat.ERPBOX();
                case "Selly API":
                    return new ProKat.SellyAPI();
                case "Sellasist":
                    return new ProKat.Sellasist();
                case "RRUP":
                    return new ProKat.RRUP();
                case "SellRocket":
                    return new ProKat.SellRocket();
                case "Linnworks":
                    return new ProKat.Linnworks();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new ProKat.BaseLinker2();
                case "Extreme Commerce":
                    return new ProKat.extreme_commerce();
                case "ATOMSTORE":
                    return new ProKat.AtomStore();
                case "GOshop 2.0":
                    return new ProKat.GOshop2();
                case "Firmao":
                    return new ProKat.Firmao();
                case "Sote WebAPI":
                    return new ProKat.Sote();
                case "IAI-Shop":
                    return new ProKat.IAIShop();
                case "RedCart.pl":
                    return new ProKat.Redcart();
                case "GOshop":
                    return new ProKat.GOShop();
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new ProKat.ShoperREST();
                case "WooCommerce":
                    return new ProKat.WooCommerce();
                case "Sky-Shop.pl":
                    return new ProKat.SkyShop();
                case "OroCommerce":
                    return new ProKat.OroCommerce();
                case "CSCart 4.6.x":
                    return new ProKat.CSCart();
                case "Magento-API-V2":
                    return new ProKat.Magento2();
                case "Sylius":
                    return new ProKat.Sylius();
                case "PrestaShop-API":
                    return new ProKat.PrestaAPI();
                case "shopware":
                    return new ProKat.ShopWareREST();
            }
            // Names such as "Mindgroup" or "elralin.online", which Produkt handles but this switch
            // omits, land here.
            return new ixraLio.Eksport.Interface.ProKat.Webserwis();
        }
        /// <summary>
        /// Returns the login handler; several names, such as "MelleRa Fresh", "WIX", "Amazon EU" and
        /// "wayfair", appear only here, so they are specific at login and generic in every other
        /// area.
        /// </summary>
        public static Login.ILogin WybierzLogin(string webserwis)
        {
            // Each name maps to one Login class, and several class names here differ from those
            // used for the same service elsewhere. "Bitrix24" builds Bitrix, "GOshop 2.0" builds
            // GoShopAPI, and the Apilo/ERPBOX pair builds ErpBox.
            switch (webserwis)
            {
                case "MelleRa Fresh":
                    return new Login.MelleRaFresh();
                case "ebay":
                    return new Login.Ebay();
                case "AtomStore REST":
                    return new Login.AtomStoreREST();
                case "Bitrix24":
                    // Login joins Zamowienia and Status in giving Bitrix24 a dedicated class
                    // instead of NotImplemented.
                    return new Login.Bitrix();
                case "BOL":
                    return new Login.BOL();
                case "Leroy Merlin":
                    return new Login.LeroyMerlin();
                case "IdoSell (API)":
                    return new Login.IdoSell();
                case "WIX":
                    return new Login.Wix();
                case "Amazon EU":
                    return new Login.Amazon();
                case "Hebe":
                    return new Login.Hebe();
                case "BRW":
                    return new Login.BRW();
                case "Castorama":
                    return new Login.Castorama();
                case "EMPIK":
                    return new Login.Empik();
                case "Ceneo":
                    return new Login.Ceneo();
                case "Erli":
                    return new Login.Erli();
                case "ShopWare 6.5":
                    return new Login.ShopWare6();
                case "Gosbi":
                    return new Login.Gosbi();
                case "Shopify":
                    return new Login.Shopify();
                case "Selly API":
                    return new Login.SellyAPI();
                case "Sellasist":
                    return new Login.Sellasist();
                case "RRUP":
                    return new Login.RRUP();
                case "SellRocket":
                    return new Login.SellRocket();
                case "Linnworks":
                    return new Login.Linnworks();
                case "wayfair":
                    return new Login.Wayfair();
                // Apilo and ERPBOX share the class spelled ErpBox in this namespace, not ERPBOX as
                // in the other areas.
                case "Apilo":
                case "ERPBOX":
                    return new Login.ErpBox();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Login.BaseLinker2();
                case "Extreme Commerce":
                    return new Login.extreme_commerce();
                // The same "GOshop 2.0" key that builds GOshop2 in Kategorie, Zamowienia, Produkt,
                // ProKat and Status, and GOShop2 in Parametr, builds GoShopAPI here.
                case "GOshop 2.0":
                    return new Login.GoShopAPI();
                case "Firmao":
                    return new Login.Firmao();
                case "ASPShop":
                    return new Login.ASPShop();
                case "DALVOBEX":
                    return new Login.DALVOBEX();
                case "Sote WebAPI":
                    return new Login.Sote();
                case "ATOMSTORE":
                    return new Login.AtomStore();
                case "Magento-API-V2":
                    return new Login.Magento2();
                case "IAI-Shop":
                    return new Login.IAIShop();
                case "RedCart.pl":
                    return new Login.Redcart();
                case "GOshop":
                    return new Login.GOShop();
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Login.ShoperREST();
                case "Sylius":
                    return new Login.Sylius();
                case "WooCommerce":
                    return new Login.WooCommerce();
                case "Sky-Shop.pl":
                    return new Login.SkyShop();
                case "OroCommerce":
                    return new Login.OroCommerce();
                case "CSCart 4.6.x":
                    return new Login.CSCart();
                case "PrestaShop-API":
                    return new Login.PrestaAPI();
                case "Mindgroup":
                    return new Login.MindGroup();
                case "shopware":
                    return new Login.ShopWareREST();
                case "elralin.online":
                    return new Login.ELRALINOnline();
                case "Mentat e-commerce":
                    return new Login.Mentat();
            }

            // Unlisted names, null included, get the generic Login handler.
            return new ixraLio.Eksport.Interface.Login.Webserwis();
        }
        /// <summary>
        /// Returns the Status handler for a service name, with exact matching and a
        /// Status.Webserwis fallback. Its list closely follows Zamowienia's, including Bitrix,
        /// Mentat and the marketplaces. The exception is "Magento-API-V2", which here sits among
        /// the Shoper-era names instead of near the end; order has no effect on the result.
        /// </summary>
        public static Status.IStatus WybierzStatus(string webserwis)
        {
            switch (webserwis)
            {
                case "ebay":
                    return new Status.Ebay();
                case "AtomStore REST":
                    return new Status.AtomStoreREST();
                // As in Zamowienia and Login, "Bitrix24" builds a Bitrix class here instead of
                // NotImplemented.
                case "Bitrix24":
                    return new Status.Bitrix();
                case "BOL":
                    return new Status.BOL();
                case "Leroy Merlin":
                    return new Status.LeroyMerlin();
                case "IdoSell (API)":
                    return new Status.IdoSell();
                case "Hebe":
                    return new Status.Hebe();
                case "BRW":
                    return new Status.BRW();
                case "Castorama":
                    return new Status.Castorama();
                case "EMPIK":
                    return new Status.Empik();
                case "Ceneo":
                    return new Status.Ceneo();
                case "Erli":
                    return new Status.Erli();
                case "ShopWare 6.5":
                    return new Status.ShopWare6();
                case "Gosbi":
                    return new Status.Gosbi();
                case "Shopify":
                    return new Status.Shopify();
                case "Selly API":
                    return new Status.SellyAPI();
                case "Sellasist":
                    return new Status.Sellasist();
                case "RRUP":
                    return new Status.RRUP();
                case "SellRocket":
                    return new Status.SellRocket();
                case "Linnworks":
                    return new Status.Linnworks();
                case "Apilo":
                case "ERPBOX":
                    return new Status.ERPBOX();
                case "BaseLinker":
                case "BaseLinker (Magazyn)":
                    return new Status.BaseLinker2();
                case "Extreme Commerce":
                    return new Status.extreme_commerce();
                case "GOshop 2.0":
                    return new Status.GOshop2();
                case "ASPShop":
                    return new Status.ASPShop();
                case "DALVOBEX":
                    return new Status.DALVOBEX();
                case "Sote WebAPI":
                    return new Status.Sote();
                case "IAI-Shop":
                    return new Status.IAIShop();
                case "RedCart.pl":
                    return new Status.Redcart();
                case "Magento-API-V2":
                    return new Status.Magento2();
                case "GOshop":
                    return new Status.GOShop();
                case "Sklepicom":
                case "Shoper5":
                case "Click Shop":
                case "Shoper REST":
                case "Shoper5 - Hosting":
                    return new Status.ShoperREST();
                case "WooCommerce":
                    return new Status.WooCommerce();
                case "ATOMSTORE":
                    return new Status.AtomStore();
                case "Sky-Shop.pl":
                    return new Status.SkyShop();
                case "OroCommerce":
                    return new Status.OroCommerce();
                case "CSCart 4.6.x":
                    return new Status.CSCart();
                case "PrestaShop-API":
                    return new Status.PrestaAPI();
                case "Sylius":
                    return new Status.Sylius();
                case "Mindgroup":
                    return new Status.MindGroup();
                case "shopware":
                    return new Status.ShopWareREST();
                case "elralin.online":
                    return new Status.ELRALINOnline();
                case "Mentat e-commerce":
                    return new Status.Mentat();
            }
            // Any unlisted name gets the generic Status handler.
            return new ixraLio.Eksport.Interface.Status.Webserwis();
        }
        #endregion
        #region Wybór aplikacji generującej plik wymiany
        /// <summary>
        /// Chooses the reader for the exchange file produced by the named application; the three
        /// names below have their own, every other name this program's (w2s).
        /// </summary>
        public static GetDane.IGetDane PobierzDane(string aplikacja)
        {
            // Here only "s2s" and "Action2osCommerce" change the outcome. "Wapro2sklep" builds the
            // same w2s reader that the fallback below returns for every other string.
            switch (aplikacja)
            {
                // Exact match only: "S2S" or "s2s " with a trailing space is not this case and
                // gets the w2s reader instead.
                case "s2s":
                    return new GetDane.s2s();
                case "Wapro2sklep":
                    return new GetDane.w2s();
                case "Action2osCommerce":
                    return new GetDane.elralin();
            }

            // Any other name, and null, gets this program's own reader, as the screens mean it.
            return new GetDane.w2s();
        }

        /// <summary>
        /// String == in C# compares content ordinally, so "Peltero" or "peltero.pl/" fails both
        /// tests. A null name also compares unequal without throwing, so it gets NotImplemented.
        /// </summary>
        public static Spedytorzy.ISpedytorzy WybierzSpedytorzy(string webserwis)
        {
            // Only the two exact names "peltero" and "peltero.pl" get the working carrier
            // handler; every other service, including all the platforms listed in the other
            // selectors, gets the NotImplemented variant.
            if (webserwis == "peltero" || webserwis == "peltero.pl") return new Spedytorzy.Webserwis();
            else return new Spedytorzy.NotImplemented();
        }
        #endregion
    }
}
