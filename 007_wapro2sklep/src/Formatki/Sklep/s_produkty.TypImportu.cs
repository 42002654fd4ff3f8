namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty
    {
        /// <summary>
        /// What the screen imports (tImport); products are the only kind it handles.
        /// </summary>
        public enum TypImportu
        {
            Produkty
        }
    }
}
