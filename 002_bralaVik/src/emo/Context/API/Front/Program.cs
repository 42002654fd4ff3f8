namespace emo.Context.API.Front
{
    public static class Program
    {
        /// <summary>
        /// The name under which the shop jobs of this program read their settings (the
        /// "Wapro2sklep" case of ixraLio.Eksport.Interface.Fabryka.PobierzDane).
        /// </summary>
        public const string SklepContext = "Wapro2sklep";
    }
}
