using Newtonsoft.Json;

//https://doc.idosell.com/api/calls/doc/include/welcome/products.api.editing.products.html
namespace ixraLio.Eksport.Interface.Produkt.Request.IdoSell
{
    /// <summary>
    /// Wrapper whose only member becomes the "params" key that IdoSell expects at the top of the
    /// body.
    /// </summary>
    public class Products
    {
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Params Params { get; set; }
    }

    /// <summary>
    /// A null product array leaves "products" out entirely, not as an empty list.
    /// </summary>
    public class Params
    {
        [JsonProperty("products", NullValueHandling = NullValueHandling.Ignore)]
        public Product[] Products { get; set; }

        [JsonProperty("settings", NullValueHandling = NullValueHandling.Ignore)]
        public Settings Settings { get; set; }

        /// <summary>
        /// Typed as object, so whatever is assigned here is serialized by its runtime type.
        /// </summary>
        [JsonProperty("returnElements", NullValueHandling = NullValueHandling.Ignore)]
        public object ReturnElements { get; set; }
    }

    /// <summary>
    /// Per the notes on the member below, the add modes allow up to 100 products per call and the
    /// edit modes up to 750. Batches need sizing to match the chosen mode.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// “add_only_new” – dodaje tylko nowe produkty, istniejące wpisy są pomijane, dozwolona wielkość parametru products = 100
        /// “add_or_edit” – dodaje nowe produkty i poprawia istniejące, dozwolona wielkość parametru products = 100
        /// “edit_only_existing” – zmiana tylko na produktach, które istnieją (nie dodaje ich), dozwolona wielkość parametru products = 750.
        /// “edit_only_existing_show_error_if_not_exists” – zmiana tylko na produktach, które istnieją (nie dodaje ich), zwraca informacje na temat produktów, których nie udało się edytować. Dozwolona wielkość parametru products = 750.
        /// </summary>
        [JsonProperty("settingModificationType", NullValueHandling = NullValueHandling.Ignore)]
        public string SettingModificationType { get; set; }

        /// <summary>
        /// “add_shops_mask_if_added_new” – parametr, który mówi o zachowaniu się metody, jeśli w produkcie nie ustawimy maski sklepów do których ma go dodać, lub wpisane przez nas są nieprawidłowe. Umożliwiają dodanie produktu domyślnie do wszystkich sklepów: “none” domyślnie - metoda w takim przypadku nie doda produktu do sklepu, “mask_0” – metoda doda produkt z maską 0, “mask_32” – metoda doda produkt do sklepu z maską 32, “mask_64” – metoda doda produkt do sklepu z maską 64, “mask_128” – metoda doda produkt do sklepu z maską 128, “mask_256” – metoda doda produkt do sklepu z maską 256, “mask_512” – metoda doda produkt do sklepu z maską 512, “mask_1024” – metoda doda produkt do sklepu z maską 1024, “mask_2048” – metoda doda produkt do sklepu z maską 2048, “mask_4096” – metoda doda produkt do sklepu z maską 4096, “mask_8192” – metoda doda produkt do sklepu z maską 8192, “mask_16384” – metoda doda produkt do sklepu z maską 16384, 
        /// </summary>
        [JsonProperty("settingsAddingDefaultShopMaskAllowed", NullValueHandling = NullValueHandling.Ignore)]
        public string SettingsAddingDefaultShopMaskAllowed { get; set; }

        /// <summary>
        /// parametr pozwala na edycję maski w konkretnym sklepie.
        /// </summary>
        [JsonProperty("settingsAddingManuallySelectedShopMaskAllowed", NullValueHandling = NullValueHandling.Ignore)]
        public int? SettingsAddingManuallySelectedShopMaskAllowed { get; set; }

