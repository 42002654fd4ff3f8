namespace bralaVik.Helpers.Tools
{
    /// <summary>
    /// Texts the shop connectors share: log messages and the names of the parameters XML
    /// (&lt;cecha symbol="..." parametr="..." wartosc="..."/&gt;, as the GOShop connector reads it).
    /// </summary>
    public static class Constants
    {
        public static class EventLog
        {
            public const string INTERFACE_NOT_IMPLEMENTED = "Not implemented";
            public const string NO_RECORD_FOUND = "Nie znaleziono rekordu.";
        }

        public static class Error
        {
            public const string API_DOCUMENT_NOT_SENT = "Nie wysłano dokumentu do API. Opis: ";
        }

        public static class Element
        {
            public const string PRODUCT = "cecha";
            public const string FEATURE_NAME = "parametr";
            public const string VALUE = "wartosc";
        }

        public static class Attribute
        {
            public const string ID = "symbol";
        }
    }
}
