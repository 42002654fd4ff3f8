/*
 * One order line as held in the deal's custom lines field, with a nested Paramtech block and a
 * Time block for timing data. IsValid sets the rule that Result.HasValidLines applies to each
 * line.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Shops.Response.Bitrix.OrderId
{
    public class OrderItem
    {
        public string bitrixId { get; set; }
        public string name { get; set; }
        public string productModel { get; set; }

        /// <summary>
        /// Non-nullable decimals read as 0 when missing. priceSell and quantity are nullable, so
        /// their absence can be detected.
        /// </summary>
        public decimal priceBuy { get; set; }
        public decimal priceCatalog { get; set; }
        public decimal discount { get; set; }
        public Nullable<decimal> priceSell { get; set; }
        public Nullable<int> quantity { get; set; }

        public decimal profit { get; set; }
        public decimal vatRate { get; set; }
        public decimal vat { get; set; }
        public decimal priceNetto { get; set; }
        public decimal priceBrutto { get; set; }
        public decimal margin { get; set; }

        /// <summary>
        /// The empty default holds only when the key is absent; an explicit JSON null overwrites it
        /// with null.
        /// </summary>
        public string myDescription { get; set; } = string.Empty;
        public string shopPlLink { get; set; }
        public Paramtech paramTech { get; set; }
        public string availability { get; set; }
        public string subiektSymbol { get; set; }

        /// <summary>
        /// Only presence is checked, not value. For example, name "X" with priceSell 10 and no
        /// quantity is valid, while quantity 0 or -1 is not. A priceSell of 0 still passes.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrWhiteSpace(name))
                return false;

            if (!priceSell.HasValue)
                return false;

            if (quantity.HasValue && quantity.Value <= 0)
                return false;

            return true;
        }
    }
    public class Paramtech
    {
        public string TEXT { get; set; }
        public string TYPE { get; set; }
    }

    public class Time
    {
        public float start { get; set; }
        public float finish { get; set; }
        public float duration { get; set; }
        public float processing { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? date_start { get; set; }
        [JsonConverter(typeof(Bitrix.Order.List.EmptyStringToNullableDateTimeConverter))]
        public DateTime? date_finish { get; set; }
    }
}
