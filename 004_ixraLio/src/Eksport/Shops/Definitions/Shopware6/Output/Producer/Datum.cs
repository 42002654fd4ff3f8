/*
 * Producer record. Datum holds names, description, a media id, an untyped link and untyped
 * relations, plus Extensions with Foreignkeys. Translated holds name, description and a
 * customFields value.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Producer
{
    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        /// <summary>
        /// Unlike updatedAt, createdAt is not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string mediaId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// link is object rather than string, so using it as text needs a cast.
        /// </summary>
        public object link { get; set; }
        public string description { get; set; }
        public object media { get; set; }
        public object translations { get; set; }
        public object products { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }
    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
    }

    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    public class Translated
    {
        public string name { get; set; }
        public string description { get; set; }
        public Customfields customFields { get; set; }
    }
}
