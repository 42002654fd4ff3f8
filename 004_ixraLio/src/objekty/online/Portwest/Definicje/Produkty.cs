/*
 * Holds row types for several product catalogue CSV files and the CsvHelper class maps that bind
 * their columns to properties. Every field is kept as text except one nullable decimal price, so
 * parsing numbers, dates and codes is left to whoever consumes the rows. Three maps bind columns
 * by header name and one binds by column position. A renamed header therefore breaks the first
 * kind, while a reordered or inserted column breaks the second. A map takes effect only once it is
 * registered with the CsvHelper reader or writer that handles the matching type.
 */
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Portwest.Definicje
{
    /// <summary>
    /// One row of the main product file, one per item and size, with every value held as raw text
    /// and bound by ProduktyMap.
    /// </summary>
    public class Produkty
    {
        public string Style { get; set; }                                      // PW3312
        public string Item { get; set; }                                       // 68793_PW3312BKRM_XL
        /// <summary>
        /// The sample packs a quantity, a dimension string and a weight into one
        /// semicolon-separated value; nothing here splits it, so it stays a single string.
        /// </summary>
        public string Carton_Qty { get; set; }                                 // 3;15x18x12cm;0.827
        public string Price { get; set; }                                      // 37
        public string Colour { get; set; }                                     // BLACK KORNBLUMEN
        public string Size { get; set; }                                       // XL
        public string Desc { get; set; }                                       // Premium Cheshire Peached Polo - Black Kornblumen (BKRM) Extra Large
        public string UK_SoH { get; set; }                                     // Adres magazynu główny
        public string PL_SoH { get; set; }                                     // Adres magazynu u partnera
        public string Next_Delivery { get; set; }                              // Na jaki magazyn będzie dostawa główny
        /// <summary>
        /// ProduktyMap has no entry for this property, so rows read through that map leave it null.
        /// </summary>
        public string Next_Delivery_PL { get; set; }                           // Na jaki magazyn będzie dostawa u partnera 
        public string Length { get; set; }                                     // Długość opakowania
        public string Width { get; set; }                                      // Szerokość opakowania
        public string Height { get; set; }                                     // Wysokość opakowania
        /// <summary>
        /// Like Next_Delivery_PL, this has no entry in ProduktyMap and stays null after a read
        /// through that map.
        /// </summary>
        public string CC { get; set; }                                         // Nieużywane - wstaw tutaj pustkę
        public string Weight { get; set; }                                     // Waga opakowania brutto
        public string EAN13 { get; set; }                                      // Kod EAN13 opakowania
        public string DUN14 { get; set; }                                      // Kod EAN14 opakowania
        public string Commodity_Code { get; set; }                             // Kod celny wyrobu
        public string Unit_Of_Sale { get; set; }                               // Jednostka sprzedaży opakowania
        public string Image_Path { get; set; }                                 // Ścieżka pliku zdjęcia wyrobu
        public string Fit { get; set; }                                        // Dopasowanie. Odpowiednik koloru.
    }

    // definicje katalogu Alternative Translations 
    public class ProduktyAlternatywneTlumaczenia 
    {
        /// <summary>
        /// Fields follow the columns of the alternative product file; several of its headers
        /// contain spaces and are renamed in ProduktyAlternatywneTlumaczeniaMap.
        /// </summary>
        public string Item { get; set; }            // 68793_PW3312BKRM_XL
        public string StyleColFit { get; set; }     // PW3312KRM
        public string StyleCode { get; set; }       // PW3312
        public string ColFit { get; set; }          // KRM
        public string Fit { get; set; }             // REG
        public string Size { get; set; }            // XL
        public string BoxQty { get; set; }          // 3
        public string Length { get; set; }          // 18.0
        public string Width { get; set; }           // 15.0
        public string Height { get; set; }          // 12.0
        public string CC { get; set; }
        public string WeightKG { get; set; }        // 0.827
        public string EAN13 { get; set; }           // 5032501680709
        public string DUN14 { get; set; }           // 5032501711465
        public string Image { get; set; }           // 68793_PW3312BKRM_XL.png
        public string SOH { get; set; }             // 14816
        public string NextDelDate { get; set; }
        /// <summary>
        /// The only non-string field in the file. The map parses it with the invariant culture, so
        /// "37.5" reads as thirty-seven and a half whatever the machine locale, and the nullable
        /// type lets a row carry no price.
        /// </summary>
        public decimal? Price { get; set; }         // nier wykorzystywany
        public string UnitofSale { get; set; }      // EA
        public string CommodityCode { get; set; }   // 6107220010
        public string CountryOfOrigin { get; set; } // BD
        public string InnerPackQty { get; set; }    // 3
        public string Product { get; set; }         // nie wykorzystywany
        public string Description { get; set; }     // nie wykorzystywany
        public string Colour { get; set; }          // nie wykorzystywany
    }

    /// <summary>
    /// One row of the descriptions file. The feature texts fill 41 numbered properties, and
    /// OpisyMap binds them by column position rather than by header.
    /// </summary>
    public class Opisy
    {
        public string Style { get; set; }           // PW3312
        public string Product { get; set; }         // Premium Cheshire Peached Polo
        public string Description { get; set; }
        public string ProductType { get; set; }     // Material Handling
        public string Range { get; set; }           // Essential
        public string Collection { get; set; }      // AG 
        /// <summary>
        /// Features has no number and takes column 6, while each FeaturesN takes column N+5. For
        /// example, Features2 sits at 7 and Features41 at 46.
        /// </summary>
        public string Features { get; set; }
        public string Features2 { get; set; }
        public string Features3 { get; set; }
        public string Features4 { get; set; }
        public string Features5 { get; set; }
        public string Features6 { get; set; }
        public string Features7 { get; set; }
        public string Features8 { get; set; }
        public string Features9 { get; set; }
        public string Features10 { get; set; }
        public string Features11 { get; set; }
        public string Features12 { get; set; }
        public string Features13 { get; set; }
        public string Features14 { get; set; }
        public string Features15 { get; set; }
        public string Features16 { get; set; }
        public string Features17 { get; set; }
        public string Features18 { get; set; }
        public string Features19 { get; set; }
        public string Features20 { get; set; }
        public string Features21 { get; set; }
        public string Features22 { get; set; }
        public string Features23 { get; set; }
        public string Features24 { get; set; }
        public string Features25 { get; set; }
        public string Features26 { get; set; }
        public string Features27 { get; set; }
        public string Features28 { get; set; }
        public string Features29 { get; set; }
        public string Features30 { get; set; }
        public string Features31 { get; set; }
        public string Features32 { get; set; }
        public string Features33 { get; set; }
        public string Features34 { get; set; }
        public string Features35 { get; set; }
        public string Features36 { get; set; }
        public string Features37 { get; set; }
        public string Features38 { get; set; }
        public string Features39 { get; set; }
        public string Features40 { get; set; }
        public string Features41 { get; set; }
    }

    //definicje katalogu Parameters
    public class Parametry
    {
        /// <summary>
        /// Starts every member non-null, so callers can add to Standards or compare the strings
        /// without a null check.
        /// </summary>
        public Parametry()
        {
            Style = string.Empty;
            TestHouse = string.Empty;
            CertNo = string.Empty;

            Standards = new List<string>();
        }
        public string Style { get; set; }       // PW3312
        public string TestHouse { get; set; }   // WPCX
        public string CertNo { get; set; }      // UK217381-EXP-1

        /// <summary>
        /// Starts as an empty list from the constructor, but the public setter can still replace it
        /// with another list or null.
        /// </summary>
        public List<string> Standards { get; set; } // standardy, które są w produkcie
    }

    //definicje katalogu Materials
    public class OpisMaterialy
    {
        /// <summary>
        /// Each property here is bound in OpisMaterialyMap to a header spelled exactly like the
        /// property name.
        /// </summary>
        public string Style { get; set; }                       // PW3312
        public string ProductName { get; set; }                 // Premium Cheshire Peached Polo
        public string ShellOverride { get; set; }
        public string ContrastOverride { get; set; }
        public string LiningFabricOverride { get; set; }
        public string FillingFabricOverride { get; set; }
        public string ShellFabric { get; set; }                 // Polyester Fabric
        public string ShellComposition { get; set; }            // 100% polyester 
        public string ShellDesc { get; set; }
        public string ContrastFabric { get; set; }
        public string ContrastComposition { get; set; }
        public string ContrastDesc { get; set; }
        public string LiningFabric { get; set; }
        public string LiningComposition { get; set; }
        public string LiningDesc { get; set; }
        public string FillingFabric { get; set; }
        public string FillingComposition { get; set; }
        public string FillingDesc { get; set; }
        public string RemoveableLiningFabric { get; set; }
        public string RemoveableLiningComposition { get; set; }
        public string RemoveableLiningDesc { get; set; }
        /// <summary>
        /// Weights come as separate gram and ounce text columns for each layer; nothing here
        /// converts one unit into the other or checks that a pair agrees.
        /// </summary>
        public string ShellWeightGM { get; set; }               // 150
        public string ShellWeightOZ { get; set; }               // 4.5
        public string ContrastWeightGM { get; set; }
        public string ContrastWeightOZ { get; set; }
        public string LiningWeightGM { get; set; }
        public string LiningWeightOZ { get; set; }
        public string FillingWeightGM { get; set; }
        public string FillingWeightOZ { get; set; }
        public string RemoveableLiningWeightGM { get; set; }
        public string RemoveableLiningWeightOZ { get; set; }
        public string CareSymbolWash { get; set; }              // Maszynowe pranie w temp. 40 C
        public string CareSymbolWash2 { get; set; }
        public string CareSymbolBleach { get; set; }            // Nie używaj wybielacza z chlorem
        public string CareSymbolTumble { get; set; }            // Nadaje się do suszenia w niskiej temperaturze
        public string CareSymbolLine { get; set; }              // Suszenie na wolnym powietrzu
        public string CareSymbolIron { get; set; }              // Prasowanie w temperaturze do 110 C
        public string CareSymbolDryClean { get; set; }          // Nie nadaje się do czyszczenia chemicznego
        public string CareSymbolMaxWash { get; set; }           // Wsad maksymalny do prania 5 kg
    }


    // Okreslenie nazw i kolejnosci kolumn w pliku CSV ze sciezkami do ficzersow produktow
    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        /// <summary>
        /// Binds columns by header, and a call without Name expects the property name itself as the
        /// header, so Desc reads the "Desc" column. When writing, columns appear in the order of
        /// these calls, so Weight(Kg) is the first column output.
        /// </summary>
        public ProduktyMap()
        {
            // This is the one header that differs from its property name, and its spelling,
            // including the parentheses and no space, must match the file exactly.
            Map(m => m.Weight).Name("Weight(Kg)");
            Map(m => m.Desc);
            Map(m => m.Style);
            Map(m => m.Item);
            Map(m => m.Carton_Qty);
            Map(m => m.Price);
            Map(m => m.Colour);
            Map(m => m.Size);
            Map(m => m.Fit);
            Map(m => m.UK_SoH);
            Map(m => m.PL_SoH);
            Map(m => m.Next_Delivery);
            Map(m => m.Length);
            Map(m => m.Width);
            Map(m => m.Height);
            Map(m => m.EAN13);
            Map(m => m.DUN14);
            Map(m => m.Commodity_Code);
            Map(m => m.Unit_Of_Sale);
            Map(m => m.Image_Path);
        }
    }

    // Okreslenie nazw i kolejnosci kolumn w pliku CSV z produktami - Alternative Translations
    public sealed class ProduktyAlternatywneTlumaczeniaMap : ClassMap<ProduktyAlternatywneTlumaczenia>
    {
        /// <summary>
        /// Binds by header name, using Name wherever the file header contains spaces: "Box Qty"
        /// fills BoxQty, while Item, Size and the dimensions match their property names. All 25
        /// properties have an entry, so each column of the file is read.
        /// </summary>
        public ProduktyAlternatywneTlumaczeniaMap()
        {
            Map(m => m.Item);
            Map(m => m.StyleColFit).Name("Style Col Fit");
            Map(m => m.StyleCode).Name("Style Code");
            Map(m => m.ColFit).Name("Col Fit");
            // The given name equals the property name, so this call behaves like the default
            // mapping.
            Map(m => m.Fit).Name("Fit");
            Map(m => m.Size);
            Map(m => m.BoxQty).Name("Box Qty");
            Map(m => m.Length);
            Map(m => m.Width);
            Map(m => m.Height);
            Map(m => m.CC);
            Map(m => m.WeightKG).Name("Weight (KG)");
            Map(m => m.EAN13);
            Map(m => m.DUN14);
            Map(m => m.Image);
            Map(m => m.SOH);
            Map(m => m.NextDelDate).Name("Next Del Date");
            Map(m => m.UnitofSale).Name("Unit of Sale");
            Map(m => m.CommodityCode).Name("Commodity Code");
            Map(m => m.CountryOfOrigin).Name("Country Of Origin");
            Map(m => m.InnerPackQty).Name("Inner Pack Qty");
            Map(m => m.Product);
            Map(m => m.Description);
            Map(m => m.Colour);
            // Mapped last, so on write Price is the final column. The invariant culture sets a dot
            // as the decimal separator for both reading and writing, independent of the thread
            // culture.
            Map(m => m.Price).Name("Price").TypeConverterOption.CultureInfo(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    // Okreslenie nazw i kolejnosci kolumn w pliku CSV z opisami - index jest wazny 
    public sealed class OpisyMap : ClassMap<Opisy>
    {
        /// <summary>
        /// Binds purely by zero-based position and does not consult the header text, so the file's
        /// 47 columns must come in exactly this order. The four classification columns Style,
        /// ProductType, Range and Collection come first, then Product at 4 and Description at 5.
        /// This differs from the property order in Opisy.
        /// </summary>
        public OpisyMap()
        {
            Map(m => m.Style).Index(0);
            Map(m => m.ProductType).Index(1);
            Map(m => m.Range).Index(2);
            Map(m => m.Collection).Index(3);
            Map(m => m.Product).Index(4);
            Map(m => m.Description).Index(5);
            // The feature block spans columns 6 through 46. A column inserted anywhere before it
            // shifts every feature value by one property.
            Map(m => m.Features).Index(6);
            Map(m => m.Features2).Index(7);
            Map(m => m.Features3).Index(8);
            Map(m => m.Features4).Index(9);
            Map(m => m.Features5).Index(10);
            Map(m => m.Features6).Index(11);
            Map(m => m.Features7).Index(12);
            Map(m => m.Features8).Index(13);
            Map(m => m.Features9).Index(14);
            Map(m => m.Features10).Index(15);
            Map(m => m.Features11).Index(16);
            Map(m => m.Features12).Index(17);
            Map(m => m.Features13).Index(18);
            Map(m => m.Features14).Index(19);
            Map(m => m.Features15).Index(20);
            Map(m => m.Features16).Index(21);
            Map(m => m.Features17).Index(22);
            Map(m => m.Features18).Index(23);
            Map(m => m.Features19).Index(24);
            Map(m => m.Features20).Index(25);
            Map(m => m.Features21).Index(26);
            Map(m => m.Features22).Index(27);
            Map(m => m.Features23).Index(28);
            Map(m => m.Features24).Index(29);
            Map(m => m.Features25).Index(30);
            Map(m => m.Features26).Index(31);
            Map(m => m.Features27).Index(32);
            Map(m => m.Features28).Index(33);
            Map(m => m.Features29).Index(34);
            Map(m => m.Features30).Index(35);
            Map(m => m.Features31).Index(36);
            Map(m => m.Features32).Index(37);
            Map(m => m.Features33).Index(38);
            Map(m => m.Features34).Index(39);
            Map(m => m.Features35).Index(40);
            Map(m => m.Features36).Index(41);
            Map(m => m.Features37).Index(42);
            Map(m => m.Features38).Index(43);
            Map(m => m.Features39).Index(44);
            Map(m => m.Features40).Index(45);
            Map(m => m.Features41).Index(46);
        }
    }

    /// <summary>
    /// Maps rows of the materials file, binding each of the 39 OpisMaterialy properties once to a
    /// header of the same spelling.
    /// </summary>
    public sealed class OpisMaterialyMap : ClassMap<OpisMaterialy>
    {
        /// <summary>
        /// Because Name is given explicitly, renaming a property does not change the expected
        /// header. The call order sets the output column order when writing, so the gram weights
        /// for shell, lining, filling and removable lining come before ContrastOverride, unlike the
        /// declaration order.
        /// </summary>
        public OpisMaterialyMap()
        {
            Map(m => m.Style).Name("Style");
            Map(m => m.ProductName).Name("ProductName");
            Map(m => m.ShellOverride).Name("ShellOverride");
            Map(m => m.LiningFabricOverride).Name("LiningFabricOverride");
            Map(m => m.FillingFabricOverride).Name("FillingFabricOverride");
            Map(m => m.ShellFabric).Name("ShellFabric");
            Map(m => m.LiningFabric).Name("LiningFabric");
            Map(m => m.FillingFabric).Name("FillingFabric");
            Map(m => m.RemoveableLiningFabric).Name("RemoveableLiningFabric");
            Map(m => m.ShellWeightGM).Name("ShellWeightGM");
            Map(m => m.LiningWeightGM).Name("LiningWeightGM");
            Map(m => m.FillingWeightGM).Name("FillingWeightGM");
            Map(m => m.RemoveableLiningWeightGM).Name("RemoveableLiningWeightGM");
            Map(m => m.ContrastOverride).Name("ContrastOverride");
            Map(m => m.ShellComposition).Name("ShellComposition");
            Map(m => m.ShellDesc).Name("ShellDesc");
            Map(m => m.ContrastFabric).Name("ContrastFabric");
            Map(m => m.ContrastComposition).Name("ContrastComposition");
            Map(m => m.ContrastDesc).Name("ContrastDesc");
            Map(m => m.LiningComposition).Name("LiningComposition");
            Map(m => m.LiningDesc).Name("LiningDesc");
            Map(m => m.FillingComposition).Name("FillingComposition");
            Map(m => m.FillingDesc).Name("FillingDesc");
            Map(m => m.RemoveableLiningComposition).Name("RemoveableLiningComposition");
            Map(m => m.RemoveableLiningDesc).Name("RemoveableLiningDesc");
            Map(m => m.ShellWeightOZ).Name("ShellWeightOZ");
            Map(m => m.ContrastWeightGM).Name("ContrastWeightGM");
            Map(m => m.ContrastWeightOZ).Name("ContrastWeightOZ");
            Map(m => m.LiningWeightOZ).Name("LiningWeightOZ");
            Map(m => m.FillingWeightOZ).Name("FillingWeightOZ");
            Map(m => m.RemoveableLiningWeightOZ).Name("RemoveableLiningWeightOZ");
            // The eight care-symbol columns close the row, in the same order as they are declared
            // in OpisMaterialy.
            Map(m => m.CareSymbolWash).Name("CareSymbolWash");
            Map(m => m.CareSymbolWash2).Name("CareSymbolWash2");
            Map(m => m.CareSymbolBleach).Name("CareSymbolBleach");
            Map(m => m.CareSymbolTumble).Name("CareSymbolTumble");
            Map(m => m.CareSymbolLine).Name("CareSymbolLine");
            Map(m => m.CareSymbolIron).Name("CareSymbolIron");
            Map(m => m.CareSymbolDryClean).Name("CareSymbolDryClean");
            Map(m => m.CareSymbolMaxWash).Name("CareSymbolMaxWash");
        }
    }
}
