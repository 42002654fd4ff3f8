namespace bralaVik.Rejestry
{
    /// <summary>
    /// Web service types as the settings store them (Webserwis.typWebserwisu).
    /// </summary>
    public static class wTypWebserwisu
    {
        public const string shopGold = "shopGold";
    }
}
