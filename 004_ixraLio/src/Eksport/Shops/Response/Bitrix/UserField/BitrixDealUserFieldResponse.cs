/*
 * Models for a list of custom deal field definitions. Each definition carries metadata flags, a
 * settings block and, for list-type fields, enumeration items. This namespace's own BitrixTime,
 * with nullable doubles, is the one used by both list responses declared here.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Bitrix.UserField
{
    public class BitrixDealUserFieldListResponse
    {
        /// <summary>
        /// Result stays null when the key is absent, so callers must check it before enumerating.
        /// </summary>
        [JsonProperty("result")]
        public List<BitrixDealUserField> Result { get; set; }

        /// <summary>
        /// Total is nullable, so a missing count reads as null and can be told apart from 0.
        /// </summary>
        [JsonProperty("total")]
        public int? Total { get; set; }

        [JsonProperty("time")]
        public BitrixTime Time { get; set; }
    }

    public class BitrixDealUserField
    {
        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("ENTITY_ID")]
        public string ENTITY_ID { get; set; }

        [JsonProperty("FIELD_NAME")]
        public string FIELD_NAME { get; set; }

        [JsonProperty("USER_TYPE_ID")]
        public string USER_TYPE_ID { get; set; }

        [JsonProperty("XML_ID")]
        public string XML_ID { get; set; }

        /// <summary>
        /// SORT and the flag fields below stay strings, not int or bool, so comparisons are
        /// textual.
        /// </summary>
        [JsonProperty("SORT")]
        public string SORT { get; set; }

        [JsonProperty("MULTIPLE")]
        public string MULTIPLE { get; set; }

        [JsonProperty("MANDATORY")]
        public string MANDATORY { get; set; }

        [JsonProperty("SHOW_FILTER")]
        public string SHOW_FILTER { get; set; }

        [JsonProperty("SHOW_IN_LIST")]
        public string SHOW_IN_LIST { get; set; }

        [JsonProperty("EDIT_IN_LIST")]
        public string EDIT_IN_LIST { get; set; }

        [JsonProperty("IS_SEARCHABLE")]
        public string IS_SEARCHABLE { get; set; }

        [JsonProperty("SETTINGS")]
        public BitrixDealUserFieldSettings SETTINGS { get; set; }

        /// <summary>
        /// LIST holds the enumeration items; it stays null for fields whose JSON has no LIST key.
        /// </summary>
        [JsonProperty("LIST")]
        public List<BitrixDealUserFieldEnum> LIST { get; set; }
    }

    public class BitrixDealUserFieldSettings
    {
        [JsonProperty("DISPLAY")]
        public string DISPLAY { get; set; }

        /// <summary>
        /// LIST_HEIGHT and IBLOCK_ID are nullable ints. A JSON null or an empty string reads as
        /// null, while non-numeric text makes deserialization throw.
        /// </summary>
        [JsonProperty("LIST_HEIGHT")]
        public int? LIST_HEIGHT { get; set; }

        [JsonProperty("CAPTION_NO_VALUE")]
        public string CAPTION_NO_VALUE { get; set; }

        [JsonProperty("SHOW_NO_VALUE")]
        public string SHOW_NO_VALUE { get; set; }

        [JsonProperty("IBLOCK_ID")]
        public int? IBLOCK_ID { get; set; }

        [JsonProperty("DEFAULT_VALUE")]
        public string DEFAULT_VALUE { get; set; }

        [JsonProperty("ACTIVE_FILTER")]
        public string ACTIVE_FILTER { get; set; }
    }

    public class BitrixDealUserFieldEnum
    {
        /// <summary>
        /// Each enumeration item's ID, VALUE, DEF, SORT and XML_ID stay as strings, exactly as
        /// sent.
        /// </summary>
        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("VALUE")]
        public string VALUE { get; set; }

        [JsonProperty("DEF")]
        public string DEF { get; set; }

        [JsonProperty("SORT")]
        public string SORT { get; set; }

        [JsonProperty("XML_ID")]
        public string XML_ID { get; set; }
    }

    /// <summary>
    /// Timing values are nullable doubles so that missing numbers stay null; the two dates remain
    /// raw strings.
    /// </summary>
    public class BitrixTime
    {
        [JsonProperty("start")]
        public double? Start { get; set; }

        [JsonProperty("finish")]
        public double? Finish { get; set; }

        [JsonProperty("duration")]
        public double? Duration { get; set; }

        [JsonProperty("processing")]
        public double? Processing { get; set; }

        [JsonProperty("date_start")]
        public string DateStart { get; set; }

        [JsonProperty("date_finish")]
        public string DateFinish { get; set; }
    }
}
