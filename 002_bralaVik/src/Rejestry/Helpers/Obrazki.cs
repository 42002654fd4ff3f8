/*
 * Holds one settings group of image options as typed properties, plus a fixed list of image
 * formats. The constructor resolves a registry location from the program name and the fixed
 * section "Obrazki". It then hands that location, the connection string, the settings id, the Maps
 * list and the instance itself to HelperBase.Open. Save sends the same four values and the
 * instance to HelperBase.Save. Maps ties each property name to a stored name and a value type, so
 * the two helper calls can work by name rather than through explicit per-property code.
 */
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// Creating an instance already calls HelperBase.Open, so a new object comes back with that
    /// call's work done; there is no separate load step.
    /// </summary>
    public class Obrazki
    {
        /// <summary>
        /// Set only in the constructor and reused unchanged by Save, so both helper calls get the
        /// same connection string.
        /// </summary>
        readonly string ConnStr;
        /// <summary>
        /// Holds the result of HelpersRejestry.GetRegistry for this program and the "Obrazki"
        /// section, computed once per instance.
        /// </summary>
        readonly string Rejestry;
        /// <summary>
        /// Passed unchanged to both Open and Save, so one instance always targets the settings id
        /// it was created with.
        /// </summary>
        readonly int IdUstawienia;
        /// <summary>
        /// Each of the 39 entries matches one property below by Name, and its TypeValue equals that
        /// property's C# type. Only the bool entries carry a DisplayName, and every bool entry has
        /// one. Koduj and WithOutTrim are false throughout. Name and DBName agree except for one
        /// entry: the property TylkoProduktyzeZdjeciami uses DBName "TylkoZdjecia". Because this is
        /// an instance field and not static, each object builds its own list.
        /// </summary>
        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
                {
                     new HelpersRejestry.MapRegistry(){Name="RemoveAllPhotos",DBName="RemoveAllPhotos",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="usuń wszystkie zdjęcia"},
                     new HelpersRejestry.MapRegistry(){Name="OnePictureOnlyAttributes",DBName="OnePictureOnlyAttributes",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="jedno zdjęcie tylko dla atrybutów"},
                     new HelpersRejestry.MapRegistry(){Name="OnePicture",DBName="OnePicture",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="wyślij tylko jedno zdjęcie"},
                     new HelpersRejestry.MapRegistry(){Name="BezBazy",DBName="BezBazy",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="zdjęcia bez bazy"},
                     new HelpersRejestry.MapRegistry(){Name="Aktualizuj",DBName="Aktualizuj",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="aktualizuj zdjęcia"},
                     new HelpersRejestry.MapRegistry(){Name="ZdjeciaMojaKonfiguracja",DBName="ZdjeciaMojaKonfiguracja",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="zdjęcia z \"Moja konfiguracja\""},
                     new HelpersRejestry.MapRegistry(){Name="TylkoProduktyzeZdjeciami",DBName="TylkoZdjecia",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="tylko produkty ze zdjęciami"},
                     new HelpersRejestry.MapRegistry(){Name="AtrybutMain",DBName="AtrybutMain",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="zdjęcia z atrybutów jako główne"},
                     new HelpersRejestry.MapRegistry(){Name="Delete",DBName="Delete",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="usuń zdjęcia ze sklepu"},
                     new HelpersRejestry.MapRegistry(){Name="ZbiezAtrybutyZdjecia",DBName="ZbiezAtrybutyZdjecia",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="synchronizuj zdjęcia atrybutów"},
                     new HelpersRejestry.MapRegistry(){Name="Avg",DBName="Avg",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="Min",DBName="Min",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="Max",DBName="Max",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="Inne",DBName="Inne",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="zdjęcia z innej ścieżki"},
                     new HelpersRejestry.MapRegistry(){Name="InnePole",DBName="InnePole",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="InneSciezka",DBName="InneSciezka",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="VMmin",DBName="VMmin",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="miniatura VM"},
                     new HelpersRejestry.MapRegistry(){Name="Przezroczysty",DBName="Przezroczysty",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="przezroczyste tło"},
                     new HelpersRejestry.MapRegistry(){Name="Prostokat",DBName="Prostokat",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="kadruj do prostokąta"},
                     new HelpersRejestry.MapRegistry(){Name="WybraneZdjecia",DBName="WybraneZdjecia",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="tylko wybrane zdjęcia"},
                     new HelpersRejestry.MapRegistry(){Name="TekstImg",DBName="TekstImg",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="TekstWyklucz",DBName="TekstWyklucz",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="LogoImg",DBName="LogoImg",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="Update",DBName="Update",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="PrzezroczystyWartosc",DBName="PrzezroczystyWartosc",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="RozmiarLogo",DBName="RozmiarLogo",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="RozmiarMax",DBName="RozmiarMax",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="RozmiarAvg",DBName="RozmiarAvg",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="RozmiarMin",DBName="RozmiarMin",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="SubiektSciezka",DBName="SubiektSciezka",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="SubiektRozmiar",DBName="SubiektRozmiar",Koduj=false,WithOutTrim=false,TypeValue="int"},
                     new HelpersRejestry.MapRegistry(){Name="SubiektAktualizuj",DBName="SubiektAktualizuj",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="aktualizuj zdjęcia z Subiekta"},
                     new HelpersRejestry.MapRegistry(){Name="TekstSuffix",DBName="TekstSuffix",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="Rozszerzenie",DBName="Rozszerzenie",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="Typ",DBName="Typ",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="Path",DBName="Path",Koduj=false,WithOutTrim=false,TypeValue="string"},
                     new HelpersRejestry.MapRegistry(){Name="UsunZbedneZdjeciaFTP",DBName="UsunZbedneZdjeciaFTP",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="usuń zbędne zdjęcia z FTP"},
                     new HelpersRejestry.MapRegistry(){Name="NiePobierajZdjecZOpisuProduktu",DBName="NiePobierajZdjecZOpisuProduktu",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="nie pobieraj zdjęć z opisu produktu"},
                     new HelpersRejestry.MapRegistry(){Name="NieKasujZdjecZOpisuProduktu",DBName="NieKasujZdjecZOpisuProduktu",Koduj=false,WithOutTrim=false,TypeValue="bool",DisplayName="nie kasuj zdjęć z opisu produktu"},
               };
        /// <summary>
        /// The order of steps matters: all three fields must be set before Open runs. The Input
        /// object reads them at that moment, and a field not yet assigned would reach Open as null
        /// or 0.
        /// </summary>
        public Obrazki(string connStr, string programName, int idUstawienia)
        {
            // The fixed second argument "Obrazki" picks this section. A different programName
            // gives a different registry value for the same section.
            Rejestry = HelpersRejestry.GetRegistry(programName, "Obrazki");
            IdUstawienia = idUstawienia;
            ConnStr = connStr;
            // Passing this along with Maps gives Open the target object together with the names
            // and types that describe its properties.
            HelperBase.Open(new HelperBase.Input() { ConnStr = ConnStr, IdUstawienia = IdUstawienia, Maps = Maps, Rejestry = Rejestry }, this);
        }
        /// <summary>
        /// Callers that change properties need this call to hand them to HelperBase.Save. Nothing
        /// in this class calls it automatically.
        /// </summary>
        public void Save()
        {
            // Builds an Input with exactly the same fields as the constructor, so Open and Save
            // address the same registry value and settings id.
            HelperBase.Save(new HelperBase.Input() { ConnStr = ConnStr, IdUstawienia = IdUstawienia, Maps = Maps, Rejestry = Rejestry }, this);
        }

        /// <summary>
        /// The bool, int and string properties from here down have no logic of their own. Their
        /// values come from, and are handed back through, the helpers by way of the Maps entries
        /// with the same names.
        /// </summary>
        public bool BezBazy { get; set; }
        public bool Aktualizuj { get; set; }
        public bool ZdjeciaMojaKonfiguracja { get; set; }
        /// <summary>
        /// Its Maps entry uses the stored name "TylkoZdjecia", not the property name.
        /// </summary>
        public bool TylkoProduktyzeZdjeciami { get; set; }
        public bool AtrybutMain { get; set; }
        public bool Delete { get; set; }
        public bool ZbiezAtrybutyZdjecia { get; set; }
        /// <summary>
        /// Avg, Min and Max are int entries without a DisplayName, unlike the bool switches.
        /// </summary>
        public int Avg { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public bool Inne { get; set; }
        /// <summary>
        /// The int and string values such as this one have no DisplayName in Maps, so any code that
        /// lists options by DisplayName would show only the bool switches.
        /// </summary>
        public string InnePole { get; set; }
        public string InneSciezka { get; set; }
        public bool VMmin { get; set; }
        public bool Przezroczysty { get; set; }
        public bool Prostokat { get; set; }
        public bool WybraneZdjecia { get; set; }
        public string TekstImg { get; set; }
        public string TekstWyklucz { get; set; }
        public string LogoImg { get; set; }
        /// <summary>
        /// Typed int in Maps, not bool like the other switches, so it holds a number rather than an
        /// on/off flag.
        /// </summary>
        public int Update { get; set; }
        public int PrzezroczystyWartosc { get; set; }
        public int RozmiarLogo { get; set; }
        public int RozmiarMax { get; set; }
        public int RozmiarAvg { get; set; }
        public int RozmiarMin { get; set; }
        public string SubiektSciezka { get; set; }
        public int SubiektRozmiar { get; set; }
        public bool SubiektAktualizuj { get; set; }
        public string TekstSuffix { get; set; }
        public string Rozszerzenie { get; set; }
        public string Typ { get; set; }
        public string Path { get; set; }
        public bool UsunZbedneZdjeciaFTP { get; set; }
        public bool NiePobierajZdjecZOpisuProduktu { get; set; }
        public bool NieKasujZdjecZOpisuProduktu { get; set; }
        public bool OnePicture { get; set; }
        public bool OnePictureOnlyAttributes { get; set; }
        /// <summary>
        /// The last three properties match the first three Maps entries, so property order and Maps
        /// order differ. The link between them depends only on Name.
        /// </summary>
        public bool RemoveAllPhotos { get; set; }

        /// <summary>
        /// Static, so it is shared by every instance and is not part of the Maps round trip. Each
        /// Id equals the entry's position in the list: JPG is 0, PNG is 1 and WebP is 2. Indexing
        /// by Id and looking up by Id therefore give the same entry as long as that order is kept.
        /// </summary>
        public static List<Format> ImagesType = new List<Format>()
        {
            new Format(){ Name="JPG",Id=0},
            new Format(){ Name="PNG",Id=1},
            new Format(){ Name="WebP",Id=2},
        };

        /// <summary>
        /// A plain name-and-number pair used only for the entries of ImagesType.
        /// </summary>
        public class Format
        {
            public string Name { get; set; }
            /// <summary>
            /// Distinct within ImagesType and equal to the entry's index there.
            /// </summary>
            public int Id { get; set; }
        }

    }
}
