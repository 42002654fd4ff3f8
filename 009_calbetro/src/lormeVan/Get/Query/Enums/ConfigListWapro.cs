namespace lormeVan.Get.Query.Enums
{
    /// <summary>
    /// The WAPRO MAG configuration values that ConfigurationManager.GetWartosc reads by number
    /// (3 is WAPRO MAG's program id, as Fabryka.GetProgram gives it).
    /// </summary>
    public enum ConfigListWapro
    {
        /// <summary>The query of the product parameters (columns A, B, C … of the grouping screen).</summary>
        SQLcolumnsABCdefPars = 3
    }
}
