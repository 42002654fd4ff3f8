namespace calbetro.Connection.Connection.Configuration
{
    /// <summary>
    /// What the program that opens a connection says about itself: its name (the connection's
    /// application name), the shop settings id and the names under which it keeps its databases.
    /// </summary>
    public class ApplicationParameters
    {
        public string AppName { get; set; }
        public string DB { get; set; }
        public string dbMultiple { get; set; }
        public int IdUstawienia { get; set; }
        public string BazaEmo { get; set; }
        public string DBName { get; set; }
    }
}
