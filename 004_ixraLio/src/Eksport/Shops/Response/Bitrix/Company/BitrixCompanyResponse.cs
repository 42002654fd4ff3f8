/*
 * Newtonsoft.Json models for company data read as JSON: one company record, a list of requisite
 * IDs and a list of addresses. JsonProperty attributes bind the upper-case JSON keys to C#
 * property names, and a key that is absent leaves its property null. Time resolves to the
 * BitrixTime declared in this same namespace, the one with long start and finish values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Bitrix.Company
{
    public class BitrixCompanyResponse
    {
        [JsonProperty("result")]
        public BitrixCompany Result { get; set; }

        [JsonProperty("time")]
        public BitrixTime Time { get; set; }
    }

    public class BitrixCompany
    {
        [JsonProperty("ID")]
        public string Id { get; set; }

        [JsonProperty("TITLE")]
        public string Title { get; set; }

        [JsonProperty("COMPANY_TYPE")]
        public string CompanyType { get; set; }

        [JsonProperty("INDUSTRY")]
        public string Industry { get; set; }

        [JsonProperty("ADDRESS")]
        public string Address { get; set; }

        /// <summary>
        /// Each phone entry carries its own ID, value type and value, so one company can hold
        /// several numbers; Email follows the same shape.
        /// </summary>
        [JsonProperty("PHONE")]
        public List<BitrixMultiField> Phone { get; set; }

        [JsonProperty("EMAIL")]
        public List<BitrixMultiField> Email { get; set; }

        [JsonProperty("UF_CLEAN_NIP")]
        public string CleanNip { get; set; }
    }

    public class BitrixMultiField
    {
        [JsonProperty("ID")]
        public string Id { get; set; }

        [JsonProperty("VALUE_TYPE")]
        public string ValueType { get; set; }

        [JsonProperty("VALUE")]
        public string Value { get; set; }
    }

    public class BitrixRequisiteListResponse
    {
        /// <summary>
        /// Only the ID of each requisite is read; any other keys in the entries are dropped,
        /// because Newtonsoft ignores members it cannot map by default.
        /// </summary>
        [JsonProperty("result")]
        public List<BitrixRequisite> Result { get; set; }
    }

    public class BitrixRequisite
    {
        [JsonProperty("ID")]
        public string Id { get; set; }
    }

    public class BitrixAddressListResponse
    {
        [JsonProperty("result")]
        public List<BitrixAddress> Result { get; set; }
    }

    public class BitrixAddress
    {
        /// <summary>
        /// Only these four address keys are mapped; a missing one stays null rather than empty.
        /// </summary>
        [JsonProperty("ADDRESS_1")]
        public string Address1 { get; set; }

        [JsonProperty("ADDRESS_2")]
        public string Address2 { get; set; }

        [JsonProperty("CITY")]
        public string City { get; set; }

        [JsonProperty("POSTAL_CODE")]
        public string PostalCode { get; set; }
    }
}
