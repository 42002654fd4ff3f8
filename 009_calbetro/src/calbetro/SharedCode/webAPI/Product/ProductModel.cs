/*
 * Declares the data carriers for product exchange. A request wrapper holds one Produkt, its
 * nullable Ustawienia settings and a warehouse number. Produkt in turn holds its Cena prices, its
 * Atrybut entries and its Bundle links. ResponseDto reports the outcome together with AtrybutSKU
 * pairs, and UpdProductPrice and UpdProduct are two update shapes. The only behaviour is
 * Cena.Clone; every other member is a property or field with a default, and string properties
 * without an initializer start as null rather than empty.
 */
using InsERT.Moria.ModelDanych;
using System;
using System.Collections.Generic;
using Z.BulkOperations;
using lormeVan.Set.Produkty;

namespace calbetro.SharedCode.webAPI.Product
{
    /// <summary>
    /// lAtrybuty pairs IDs with SKU strings and starts as an empty list.
    /// </summary>
    public class ResponseDto
    {
        public bool NotExist { get; set; }
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public int Id { get; set; }
        public int TowarId { get; set; }
        public string Symbol { get; set; } = string.Empty;
        public List<AtrybutSKU> lAtrybuty { get; set; } = new List<AtrybutSKU>();
    }

    public class DataDto
    {
        public int Id { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until set, unlike Produkt, which starts as a new
        /// instance.
        /// </summary>
        public string? SessionId { get; set; }
        public int Magazyn { get; set; }
        public Ustawienia? Konfiguracja { get; set; }
        public Produkt Produkt { get; set; } = new Produkt();
    }
    /// <summary>
    /// Links product_id to component_id with a decimal qty. The two SKU strings have no initializer
    /// and are null until set.
    /// </summary>
    public class Bundle
    {
        public int product_id { get; set; }
        public int component_id { get; set; }

        public decimal qty { get; set; }

        public string product_sku { get; set; }
        public string component_sku { get; set; }
    }
    /// <summary>
    /// Holds only decimal values, so the shallow MemberwiseClone yields a fully independent copy:
    /// changing Detal on the clone leaves the original untouched. A reference-type member added
    /// here would instead be shared by both copies.
    /// </summary>
    public class Cena : ICloneable
    {
        public decimal Detal { get; set; }          
        public decimal DetalBrutto { get; set; }           
        public decimal Hurt { get; set; }           
        public decimal Poziom3 { get; set; }           
        public decimal Poziom4 { get; set; }         
        public decimal Poziom5 { get; set; }          
        public decimal HurtBrutto { get; set; }           
        public decimal Promocja { get; set; }            
        public decimal PromocjaBrutto { get; set; }        
        public decimal Poziom3Brutto { get; set; }            
        public decimal Poziom4Brutto { get; set; }     
        public decimal Poziom5Brutto { get; set; }          
        public decimal Zakupu { get; set; }
        /// <summary>
        /// Returns object, so callers cast the result back to Cena.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

    }
    public class Produkt
    {
        public bool IsBundle { get; set; }
        public int ProgramId { get; set; }
        public bool Eksport { get; set; }
        public string Symbol { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public string? ProductUrl { get; set; } = string.Empty;
        public string Dlugosc { get; set; } = string.Empty;
        public string Szerokosc { get; set; } = string.Empty;
        public string Wysokosc { get; set; } = string.Empty;
        public string? Producent { get; set; } = string.Empty;
        public string? Dostawca { get; set; } = string.Empty;
        public int GrupaId { get; set; }
        public decimal Ilosc { get; set; }
        /// <summary>
        /// Nullable, so an unset sum can be told apart from a sum of 0.
        /// </summary>
        public decimal? SumaIlosc { get; set; }
        public string? SymbolDostawcywERP { get; set; } = string.Empty;
        public decimal? CenaRoznica { get; set; }
        /// <summary>
        /// Starts as a new Cena, so every price reads 0 when no prices were supplied.
        /// </summary>
        public Cena Ceny { get; set; } = new Cena();
        public long Id { get; set; }
        public decimal StawkaVAT { get; set; }
        /// <summary>
        /// Defaults to the string "0" rather than empty. MarginFromField and MarginMaxFromField in
        /// Ustawienia and the level strings of UpdProductPrice do the same.
        /// </summary>
        public string PriceListField { get; set; } = "0";
        public decimal Waga { get; set; }
        public string? Opis { get; set; } = string.Empty;
        public string? KrotkiOpis { get; set; } = string.Empty;
        public string JM { get; set; } = string.Empty;
        public string EAN { get; set; } = string.Empty;
        public int? DostawcaId { get; set; }
        public string? SymbolDostawcy { get; set; } = string.Empty;
        public int Kategoria { get; set; }
        public List<Atrybut> Atrybuty { get; set; } = new List<Atrybut>();
        public int NewFlag { get; set; }
        public List<int> CechyTowarow { get; set; } = new List<int>();
        public string PKWiU { get; set; } = string.Empty;
        public int CechaId { get; set; }
        /// <summary>
        /// Unlike PoleDodatkowe2 to 4, this one has no initializer and stays null until set.
        /// </summary>
        public string? PoleDodatkowe1 { get; set; }
        public string? PoleDodatkowe2 { get; set; } = string.Empty;
        public string? PoleDodatkowe3 { get; set; } = string.Empty;
        public string? PoleDodatkowe4 { get; set; } = string.Empty;
        public string DimensionUnit { get; set; } = string.Empty;
        public string SymbolSubiektGT { get; set; } = string.Empty;
        public string Lokalizacja { get; set; } = string.Empty;
        public string NumerAukcji { get; set; } = string.Empty;
        public int A2S_ID { get;  set; }
        public List<Bundle> Bundles { get; set; } = new List<Bundle>();
        public bool Sparowany { get; set; }
    }

