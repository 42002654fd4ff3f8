/*
 * Models a list of elements, each with an ID, name, block and section IDs, detail text and two
 * loosely typed properties. Time resolves to the BitrixTime declared in this same namespace.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Bitrix.UserField
{
    public class BitrixListElementResponse
    {
        [JsonProperty("result")]
        public List<BitrixListElement> Result { get; set; }

        [JsonProperty("time")]
        public BitrixTime Time { get; set; }
    }

    public class BitrixListElement
    {
        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("NAME")]
        public string NAME { get; set; }

        [JsonProperty("IBLOCK_ID")]
        public string IBLOCK_ID { get; set; }

        [JsonProperty("IBLOCK_SECTION_ID")]
        public string IBLOCK_SECTION_ID { get; set; }

        [JsonProperty("DETAIL_TEXT")]
        public string DETAIL_TEXT { get; set; }

        /// <summary>
        /// PROPERTY_1 and PROPERTY_2 are typed object, so each arrives as a primitive or a JSON
        /// token depending on its shape and needs casting before use.
        /// </summary>
        [JsonProperty("PROPERTY_1")]
        public object PROPERTY_1 { get; set; }

        [JsonProperty("PROPERTY_2")]
        public object PROPERTY_2 { get; set; }
    }
}