        /// <summary>
        /// (wartość domyślna: “standard”) “if_mask_not_empty” - parametr określa sposób edycji list dostawców dla kont do których przesyłamy listę dostawców jako pustą.
        /// </summary>
        [JsonProperty("settingActualizeDelivererMode", NullValueHandling = NullValueHandling.Ignore)]
        public string SettingActualizeDelivererMode { get; set; }
    }

    /// <summary>
    /// Price, VAT and visibility fields for the IdoSell product call. Members left null are not
    /// sent.
    /// </summary>
    public class Product
    {
        [JsonProperty("productRetailPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductRetailPrice { get; set; }

        [JsonProperty("productRetailPriceNet", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductRetailPriceNet { get; set; }

        [JsonProperty("productWholesalePrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductWholesalePrice { get; set; }

        [JsonProperty("productWholesalePriceNet", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductWholesalePriceNet { get; set; }

        [JsonProperty("productMinimalPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductMinimalPrice { get; set; }

        [JsonProperty("productMinimalPriceNet", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductMinimalPriceNet { get; set; }

        [JsonProperty("productStrikethroughRetailPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductStrikethroughRetailPrice { get; set; }

        [JsonProperty("productStrikethroughRetailPriceNet", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductStrikethroughRetailPriceNet { get; set; }

        [JsonProperty("productStrikethroughWholesalePrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductStrikethroughWholesalePrice { get; set; }

        [JsonProperty("productStrikethroughWholesalePriceNet", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? ProductStrikethroughWholesalePriceNet { get; set; }

        /// <summary>
        /// Integer only here, while the full update sends VAT as a decimal, so a fractional rate
        /// cannot travel through this class.
        /// </summary>
        [JsonProperty("productVat", NullValueHandling = NullValueHandling.Ignore)]
        public int? ProductVat { get; set; }

        /// <summary>
        /// Sent as a string, not a bool, so the exact token the API accepts must be supplied.
        /// </summary>
        [JsonProperty("productVatFree", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductVatFree { get; set; }

        [JsonProperty("productWeight", NullValueHandling = NullValueHandling.Ignore)]
        public int? ProductWeight { get; set; }

        /// <summary>
        /// Sent as a string, not a bool, so the exact token the API accepts must be supplied.
        /// </summary>
        [JsonProperty("productInVisible", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductInVisible { get; set; }

        /// <summary>
        /// An int mask. The mask_* setting names hint at powers of two such as 32 or 64, one per
        /// shop.
        /// </summary>
        [JsonProperty("shopsMask", NullValueHandling = NullValueHandling.Ignore)]
        public int? ShopsMask { get; set; }

        [JsonProperty("availableProfile", NullValueHandling = NullValueHandling.Ignore)]
        public int? AvailableProfile { get; set; }

        [JsonProperty("sizeChartId", NullValueHandling = NullValueHandling.Ignore)]
        public int? SizeChartId { get; set; }

        [JsonProperty("sizeChartName", NullValueHandling = NullValueHandling.Ignore)]
        public string SizeChartName { get; set; }

        [JsonProperty("currencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string CurrencyId { get; set; }

        [JsonProperty("productType", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductType { get; set; }

        [JsonProperty("producerCodesStandard", NullValueHandling = NullValueHandling.Ignore)]
        public string ProducerCodesStandard { get; set; }

        [JsonProperty("productDimensions", NullValueHandling = NullValueHandling.Ignore)]
        public ProductDimensions ProductDimensions { get; set; }

        [JsonProperty("responsibleProducerCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ResponsibleProducerCode { get; set; }
    }

    /// <summary>
    /// Integer dimensions, unlike the decimal ones in the full update.
    /// </summary>
    public class ProductDimensions
    {
        /// <summary>
        /// szerokość produktu
        /// </summary>
        [JsonProperty("productWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int? ProductWidth { get; set; }

        /// <summary>
        /// wysokość produktu
        /// </summary>
        [JsonProperty("productHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int? ProductHeight { get; set; }

        /// <summary>
        /// długość produktu
        /// </summary>
        [JsonProperty("productLength", NullValueHandling = NullValueHandling.Ignore)]
        public int? ProductLength { get; set; }
    }
}
