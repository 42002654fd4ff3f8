/*
 * Data shapes for the product endpoints: session-scoped requests for jobs, prices, stock updates,
 * parameters, dimensions, tax and service lookups, and their ResponseDto-derived replies. It also
 * defines the Produkty and Wariant records that a Contener groups in two lists. None of these
 * types has logic beyond defaults; property initializers and the Produkty constructor decide what
 * an unset field reads as. Some types start SessionId as empty while others leave it null, so
 * reading code cannot assume either.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;

namespace calbetro.SharedCode.webAPI.Product
{
    /// <summary>
    /// Total and Processed start at 0, so a new report reads 0 of 0 until filled, and Items starts
    /// as an empty State list.
    /// </summary>
    public class ResponseJobDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
        public string ProgressMessage { get; set; } = string.Empty;
        public string Ticket { get; set; } = string.Empty;
        public int Total { get; set; } = 0;
        public int Processed { get; set; } = 0;
        public List<State> Items { get; set; } = new List<State>();
    }

    public sealed class JobTicketDto
    {
        public string Ticket { get; set; } = string.Empty;
    }

    public class MinimumDto
    {
        /// <summary>
        /// Has no initializer, so SessionId is null here, unlike the empty default in ParameterDto
        /// or UpdateDto.
        /// </summary>
        public string SessionId { get; set; }
    }
    
    public class JobDto
    {
        public string SessionId { get; set; }
        public bool ResetVirtualStock { get; set; }
    }

    public class SetInternetDto
    {
        public string SessionId { get; set; }
        public int Id { get; set; }
        public bool Znacznik { get; set; }
    }
    /// <summary>
    /// Adds no members, so it carries exactly ResponseDto's fields.
    /// </summary>
    public class ResponseSetInternetDto : ResponseDto
    {
    }

    public class ParameterDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int TowarId { get; set; }
    }

    public class ResponsePriceListDto : ResponseDto
    {
        /// <summary>
        /// Initialised to an empty list, so readers can enumerate it without a null check.
        /// </summary>
        public List<String> PriceList { get; set; } = new List<String>();
    }

    public class ResponsePriceUpdateDto : ResponseDto
    {
        public List<State> PriceList { get; set; } = new List<State>();
    }

    public class UpdatePriceDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int ID { get; set; }
        /// <summary>
        /// Price levels are strings defaulting to "0" rather than numbers, so any numeric use needs
        /// parsing; Ceny has no initializer and is null until set.
        /// </summary>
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

    public class UpdateDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int TowarId { get; set; }
        /// <summary>
        /// CenaZakupu, SumaStan, Stan, CenaRoznica and Internet are nullable, so a request can
        /// leave them unset, which is distinct from zero or false.
        /// </summary>
        public decimal? CenaZakupu { get; set; } 
        /// <summary>
        /// A plain bool, so unlike the nullable fields it cannot be left unset and reads false by
        /// default; A2S_ID likewise defaults to 0.
        /// </summary>
        public bool UpdateCena { get; set; }
        public decimal? SumaStan { get; set; }
        public decimal? Stan { get; set; }
        public string Dostawca { get; set; } = string.Empty;
        public string SymbolDostawcy { get; set; } = string.Empty;
        public string SymbolDostawcywERP { get; set; } = string.Empty;
        public decimal? CenaRoznica { get; set; }
        public string Status { get; set; } = string.Empty;
        public bool? Internet { get; set; }
        public int A2S_ID { get; set; }
    }

    public class ResponseUpdateDto : ResponseDto
    {
    }

    public class ResponseParameterDto : ResponseDto
    {
        public List<State> Parameters { get; set; } = new List<State>();
    }

    public class SetDimensionsDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int ProductId { get; set; } = 0;
        public string Sku { get; set; } = string.Empty;
        /// <summary>
        /// Weight and the three dimensions default to 0. DimensionUnit starts as "cm" and
        /// WeightUnit as "kg", while Produkty and Wariant start DimensionUnit at "m".
        /// </summary>
        public decimal Weight { get; set; }
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public decimal Depth { get; set; }
        public string DimensionUnit { get; set; } = "cm";
        public string WeightUnit { get; set; } = "kg";
    }

    public class ChangeProducsResponseDto : ResponseDto
    {
        public List<ProductDto> Products { get; set; } = new List<ProductDto>();
    }

    public class BulkProducsResponseDto : ResponseDto
    {
        public List<ProductDto> Products { get; set; } = new List<ProductDto>();
    }

    public class BulkProducsDto
    {
        public string SessionId { get; set; } = string.Empty;
        public List<ProductDto> Products { get; set; } = new List<ProductDto>();
    }

    public class ProductDto
    {
        public int Id { get; set; }
        public string SKU { get; set; } = string.Empty;
        public string Nazwa { get; set; }=string.Empty;
        public decimal Price { get; set; }
        public decimal BestOffer { get; set; }
        /// <summary>
        /// Margin is nullable here while ERPPrice.Margin is not, so a product can report no margin;
        /// MyPriceisBest starts true and ERP starts as a fresh ERPPrice.
        /// </summary>
        public decimal? Margin { get; set; }
        public decimal PurchisePrice { get; set; }
        public ERPPrice ERP { get; set; } = new ERPPrice();
        public bool MyPriceisBest { get; set; } = true;
    }

    /// <summary>
    /// Every amount defaults to 0 and IsNewPrice to false.
    /// </summary>
    public class ERPPrice
    {
        public decimal Price { get; set; }
        public decimal PurchisePrice { get; set; }
        public decimal Margin { get; set; }
        public decimal MarginFromField { get; set; }
        public decimal SalePrice { get; set; }
        public bool IsNewPrice { get; set; }
    }

    /// <summary>
    /// Flat product record whose defaults come mostly from the constructor below. ProductUrl, the
    /// three dimension strings, DimensionUnit and Lokalizacja use initializers instead.
    /// </summary>
    public class Produkty
    {
        public bool Eksport { get; set; }
        public long Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Producent { get; set; }
        public string Dostawca { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal CenaHurtBrutto { get; set; }
        public decimal CenaPromoBrutto { get; set; }
        public decimal CenaHurt { get; set; }
        public decimal CenaPromo { get; set; }
        public decimal CenaZakup { get; set; }
        public decimal Ilosc { get; set; }
        public decimal StawkaVAT { get; set; }
        public decimal Waga { get; set; }
        /// <summary>
        /// Kategoria through Kategoria5 and PKWIU are not set by the constructor and stay null
        /// until assigned.
        /// </summary>
        public string Kategoria { get; set; }
        public string Kategoria2 { get; set; }
        public string Kategoria3 { get; set; }
        public string Kategoria4 { get; set; }
        public string Kategoria5 { get; set; }
        public string Opis { get; set; }
        public string KrotkiOpis { get; set; }
        public string JM { get; set; }
        public string EAN { get; set; }
        public string Symbol_dostawca { get; set; }
        public string PKWIU { get; set; }
        public string ProductUrl { get; set; } = string.Empty;
        public bool Sparowany { get; set; }
        public int SymbolzSubiektGT { get; set; }
        /// <summary>
        /// Nullable and left untouched by the constructor, so it is null until set.
        /// </summary>
        public DateTime? EditDate { get; set; }
        public string Notes { get; set; }
        public string Szerokosc { get; set; } = string.Empty;
        public string Wysokosc { get; set; } = string.Empty;
        public string Dlugosc { get; set; } = string.Empty;
        public string DimensionUnit { get; set; } = "m";
        public string Lokalizacja { get; set; } = string.Empty;
        public string PoleDodatkowe1 { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }
        public string StanDostepnosci { get; set; }
        public string Aktywny { get; set; }
        public bool IsBundle { get; set; }

        public Produkty()
        {
            // Eksport starts true and Sparowany false. Text fields become empty except JM, which
            // becomes "szt.", and Producent, which becomes "-", so an unfilled record still
            // carries those two values.
            this.SymbolzSubiektGT = 0;
            this.Sparowany = false;
            this.Eksport = true;
            this.Id = 0;
            this.PoleDodatkowe4 = string.Empty;
            this.Notes = string.Empty;
            this.PoleDodatkowe3 = string.Empty;
            this.PoleDodatkowe2 = string.Empty;
            this.PoleDodatkowe1 = string.Empty;
            this.Symbol = string.Empty;
            this.Nazwa = string.Empty;
            this.Opis = string.Empty;
            this.KrotkiOpis = string.Empty;
            this.Symbol_dostawca = string.Empty;
            this.JM = "szt.";
            this.EAN = string.Empty;
            this.Producent = "-";
            this.Dostawca = string.Empty;
            this.Aktywny = string.Empty;
            this.StanDostepnosci = string.Empty;
            // The chained assignment runs right to left, setting all nine decimals to 0. StawkaVAT
            // is not in the chain, but as a decimal it is already 0.
            this.Waga=this.CenaZakup=this.CenaPromo = this.CenaNetto = this.CenaHurt = this.CenaPromoBrutto = this.CenaHurtBrutto = this.CenaBrutto = this.Ilosc = 0;

        }
    }

    /// <summary>
    /// Variant record with up to nine Cecha/Wartosc string pairs, each null until set, and its own
    /// Cena, Promo, Purchase and Ilosc values. Produkt has the same long type as Produkty.Id.
    /// </summary>
    public class Wariant
    {
        public string ProductUrl { get; set; } = string.Empty;
        public string Szerokosc { get; set; } = string.Empty;
        public string Wysokosc { get; set; } = string.Empty;
        public string Dlugosc { get; set; } = string.Empty;
        public string DimensionUnit { get; set; } = "m";
        public string PoleDodatkowe1 { get; set; } = string.Empty;
        public long Produkt { get; set; }
        public string Cecha { get; set; }
        public string Wartosc { get; set; }
        public string Cecha2 { get; set; }
        public string Wartosc2 { get; set; }
        public string Cecha3 { get; set; }
        public string Wartosc3 { get; set; }
        public string Cecha4 { get; set; }
        public string Wartosc4 { get; set; }
        public string Cecha5 { get; set; }
        public string Wartosc5 { get; set; }
        public string Cecha6 { get; set; }
        public string Wartosc6 { get; set; }
        public string Cecha7 { get; set; }
        public string Wartosc7 { get; set; }
        public string Cecha8 { get; set; }
        public string Wartosc8 { get; set; }
        public string Cecha9 { get; set; }
        public string Wartosc9 { get; set; }
        public decimal Cena { get; set; }
        public decimal Promo { get; set; }
        public decimal Purchase { get; set; }
        public decimal Ilosc { get; set; }
        public string Symbol { get; set; }
        public string EAN { get; set; }
        public long Id { get; set; }
        public bool Sparowany { get; set; }
        public int SymbolzSubiektGT { get; set; }
        public decimal Waga { get; set; }
    }

    /// <summary>
    /// Both lists start empty; DataPWDto carries one Contener as ds.
    /// </summary>
    public class Contener
    {
        public List<Produkty> Products { get; set; } = new List<Produkty>();
        public List<Wariant> Variants { get; set; } = new List<Wariant>();
    }

    public class TaxResponseDto: ResponseDto
    {
        public string TaxID { get; set; } = String.Empty;
    }
    public class ServiceResponseDto : ResponseDto
    {
        public bool IsService { get; set; }
    }
    public class TaxDataDto
    {
        public string SessionId { get; set; } = String.Empty;
        public string Symbol { get; set; } = String.Empty;
        /// <summary>
        /// Country defaults to "PL" and Magazyn to 0 when not supplied.
        /// </summary>
        public decimal TaxRate { get; set; }
        public string Country { get; set; } = "PL";
        public int Magazyn { get; set; }
    }

    public class ServiceDataDto
    {
        public string SessionId { get; set; } = String.Empty;
        public string poCzymSzkac { get; set; } = String.Empty;
        public string Symbol { get; set; } = String.Empty;
        public int Magazyn { get; set; } = 0;
    }

    /// <summary>
    /// Zdjecie holds the bytes and is null until set; Rozmiar and CRC are plain ints, and Domyslne
    /// defaults to false.
    /// </summary>
    public class DaneZdjecia
    {
        public string Nazwa { get; set; } = string.Empty;
        public string Typ { get; set; }= string.Empty;
        public int Rozmiar { get; set; }
        public bool Domyslne { get; set; }
        public byte[] Zdjecie { get; set; }
        public int CRC { get; set; }
    }
}