    /// <summary>
    /// Carried in the nullable DataDto.Konfiguracja, so a request may arrive without it. Every bool
    /// flag here is non-nullable and defaults to false.
    /// </summary>
    public class Ustawienia
    {
        public bool AllowPriceIncrease { get; set; }
        public decimal ComparePriceMin { get; set; }
        public decimal CompareMarginMax { get; set; }
        public decimal CompareMarginMin { get; set; }
        public bool CompareERPMargin { get; set; }
        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public bool CzyAtrybut { get; set; }
        public string MarginFromField { get; set; } = "0";
        public string MarginMaxFromField { get; set; } = "0";
        public bool CzyAktualizowacProdukty { get; set; }
        public bool CzyAktualizowacNazwa { get; set; }
        public bool CzyAktualizowacKrotkiOpis { get; set; }
        public bool CzyAktualizowacOpis { get; set; }
        public bool CzyAktualizowacCeny { get; set; }
        public string ProductPrefix { get; set; } = string.Empty;
        public bool MultiWarianty { get; set; }
        public string ConnString { get; set; } = string.Empty;
        public string BazaEmo { get; set; } = string.Empty;
        public string SeperatorAtrybutu { get; set; } = string.Empty;
        public bool produktJakoUsluga { get; set; }
        public string poCzymSzukacProduktu { get; set; } = string.Empty;
        public string PoziomCenowy { get; set; } = string.Empty;
        public string miejsceWystawienia { get; set; } = string.Empty;
        public string PoziomCenyDetal { get; set; } = string.Empty;
        public string PoziomCenyHurt { get; set; } = string.Empty;
        public string Poziom3 { get; set; } = string.Empty;
        public string Poziom4 { get; set; } = string.Empty;
        public string Poziom5 { get; set; } = string.Empty;  
        public string PoziomCenyPromo { get; set; } = string.Empty;
        public string poleNazwy { get; set; } = string.Empty;
        public string PoleDodatkowe1 { get; set; } = string.Empty;
        public string PoleDodatkowe2 { get; set; } = string.Empty;
        public string PoleDodatkowe3 { get; set; } = string.Empty;
        public string PoleDodatkowe4 { get; set; } = string.Empty;
        public bool wyszukajproduktEAN { get; set; }
        public string Lokalizacja { get; set; } = string.Empty;
        public string PoleIdProduktu { get; set; } = string.Empty;
        public string PoleNumerAukcji { get; set; } = string.Empty;
        public TypAktualizacji Typ { get; set; }
        public bool CzyNowyAlgorymKategorii { get; set; }
        public bool ReplaceItemToSet { get; set; }
        public int magazynPW { get; set; }
        public bool AtrybutWartoscSymbol { get; set; }
        public bool UpdateA2S { get; set; }
    }

