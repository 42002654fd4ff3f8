/*
 * Sends stock for products and attribute rows to a shop's StockManager endpoint in one POST
 * through the static Shops.ShopWareREST helper, after setting credentials and authorizing against
 * Wejscie.Url. Each qualifying product becomes a Stock record with article number, physical and
 * available stock, purchase price and a mapped warehouse code. The single response decides the
 * outcome for all input products, including those left out of the batch. Each one is added to the
 * report, marked received on success and not received otherwise.
 */
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.StockManager;
using ixraLio.ERP.wyslij.stany;
using ixraLio.objekty;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ixraLio.Eksport.Interface.Stany
{
    class ShopWareREST : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref ERP.wyslij.stany.produkty _raport)
        {
            // The helper is static, so credentials and authorization are shared state and must be
            // set before DoRequest.
            Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<Eksport.Shops.Definitions.ShopWareREST.Manage.StockManager.Stock> _stockForUpdate = new List<Eksport.Shops.Definitions.ShopWareREST.Manage.StockManager.Stock>();

            foreach (ERP.wyslij.stany.produkt _productItem in Wejscie.Stany.Produkty)
            {
                // A row is sent when it is flagged CzyAtrybut or has CzyMaAtrubuty false; rows
                // with attributes that are not themselves attributes are skipped.
                if (_productItem.CzyAtrybut || !_productItem.CzyMaAtrubuty)
                {
                    Eksport.Shops.Definitions.ShopWareREST.Manage.StockManager.Stock _stockUpdateItem = new Eksport.Shops.Definitions.ShopWareREST.Manage.StockManager.Stock();

                    int _productId = 0;
                    int.TryParse(_productItem.IdSklepu, out _productId);

                    decimal _purchasePrice = 0.00M;
                    // An unparsable CenaZakupu gives 0. decimal.TryParse uses the current culture,
                    // so whether "12,50" or "12.50" parses depends on it.
                    decimal.TryParse(_productItem.CenaZakupu, out _purchasePrice);

                    _stockUpdateItem.articleNumber = _productItem.Symbol;
                    // Casting to int drops fractions, so 4.9 is sent as 4; IloscAll below is
                    // treated the same way.
                    _stockUpdateItem.physicalStock = (int)_productItem.Ilosc;
                    _stockUpdateItem.purchasePrice = _purchasePrice;
                    _stockUpdateItem.availableStock = (int)_productItem.IloscAll;

                    string _warehouseCode = string.Empty;
                    // Two warehouse symbols are remapped; any other symbol, including null, is
                    // passed unchanged.
                    switch (_productItem.SymbolMagazynu)
                    {
                        case "MAG":
                            _warehouseCode = "SK";
                            break;
                        case "PUŁ":
                            _warehouseCode = "PU";
                            break;
                        default:
                            _warehouseCode = _productItem.SymbolMagazynu;
                            break;
                    }

                    _stockUpdateItem.warehouse = _warehouseCode;

                    _stockForUpdate.Add(_stockUpdateItem);
                }

            }
            Eksport.Shops.Definitions.ShopWareREST.Response _response;
            _response = Eksport.Shops.ShopWareREST.DoRequest<Eksport.Shops.Definitions.ShopWareREST.Response>("StockManager", SendHelperREST.TypeREST.POST, _stockForUpdate);
            if (_response != null && _response.success)
            {
                foreach (ERP.wyslij.stany.produkt _productItem in Wejscie.Stany.Produkty)
                {
                    // Msg is "Update" on both paths; only Odebrano tells success from failure.
                    _productItem.Odebrano = true;
                    _productItem.Msg = "Update";
                    _raport.Produkty.Add(_productItem);
                }
                return true;
            }
            else
            {
                foreach (ERP.wyslij.stany.produkt _productItem in Wejscie.Stany.Produkty)
                {
                    _productItem.Odebrano = false;
                    _productItem.Msg = "Update";
                    _raport.Produkty.Add(_productItem);
                }
                // Uses the response message, or the helper's last raw body when no response object
                // was read.
                ErrMsg = _response?.message ?? $"Błąd krytyczny, prosimy o zweryfikowanie odpowiedzi serwera: {SendHelperREST.LastResponseBody}";
                return false;
            }

        }

        public bool IsImplemented(string webserwis)
        {
            // Returns true for every webserwis value.
            return true;
        }
    }
}
