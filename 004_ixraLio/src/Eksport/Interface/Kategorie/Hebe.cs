using bralaVik.Helpers;
using bralaVik.Modules.Eksport.XmlStructures;

namespace ixraLio.Eksport.Interface.Kategorie
{
    partial class Hebe : IKategorie
    {
        #region IKategorie Members
        /// <summary>
        /// Input settings for the export; created empty in the constructor so callers can fill
        /// fields without a null check.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        
        public Hebe()
        {
            Wejscie = new bralaVik.Modules.Eksport.XmlStructures.input();
            Wyjscie = new bralaVik.Modules.Eksport.XmlStructures.output();

            ErrMsg = string.Empty;
        }
        #endregion
    }
}
