namespace bralaVik.Consts
{
    /// <summary>
    /// Names of the program's configuration values (ConfigurationManager.GetWartosc).
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// The template of the document preview address.
        /// </summary>
        public const string kPodgladDok = "PodgladDok";

        /// <summary>
        /// The template of the documents query.
        /// </summary>
        public const string kZapytanieTemplate = "ZapytanieTemplate";
    }
}
