using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Interface.Produkt.Request.Sellasist
{
    /// <summary>
    /// One row of a bulk price and stock update. The product id is null-ignored like the rest, so a
    /// row without it is still sent.
    /// </summary>
    public class ProductsBulk
    {
        /// <summary>
        /// id produktu w sellasist
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }

        /// <summary>
        /// cena brutto
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        /// <summary>
        /// cena promocyjna brutto
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_promo { get; set; }

        /// <summary>
        /// promocja 0-nie, 1-tak
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? promotion { get; set; }

        /// <summary>
        /// ilość
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }

        /// <summary>
        /// id wariantu produktu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? variant_id { get; set; }

        /// <summary>
        /// data zakończenia promocji
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? promotion_end { get; set; }

        /// <summary>
        /// obciążenie produktu kosztem wysyłki w tym wariancie
        /// 2 - brak obciążenia
        /// 3 - produkty z danej kategorii są bezpłatne
        /// 5 - produkty od tego producenta są wysyłane bezpłatnie (darmowa wysyłka)
        /// 6 - wysyłka tego produktu jest pobrana bezpośrednio od klienta
        /// 7 - przydzielone u innego operatora
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? availability_id { get; set; }
    }
}
