/*
 * One category record: identifiers and tree placement (parentId, afterCategoryId, path, level,
 * breadcrumb), display flags, link settings, SEO text and a Translated copy of the
 * language-dependent fields. Related entities such as parent, children, media and products are
 * typed as object. They therefore carry no schema and need casting before use. Timestamps are
 * nullable, while counters and flags are value types that read as 0 or false when unassigned.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Category
{
    public class Datum
    {
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public Translated translated { get; set; }
        /// <summary>
        /// Nullable, so an absent time stays null instead of becoming DateTime.MinValue.
        /// </summary>
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string afterCategoryId { get; set; }
        public string parentId { get; set; }
        public int autoIncrement { get; set; }
        public string mediaId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// breadcrumb also exists on Translated. The two arrays are held separately and nothing
        /// here keeps them in step.
        /// </summary>
        public string[] breadcrumb { get; set; }
        public string path { get; set; }
        public int level { get; set; }
        public bool active { get; set; }
        /// <summary>
        /// childCount and visibleChildCount are independent ints, and nothing here keeps
        /// visibleChildCount at or below childCount.
        /// </summary>
        public int childCount { get; set; }
        public int visibleChildCount { get; set; }
        public bool displayNestedProducts { get; set; }
        public object parent { get; set; }
        public object children { get; set; }
        public object translations { get; set; }
        public object media { get; set; }
        public object products { get; set; }
        public object nestedProducts { get; set; }
        public object tags { get; set; }
        public string cmsPageId { get; set; }
        public bool cmsPageIdSwitched { get; set; }
        public object cmsPage { get; set; }
        /// <summary>
        /// productStreamId is object while the other ids are strings, so it must be cast or
        /// converted before comparing it with them.
        /// </summary>
        public object productStreamId { get; set; }
        public object productStream { get; set; }
        public object slotConfig { get; set; }
        public object navigationSalesChannels { get; set; }
        public object footerSalesChannels { get; set; }
        public object serviceSalesChannels { get; set; }
        public string linkType { get; set; }
        public object linkNewTab { get; set; }
        public string internalLink { get; set; }
        public string externalLink { get; set; }
        public bool visible { get; set; }
        public string type { get; set; }
        public string productAssignmentType { get; set; }
        public string description { get; set; }
        public string metaTitle { get; set; }
        public string metaDescription { get; set; }
        public string keywords { get; set; }
        public object mainCategories { get; set; }
        public object seoUrls { get; set; }
        public object customEntityTypeId { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }
}
