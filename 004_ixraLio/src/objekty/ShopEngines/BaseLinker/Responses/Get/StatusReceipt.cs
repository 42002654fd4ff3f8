namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of setOrderReceipt and setOrderProductFields; its status is read as the text the API sends (SUCCESS or ERROR).
    /// </summary>
    public class StatusReceipt : BaseLinkerResponseBaseClass
    {
        public new string status { get; set; }
    }
}
