namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getSeries" call: the numbering series of the account's documents.
    /// </summary>
    public class getSeries : BaseLinkerRequestBaseClass<Responses.Get.GetSeries>
    {
        public getSeries() : base("getSeries")
        {
        }
    }
}
