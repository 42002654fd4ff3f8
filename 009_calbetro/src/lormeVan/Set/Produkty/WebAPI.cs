using System;
using calbetro.SharedCode;
using calbetro.SharedCode.webAPI.Product;

namespace lormeVan.Set.Produkty
{
    /// <summary>
    /// The products of the ERP web service (program 7): Conn holds the session id that
    /// Connection.WebAPI opened, UrlAPI the service's address; each call is one POST to the
    /// service's product side (ProductService.AddProduct, GetTax, SetInternet, SearchEAN,
    /// GetService).
    /// </summary>
    internal class WebAPI : iProdukty
    {
        private int timeout = 30;

        public string ErrMsg { get; set; } = string.Empty;

        public object Conn { get; set; }

        public object Trans { get; set; }

        public string UrlAPI { get; set; } = string.Empty;

        public Ustawienia Konfiguracja { get; set; } = new Ustawienia();

        public string GetTax(string vatSymbol, decimal vatRate)
        {
            TaxResponseDto res = Post<TaxResponseDto>("api/Product/GetTax", new TaxDataDto()
            {
                SessionId = (string)Conn,
                Symbol = vatSymbol ?? string.Empty,
                TaxRate = vatRate
            });
            return Udane(res) ? res.TaxID : string.Empty;
        }

        public string GetTax(string vatSymbol, decimal vatRate, string country)
        {
            TaxResponseDto res = Post<TaxResponseDto>("api/Product/GetTax", new TaxDataDto()
            {
                SessionId = (string)Conn,
                Symbol = vatSymbol ?? string.Empty,
                TaxRate = vatRate,
                Country = string.IsNullOrWhiteSpace(country) ? "PL" : country
            });
            return Udane(res) ? res.TaxID : string.Empty;
        }

        public bool SetSklepInternet(int articleId, bool active)
        {
            ResponseSetInternetDto res = Post<ResponseSetInternetDto>("api/Product/SetInternet", new SetInternetDto()
            {
                SessionId = (string)Conn,
                Id = articleId,
                Znacznik = active
            });
            return Udane(res);
        }

        /// <summary>
        /// Id -1 when the search failed, 0 when no product has the EAN.
        /// </summary>
        public SearchSKU SzukajEAN(string ean, int articleId)
        {
            ResponseDto res = Post<ResponseDto>("api/Product/SearchEAN", new SearchDto()
            {
                SessionId = (string)Conn,
                EAN = ean ?? string.Empty,
                SearchEAN = true
            });
            if (res == null)
                return new SearchSKU() { Id = -1 };
            return res.Result ? new SearchSKU() { Id = res.Id, Symbol = res.Symbol } : new SearchSKU();
        }

        public bool CzyUsluga(string symbol, string name, int id)
        {
            ServiceResponseDto res = Post<ServiceResponseDto>("api/Product/GetService", new ServiceDataDto()
            {
                SessionId = (string)Conn,
                Symbol = symbol ?? string.Empty,
                poCzymSzkac = Konfiguracja?.poCzymSzukacProduktu ?? string.Empty
            });
            return Udane(res) && res.IsService;
        }

        /// <summary>
        /// Sends the product with this object's settings (Konfiguracja) to the service, which adds
        /// or updates it as the settings' Typ says.
        /// </summary>
        public bool Dodaj(Produkt produkt)
        {
            ResponseDto res = Post<ResponseDto>("api/Product/add", new DataDto()
            {
                SessionId = (string)Conn,
                Konfiguracja = new calbetro.SharedCode.webAPI.Product.Ustawienia()
                {
                    IdProgramu = Konfiguracja.IdProgramu,
                    IdUstawienia = Konfiguracja.IdUstawienia,
                    Typ = Konfiguracja.Typ,
                    PoleNumerAukcji = Konfiguracja.PoleNumerAukcji,
                    poCzymSzukacProduktu = Konfiguracja.poCzymSzukacProduktu,
                    wyszukajproduktEAN = Konfiguracja.wyszukajproduktEAN
                },
                Produkt = produkt
            });
            return Udane(res);
        }

        /// <summary>
        /// A failed call keeps the service's message (or the HTTP answer when it sent none) in
        /// ErrMsg.
        /// </summary>
        private bool Udane(ResponseDto res)
        {
            if (res != null && res.Result)
                return true;
            if (res != null && !string.IsNullOrEmpty(res.Msg))
                ErrMsg = res.Msg;
            else if (string.IsNullOrEmpty(ErrMsg))
                ErrMsg = "Brak odpowiedzi z usługi ERP.";
            return false;
        }

        private T Post<T>(string resource, object body) where T : class
        {
            T res = lormeVan.Set.Connection.WebAPIRequest.Post<T>(Conn, UrlAPI, timeout, resource, body, out string errMsg);
            ErrMsg = errMsg;
            return res;
        }
    }
}
