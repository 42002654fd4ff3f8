/*
 * Sends one batched warehouse quantity update for every product that has a positive product id and
 * a positive warehouse id, as a PUT through the Shops.SellyAPI helper. The helper gets the
 * connection string and settings id, then the credentials, and must authorize against Wejscie.Url
 * before the request. Products that cannot be batched are reported at once as not received. The
 * batched ones are reported by Zglos after the request, matched back by product id and warehouse.
 * Success requires status 200 or 204 and an empty helper ErrMsg.
 */
using ixraLio.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ixraLio.Eksport.Interface.Stany
{
    class SellyAPI : IStany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public bool Czysc()
        {
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }

        public bool Export(ref ixraLio.ERP.wyslij.stany.produkty _raport)
        {
            // Stays false when no product qualifies, so an empty batch returns false without any
            // request.
            bool result = false;
            Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantities _xPostQuantities = new ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantities();
            _xPostQuantities.products = new List<Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantity>();

            NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberGroupSeparator = "";
            nfi.NumberDecimalDigits = 2;

            // Credentials are set before ForceAuthorizationIfNecessary so the authorization step
            // can use them.
            var _sellyAPI = new Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            _sellyAPI.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            _sellyAPI.ForceAuthorizationIfNecessary(Wejscie.Url);

            foreach (ixraLio.ERP.wyslij.stany.produkt _xItem in Wejscie.Stany.Produkty)
            {
                int productId = 0;
                // A non-numeric IdSklepu gives 0, which keeps the product out of the batch.
                int.TryParse(_xItem.IdSklepu, out productId);

                if (productId > 0 && _xItem.ShopWarehouse.HasValue && _xItem.ShopWarehouse.Value > 0)
                {
                    Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantity _xPostQuantity = new ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantity();
                    // The sent quantity comes from StockDecision.ResolveSellyQuantity, given
                    // physical stock, virtual stock, Ilosc and the SellyStanDostawcyJakoNull
                    // setting.
                    _xPostQuantity.quantity = StockDecision.ResolveSellyQuantity(_xItem.StanFizyczny, _xItem.StanWirtualny, _xItem.Ilosc, Wejscie.SellyStanDostawcyJakoNull);
                    _xPostQuantity.product_id = productId;
                    _xPostQuantity.warehouse_id = _xItem.ShopWarehouse.Value;
                    _xPostQuantities.products.Add(_xPostQuantity);
                }
                else
                {
                    // A positive warehouse here means the product id was not positive; otherwise
                    // the warehouse is missing or not positive.
                    if (_xItem.ShopWarehouse.HasValue && _xItem.ShopWarehouse.Value > 0)
                    {
                        _xItem.Msg = "Brak magazynu dla produktu";
                    }
                    else
                    {
                        _xItem.Msg = "Brak ID produktu lub ID magazynu";
                    }
                    _xItem.Odebrano = false;
                    _raport.Produkty.Add(_xItem);
                }
            }

            if (_xPostQuantities != null && _xPostQuantities.products.Count() > 0)
            {
                result = false;
                _sellyAPI.DoRequest<Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantities>("products/helper/warehouse_quantity", SendHelperREST.TypeREST.PUT, _xPostQuantities);

                // Only 200 and 204 count as accepted; any other status takes the outer else
                // branch.
                if (_sellyAPI.LastStatusCode == 204 || _sellyAPI.LastStatusCode == 200)
                {
                    // Even with an accepted status, a non-empty helper ErrMsg routes the batch to
                    // the failure path.
                    if (string.IsNullOrWhiteSpace(_sellyAPI.ErrMsg))
                    {
                        //Aktualizowane poprawnie
                        result = true;

                        Zglos(_xPostQuantities, _raport, true, "OK");
                    }
                    else
                    {
                        string _strLogReport = string.Empty;
                        // On failure the batched products are added to the report as not received,
                        // carrying the error detail.
                        Eksport.Shops.Definitions.SellyAPI.Attributes.Error _error = JsonConvert.DeserializeObject<Eksport.Shops.Definitions.SellyAPI.Attributes.Error>(_sellyAPI.LastResponseBody);
                        // message_detail from the response body is preferred over the helper's
                        // ErrMsg. If both are empty, products get an empty message.
                        if (_error != null && !string.IsNullOrWhiteSpace(_error.message_detail))
                        {
                            _strLogReport = _error.message_detail;
                        }
                        else if (!string.IsNullOrWhiteSpace(_sellyAPI.ErrMsg))
                        {
                            _strLogReport = _sellyAPI.ErrMsg;
                        }

                        ErrMsg = _strLogReport;
                        Zglos(_xPostQuantities, _raport, false, _strLogReport);

                        result = false;
                    }
                }
                else
                {
                    string _strLogReport = string.Empty;
                    // A rejected status is handled the same way: the batch is reported as not
                    // received with the best available error text.
                    Eksport.Shops.Definitions.SellyAPI.Attributes.Error _error = JsonConvert.DeserializeObject<Eksport.Shops.Definitions.SellyAPI.Attributes.Error>(_sellyAPI.LastResponseBody);
                    if (_error != null && !string.IsNullOrWhiteSpace(_error.message_detail))
                    {
                        _strLogReport = _error.message_detail;
                    }
                    else if (!string.IsNullOrWhiteSpace(_sellyAPI.ErrMsg))
                    {
                        _strLogReport = _sellyAPI.ErrMsg;
                    }

                    ErrMsg = _strLogReport;
                    Zglos(_xPostQuantities, _raport, false, _strLogReport);

                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Marks the products of the sent batch with the shop's answer and adds them to the report.
        /// </summary>
        private void Zglos(Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantities _xPostQuantities, ixraLio.ERP.wyslij.stany.produkty _raport, bool odebrano, string msg)
        {
            foreach (Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantity response in _xPostQuantities.products)
            {
                // Matches by comparing IdSklepu to product_id.ToString(). An IdSklepu of "012"
                // parsed to 12 does not match "12", so that product is not reported. With
                // duplicate entries, only the first match is updated, and it is added once per
                // batch entry.
                var product = Wejscie.Stany.Produkty.Cast<ERP.wyslij.stany.produkt>().Where(a => a.IdSklepu == response.product_id.ToString() && a.ShopWarehouse == response.warehouse_id).FirstOrDefault();
                if (product != null)
                {
                    product.Odebrano = odebrano;
                    product.Msg = msg;
                    _raport.Produkty.Add(product);
                }
            }
        }

        public bool IsImplemented(string webserwis)
        {
            // Sets the not-implemented message and returns false for any webserwis.
            ErrMsg = "Metoda nie jest zaimplementowana.";
            return false;
        }
    }
}
