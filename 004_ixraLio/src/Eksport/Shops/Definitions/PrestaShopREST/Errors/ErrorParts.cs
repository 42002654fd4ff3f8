namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Errors
{
    /// <summary>
    /// One error of a webservice reply.
    /// </summary>
    public class prestashopError
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
