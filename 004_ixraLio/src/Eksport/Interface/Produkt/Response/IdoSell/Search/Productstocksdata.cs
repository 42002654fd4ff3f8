/*
 * Models a product's stock data as a tree rooted at Productstocksdata: per-stock quantities,
 * auction and unfinished-order quantities, per-size dispositions, deliveries, goods-received notes
 * and storage locations. Each branch is an array keyed by stockId or sizeId, so finding one size's
 * quantity in one stock means scanning the outer array for the stockId, then its productSizesData
 * for the sizeId. Quantities are strings, so totals need each entry parsed first: "3" and "5" make
 * 8 only after conversion, since concatenation gives "35". No type has behavior, and unassigned
 * arrays stay null.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    public class Productstocksdata
    {
        public Productstocksquantity[] productStocksQuantities { get; set; }
        public Productauctionsquantity[] productAuctionsQuantities { get; set; }
        public Productordersunfinishedquantity[] productOrdersUnfinishedQuantities { get; set; }
        /// <summary>
        /// This is a single object, not an array, holding two per-size arrays: one for auctions and
        /// one for sales.
        /// </summary>
        public Productsizesdispositions productSizesDispositions { get; set; }
        public Productsizesdelivery[] productSizesDeliveries { get; set; }
        public Productsizesgoodsreceivednote[] productSizesGoodsReceivedNotes { get; set; }
        public Productsizesstockslocation[] productSizesStocksLocations { get; set; }
    }

    public class Productsizesdispositions
    {
        public Productsizesdispositionsinauction[] productSizesDispositionsInAuctions { get; set; }
        public Productsizesdispositionsinsale[] productSizesDispositionsInSales { get; set; }
    }

    public class Productsizesdispositionsinauction
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productSizeQuantity { get; set; }
    }

    /// <summary>
    /// Splits a size's quantity into outside, own and all-stock figures, then holds eleven
    /// disposition fields, seven suffixed 1d to 7d and four suffixed 1w to 4w, all as strings.
    /// </summary>
    public class Productsizesdispositionsinsale
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productSizeQuantityOutsideStock { get; set; }
        public string productSizeQuantityOwnStock { get; set; }
        public string productSizeQuantityAllStocks { get; set; }
        public string productSizeDisposition1d { get; set; }
        public string productSizeDisposition2d { get; set; }
        public string productSizeDisposition3d { get; set; }
        public string productSizeDisposition4d { get; set; }
        public string productSizeDisposition5d { get; set; }
        public string productSizeDisposition6d { get; set; }
        public string productSizeDisposition7d { get; set; }
        public string productSizeDisposition1w { get; set; }
        public string productSizeDisposition2w { get; set; }
        public string productSizeDisposition3w { get; set; }
        public string productSizeDisposition4w { get; set; }
    }

    /// <summary>
    /// Productstocksquantity, Productauctionsquantity and Productordersunfinishedquantity share one
    /// shape, but each uses its own numbered size and reservation types, so code covering all three
    /// must handle each type separately or copy fields across.
    /// </summary>
    public class Productstocksquantity
    {
        public string stockId { get; set; }
        public Productsizesdata[] productSizesData { get; set; }
    }

    /// <summary>
    /// A per-size quantity with a reservations breakdown; productSizeQuantity and each reservation
    /// field are parsed independently.
    /// </summary>
    public class Productsizesdata
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productSizeQuantity { get; set; }
        public Productsizereservations productSizeReservations { get; set; }
    }

    /// <summary>
    /// Six reservation counts as strings; no total is stored, so a reserved sum comes from parsing
    /// and adding each field.
    /// </summary>
    public class Productsizereservations
    {
        public string productSizeReservationAdhoc { get; set; }
        public string productSizeReservationAuction { get; set; }
        public string productSizeReservationClient { get; set; }
        public string productSizeReservationOrder { get; set; }
        public string productSizeReservationRetail { get; set; }
        public string productSizeReservationWholesale { get; set; }
    }

    public class Productauctionsquantity
    {
        public string stockId { get; set; }
        public Productsizesdata1[] productSizesData { get; set; }
    }

    /// <summary>
    /// Same fields as Productsizesdata, but its reservations are typed as Productsizereservations1.
    /// </summary>
    public class Productsizesdata1
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productSizeQuantity { get; set; }
        public Productsizereservations1 productSizeReservations { get; set; }
    }

    public class Productsizereservations1
    {
        public string productSizeReservationAdhoc { get; set; }
        public string productSizeReservationAuction { get; set; }
        public string productSizeReservationClient { get; set; }
        public string productSizeReservationOrder { get; set; }
        public string productSizeReservationRetail { get; set; }
        public string productSizeReservationWholesale { get; set; }
    }

    public class Productordersunfinishedquantity
    {
        public string stockId { get; set; }
        public Productsizesdata2[] productSizesData { get; set; }
    }

    /// <summary>
    /// Same fields as Productsizesdata, with reservations typed as Productsizereservations2.
    /// </summary>
    public class Productsizesdata2
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productSizeQuantity { get; set; }
        public Productsizereservations2 productSizeReservations { get; set; }
    }

    public class Productsizereservations2
    {
        public string productSizeReservationAdhoc { get; set; }
        public string productSizeReservationAuction { get; set; }
        public string productSizeReservationClient { get; set; }
        public string productSizeReservationOrder { get; set; }
        public string productSizeReservationRetail { get; set; }
        public string productSizeReservationWholesale { get; set; }
    }

    /// <summary>
    /// Holds a per-size delivery quantity, with the same three fields as
    /// Productsizesgoodsreceivednote.
    /// </summary>
    public class Productsizesdelivery
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeQuantity { get; set; }
    }

    public class Productsizesgoodsreceivednote
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeQuantity { get; set; }
    }

    /// <summary>
    /// Groups size locations under one stockId.
    /// </summary>
    public class Productsizesstockslocation
    {
        public string stockId { get; set; }
        public Productsizeslocation[] productSizesLocation { get; set; }
    }

    /// <summary>
    /// Gives a size's location by id, text id and code, with any further locations in
    /// stockAdditionalLocations.
    /// </summary>
    public class Productsizeslocation
    {
        public string sizeId { get; set; }
        public string stockLocationId { get; set; }
        public string stockLocationTextId { get; set; }
        public string stockLocationCode { get; set; }
        public Stockadditionallocation[] stockAdditionalLocations { get; set; }
    }

    public class Stockadditionallocation
    {
        public string stockAdditionalLocationId { get; set; }
        public string stockAdditionalLocationTextId { get; set; }
        public string stockAdditionalLocationCode { get; set; }
    }
}
