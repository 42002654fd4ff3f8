namespace lormeVan.Set
{
    /// <summary>
    /// Codes the documents code compares with.
    /// </summary>
    public static class Enum
    {
        public static class Country
        {
            /// <summary>
            /// Poland's country code, in the lower case the callers compare in.
            /// </summary>
            public const string code_PL = "pl";
        }
    }

    /// <summary>
    /// The ERPs a document source can be, by the ids Fabryka hands connections out by.
    /// </summary>
    public static class Source
    {
        public const int Subiekt = 1;
    }
}
