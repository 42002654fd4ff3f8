namespace calbetro.SharedCode
{
    /// <summary>
    /// The verbs and body types of the ERP web service's calls (WebClient.DoRequest).
    /// </summary>
    public static class RESTHttpClient
    {
        public enum TypeREST
        {
            POST
        }

        public enum ContentType
        {
            ApplicationJson
        }
    }
}
