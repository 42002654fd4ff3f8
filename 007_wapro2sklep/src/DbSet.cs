namespace wapro2sklep
{
    /// <summary>
    /// Names of the program's databases as Form1.GetConnStr(database, timeout) takes them.
    /// </summary>
    public static class DbSet
    {
        public const string emow2s = "emow2s";
    }
}