    /// <summary>
    /// Ceny has no initializer, unlike Produkt.Ceny, so it is null until set. The level strings
    /// default to "0".
    /// </summary>
    public class UpdProductPrice
    {
        public int ID { get; set; }
        public string PoziomCenyDetal { get; set; } = "0";
        public string PoziomCenyHurt { get; set; } = "0";
        public string Poziom3 { get; set; } = "0";
        public string Poziom4 { get; set; } = "0";
        public string Poziom5 { get; set; } = "0";
        public Cena Ceny { get; set; }
        public string Field { get; set; } = "0";
        public bool CzyAktualizowac { get; set; }
        public bool TylkoZakupuNarzut { get; set; }
    }
    /// <summary>
    /// Internet and every decimal member are nullable, so null stays distinguishable from false or
    /// 0. ID, A2S_ID and Status always hold a value.
    /// </summary>
    public class UpdProduct
    {
        public string Status { get; set; } = string.Empty;
        public int A2S_ID { get; set; }
        public int ID { get; set; }
        public bool? Internet { get; set; }
        public decimal? SumaStan { get; set; }
        public string? Dostawca { get; set; } = string.Empty;
        public string? SymbolDostawcy { get; set; } = string.Empty;
        public string? SymbolDostawcywERP { get; set; } = string.Empty;
        public decimal? CenaRoznica { get; set; }
        public decimal? Stan { get; set; }
        public decimal? CenaZakupu { get; set; }
    }
    /// <summary>
    /// Every string member except Lokalizacja, and Cena as well, has no initializer and starts as
    /// null. Lokalizacja starts empty and CechyTowarow starts as an empty list.
    /// </summary>
    public class Atrybut
    {
        public int Id { get; set; } // id atrybutu z programu sklepu
        public string Name { get; set; } // produkt.combinations_name
        public long Produkt { get; set; } // produkt.ItemProductID
        public string Cecha { get; set; } // produkt.additional_x_name
        public string Wartosc { get; set; } // produkt.additional_x_value
        public string Cecha2 { get; set; } // produkt.additional_x_name
        public string Wartosc2 { get; set; } // produkt.additional_x_value
        public string Cecha3 { get; set; } // produkt.additional_x_name
        public string Wartosc3 { get; set; } // produkt.additional_x_value
        public string Cecha4 { get; set; } // produkt.additional_x_name
        public string Wartosc4 { get; set; } // produkt.additional_x_value
        public string Cecha5 { get; set; } // produkt.additional_x_name
        public string Wartosc5 { get; set; } // produkt.additional_x_value
        public string Cecha6 { get; set; } // produkt.additional_x_name
        public string Wartosc6 { get; set; } // produkt.additional_x_value
        public string Cecha7 { get; set; } // produkt.additional_x_name
        public string Wartosc7 { get; set; } // produkt.additional_x_value
        public string Cecha8 { get; set; } // produkt.additional_x_name
        public string Wartosc8 { get; set; } // produkt.additional_x_value
        public string Cecha9 { get; set; } // produkt.additional_x_name
        public string Wartosc9 { get; set; } // produkt.additional_x_value
        public Cena Cena { get; set; } // cena wariantu
        public decimal Ilosc { get; set; } // ilosc
        public string Symbol { get; set; } // produkt.SymbolProduktu
        public string EAN { get; set; }
        public int ProgramID { get; set; } // id atrybutu z programu żródłowego
        public bool Sparowany { get; set; }
        public string SymbolSubiektGT { get; set; }
        public int A2S_ID { get; set; }
        public string Szerokosc { get; set; }
        public string Wysokosc { get; set; }
        public string Dlugosc { get; set; }
        public string? ProductUrl { get; set; }
        public string? PoleDodatkowe1 { get; set; }
        public string DimensionUnit { get; set; }
        public List<int> CechyTowarow { get; set; } = new List<int>();
        public decimal Waga { get; set; }
        public string Lokalizacja { get; set; } = string.Empty;
    }

    public class PoleDodatkowe
    {
        public string? FieldName { get; set; }
        public string? FieldValue { get; set; }

    }
    /// <summary>
    /// CechaNexo has no initializer and is null until set.
    /// </summary>
    public class AddWlasciwosc
    {
        public string? Name { get; set; }
        public string? SKU { get; set; }
        public List<CechaAsortymentu>? CechaNexo { get; set; }

    }

    public class ModelWlaciwoscCecha
    {
        public string? Symbol { get; set; }
        public string? SKU_Wlasciwosci { get; set; }
        public string? Name_Wlasciwosc { get; set; }
        public CechaAsortymentu? Cecha { get; set; }
        public string? DodajDoNazwy { get; set; }
    }

    public class State
    {
        public bool Result { get; set; }
        public string Message { get; set; } = string.Empty;
    }
    /// <summary>
    /// Element type of ResponseDto.lAtrybuty. SKU has no initializer and is null until set.
    /// </summary>
    public class AtrybutSKU
    {
        public int ID { get; set; }
        public string SKU { get; set; }
    }
}
