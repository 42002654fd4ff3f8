namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of createPackageManual; its status is read as the text the API sends (SUCCESS or ERROR).
    /// </summary>
    public class PackageStatus : BaseLinkerResponseBaseClass
    {
        public new string status { get; set; }
    }
}
