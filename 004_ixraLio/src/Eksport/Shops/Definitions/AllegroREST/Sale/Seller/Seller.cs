/*
 * Data classes for parts of a seller's sale record: sale info with current price and bidder count,
 * stock available and sold, watcher and visit stats, a publication status with its times, and
 * after-sales references held by id only.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Seller
{
    [System.Reflection.Obfuscation]
    public class Saleinfo
    {
        public Currentprice currentPrice { get; set; }
        public int biddersCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Currentprice
    {
        /// <summary>
        /// The price amount is kept as a string, not a number, so any arithmetic needs a parse
        /// first.
        /// </summary>
        public string amount { get; set; }
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Stock
    {
        public int available { get; set; }
        public int sold { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Stats
    {
        public int watchersCount { get; set; }
        public int visitsCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Publication
    {
        public string status { get; set; }
        /// <summary>
        /// All four times are nullable, so a time that is absent stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? startingAt { get; set; }
        public DateTime? startedAt { get; set; }
        public DateTime? endingAt { get; set; }
        public DateTime? endedAt { get; set; }
    }

    /// <summary>
    /// Each of the three services is only an id wrapper, so names or details must be looked up
    /// elsewhere by that id.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Aftersalesservices
    {
        public Impliedwarranty impliedWarranty { get; set; }
        public Returnpolicy returnPolicy { get; set; }
        public Warranty warranty { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Impliedwarranty
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Returnpolicy
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Warranty
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Additionalservices and External each hold just an id.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Additionalservices
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class External
    {
        public string id { get; set; }
    }
}
