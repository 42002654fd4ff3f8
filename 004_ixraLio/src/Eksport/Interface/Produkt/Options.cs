using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Switches that control how products are matched, cached and sent during an export.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Turns on handling of the second unit of measure, UOM2.
        /// </summary>
        public bool UOM2Option { get; set; }
        /// <summary>
        /// Matches products by EAN only.
        /// </summary>
        public bool OnlyEAN { get; set; }
        /// <summary>
        /// Używana do odróżnienia produktów po symbolu a nie ean
        /// </summary>
        public bool EksportujPKWIU { get; set; }

        /// <summary>
        /// Leaves images out of the export.
        /// </summary>
        public bool BezEksportuZdjec { get; set; }
        /// <summary>
        /// Wysyłanie opisu w Shoperze 4 aby BaseLinker ignorował go podczas Add/Update
        /// </summary>
        public bool SendShortDescriptioBaseLinker { get; set; }
        /// <summary>
        /// Wymusza pobranie nazwy produktu z HTMLTitle opisu - Shoper
        /// </summary>
        public bool GetProductNameFromHTMLTitle { get; set; }
        /// <summary>
        /// Turns on caching of products that do not exist in the shop.
        /// </summary>
        public bool CacheNotExistProduct { get; set; }
        /// <summary>
        /// Sprawdza czy wariant jest w cache'u
        /// </summary>
        public bool CacheVariantProduct { get; set; }
        /// <summary>
        /// Turns on caching of products.
        /// </summary>
        public bool CacheProduct { get; set; }
        /// <summary>
        /// Turns on the newer Shoper promotion handling.
        /// </summary>
        public bool NewShoperPromo { get; set; }
        /// <summary>
        /// Turns on the newer delivery-time handling.
        /// </summary>
        public bool CzyNowaMetodaCzasyDostepnosci { get; set; }


        /// <summary>
        /// Searches for products by symbol only.
        /// </summary>
        public bool SzukajTylkoPoSymbolu { get; set; }
        /// <summary>
        /// Number of days used together with ShoperHide.
        /// </summary>
        public int ShoperHideDays { get; set; }
        public bool ShoperHide { get; set; }
        public bool AddNameToAddDescription1 { get; set; }
        public bool ReplacePurchasePrice { get; set; }
        public bool EnableUrlEncode { get; set; }
        public bool BulkOperation { get; set; }
        public bool IAI_OrderReservation { get; set; }
        /// <summary>
        /// Created in the constructor. If it is replaced with null, every update check will fail.
        /// </summary>
        public CzyAktualizowac CzyAktualizowac { get; set; }
        public bool SymbolToId { get; set; }
        /// <summary>
        /// Zamienia symbol produktu podstawowego w eMagazynie ze zmienionym w sklepie internetowym
        /// Wymagane aby zmienić symbole produktów znajdujących się w eMagazynie
        /// </summary>
        public bool ReplaceSKU { get; set; }
        /// <summary>
        /// Dostarcza informacje dodatkowe do atrybutów dla Baselinkera
        /// </summary>
        public bool AddQuantityToAdditionalFields { get; set; }

        /// <summary>
        /// Package symbol. It starts empty.
        /// </summary>
        public string PaczkaSK { get; set; }

        public bool TylkoStan { get; set; }
        public bool PromocjaBezGlownej { get; set; }
        public bool SendAtrybuty { get; set; }
        public bool ReplaceSKUfromIDinShop { get; set; }
        public bool ModRewrite { get; set; }
        public bool czyAktualizowacProduktySklep { get; set; }
        public bool CzyCenaBrutto { get; set; }
        public bool imgUsun { get; set; }
        public bool gradacjaUsun { get; set; }
        public bool ukryjNiezaktualizowane { get; set; }
        public bool NowyAlgorymtPobieraniaProduktow { get; set; }
        public bool SymbolFK { get; set; }

        public bool updateSameSKUProducts { get; set; }
        public bool bezPromocji { get; set; }

        /// <summary>
        /// Separator atrybutu
        /// </summary>
        public string SeparatorAtrybutu { get; set; }

        /// <summary>
        /// Wysyla opcje produktu do produktu RedCart PL
        /// </summary>
        public bool WyslijOpcjeDoProduktowRedcart { get; set; }

        /// <summary>
        /// Pobieranei danych nieaktualizowanych od iluś dni
        /// </summary>
        public int PobierzProduktyNieaktualizowaneSprzedDni { get; set; }

        /// <summary>
        /// Aktualizuje wartosci SEO w opcjach
        /// </summary>
        public bool CzySEO { get; set; }

        /// <summary>
        /// Wymuszenie ilosci przy Baselinkerze jezeli produktu nie ma w sklepie to mają zostać dodane 
        /// </summary>
        public bool BaselinkerForceQty { get; set; }
        /// <summary>
        /// Wymuszenie wyszukania produktu po EAN w przypadku błędu przy szukaniu po symbolu
        /// </summary>
        public bool CzyWymusicSzukanieProduktowPoEAN { get; set; }
        /// <summary>
        /// Pobiera producenta jako producenta z eMagazynu
        /// </summary>
        public bool DystrybutorJakoDostawca { get; set; }
        /// <summary>
        /// Tryb debugowania
        /// </summary>
        public bool CzyDebugMode { get; set; }
        /// <summary>
        /// Usuwa duplikaty produktów aby móc prawidłowo porównać listy
        /// </summary>
        public bool RemoveDuplicteProduct { get; set; }
        /// <summary>
        /// Usuwa duplikaty wartości przypisanych do wariantu
        /// </summary>
        public bool RemoveDuplicteVariantValue { get; set; }
        /// <summary>
        /// Pobiera produkty przed aktualizacją sklepu
        /// </summary>
        public bool PobierzProduktyPrzedAktualizacja { get; set; }

        /// <summary>
        /// Pole grupa string - do sortowania
        /// </summary>
        public string GroupCheck { get; set; } = string.Empty;
        /// <summary>
        /// Informacja czy ma dodać kod CN do gabarytów produktu
        /// </summary>
        public bool KodCNJakoGabaryt { get; set; }

        /// <summary>
        /// Korzystanie z cache
        /// </summary>
        public bool CzyPorownanieCache { get; set; }

        /// <summary>
        /// Lista produktów do filtrowania - ID sklepu
        /// </summary>
        public List<int> ProductIDs { get; set; } = new List<int>();
        /// <summary>
        /// Lista produktów do filtrowania - SKU
        /// </summary>
        public List<string> SKUs { get; set; } = new List<string>();

        /// <summary>
        /// Every flag starts false. SeparatorAtrybutu starts as "#", and the constructor for
        /// Atrybut sets its own separator to an empty string.
        /// </summary>
        public Options()
        {
            CzyAktualizowac = new CzyAktualizowac();
            SymbolToId = false;
            PaczkaSK = string.Empty;
            TylkoStan = false;
            PromocjaBezGlownej = false;
            SendAtrybuty = false;
            czyAktualizowacProduktySklep = false;
            CzyCenaBrutto = false;
            imgUsun = false;
            ukryjNiezaktualizowane = false;
            gradacjaUsun = false;
            NowyAlgorymtPobieraniaProduktow = false;
            SymbolFK = false;
            updateSameSKUProducts = false;
            bezPromocji = false;
            // This must match the separator used when attribute names and values are split apart.
            SeparatorAtrybutu = "#";
            CzySEO = false;
            WyslijOpcjeDoProduktowRedcart = false;
            CzyWymusicSzukanieProduktowPoEAN = false;
            DystrybutorJakoDostawca = false;
            RemoveDuplicteProduct = false;
            // A value of 0 means no age filter is applied.
            PobierzProduktyNieaktualizowaneSprzedDni = 0;
            ReplaceSKU = false;
            CzyDebugMode = false;
            PobierzProduktyPrzedAktualizacja = false;
            KodCNJakoGabaryt = false;
            CzyPorownanieCache = false;
        }
    }
}
