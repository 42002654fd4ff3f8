/*
 * Moves product parameters (features) between the ERP and BaseLinker in both directions. For
 * export, Dokladnie(list) or Szybko(xml) turns its input into one ProductFeatures per SKU through
 * a PrepareData overload. SendMultipleProductsFeatures then sends each SKU with SendFeatures. For
 * import, Pobierz calls DownloadBaseLinkerProducts, which gets product ids from GetProductsList
 * and fetches product details in chunks, then flattens the features into Parametr rows. Every step
 * uses the inherited BaseLinkerConnector and writes its failures into evLog, tagged with
 * Wejscie.IdUstawienia.
 */
using bralaVik.Helpers.Tools;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.ERP.web;
using BaseLinkerHelper = ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerHelper;
using ixraLio.objekty.ShopEngines.BaseLinker.Common;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;

namespace ixraLio.Eksport.Interface.Parametr
{
    class BaseLinker : ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerConnectableWithInput, IParametr
    {
        private output _wyjscie;
        public output Wyjscie
        {
            get { return _wyjscie; }
            set { _wyjscie = value; }
        }

        /// <summary>
        /// Collects error and warning entries from every operation on this instance; only the
        /// constructor assigns a list, so entries from successive calls keep adding up.
        /// </summary>
        private List<bralaVik.Helpers.New.EventLogHelper> _evLog;

        public List<bralaVik.Helpers.New.EventLogHelper> evLog
        {
            get { return _evLog; }
            set { _evLog = value; }
        }

        /// <summary>
        /// Creates Wejscie here as well, because every evLog entry reads Wejscie.IdUstawienia.
        /// </summary>
        public BaseLinker() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        /// <summary>
        /// This overload is not supported: it only logs a not-implemented error and returns false.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
                ErrMsg = Constants.EventLog.INTERFACE_NOT_IMPLEMENTED,
                ShopId = Wejscie.IdUstawienia,
                Type = bralaVik.Helpers.New.EventType.ERROR
            });
            return false;
        }

        /// <summary>
        /// Returns true even when individual products fail; those failures show up only in evLog.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            var featuresToAdd = PrepareData(parametry);
            SendMultipleProductsFeatures(featuresToAdd);
            return true;
        }

        /// <summary>
        /// Follows the same flow as the list overload, with the parameters read from XML;
        /// XDocument.Parse throws on malformed XML and nothing here catches it.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            var features = PrepareData(xmlString);
            SendMultipleProductsFeatures(features);
            return true;
        }

        /// <summary>
        /// Groups the rows by Symbol. For example, rows (A,colour,red), (A,size,M) and
        /// (B,colour,blue) give SKU A with two features and SKU B with one. Features is a deferred
        /// query over the group, so it runs only when SendFeatures enumerates it.
        /// </summary>
        private IEnumerable<ProductFeatures> PrepareData(IEnumerable<ParametrHelper> parameters)
        {
            return parameters
                .GroupBy(param => param.Symbol)
                .Select(productParameters => new ProductFeatures()
                {
                    ProductSku = productParameters.Key,
                    Features = productParameters.Select(feat => new Feature()
                    {
                        name = feat.Parametr,
                        value = feat.Wartosc
                    })
                });
        }

        /// <summary>
        /// Takes every PRODUCT element at any depth and groups the elements by their ID attribute.
        /// Each element in a group becomes one Feature built from its attributes; a missing
        /// attribute becomes null through the string cast.
        /// </summary>
        private IEnumerable<ProductFeatures> PrepareData(string xmlString)
        {
            var xRoot = System.Xml.Linq.XDocument.Parse(xmlString);
            return xRoot
                .Descendants(Constants.Element.PRODUCT)
                .GroupBy(pNode => (string)pNode.Attribute(Constants.Attribute.ID))
                .Select(productParameters => new ProductFeatures()
                {
                    ProductSku = productParameters.Key,
                    Features = productParameters.Select(xFeat => new Feature()
                    {
                        name = (string)xFeat.Attribute(Constants.Element.FEATURE_NAME),
                        value = (string)xFeat.Attribute(Constants.Element.VALUE)
                    })
                });
        }

        /// <summary>
        /// Sends one SKU at a time; a failed SKU is logged together with its SKU and the loop moves
        /// on to the next.
        /// </summary>
        private void SendMultipleProductsFeatures(IEnumerable<ProductFeatures> productsFeatures)
        {
            foreach (var productFeatures in productsFeatures)
            {
                var errorMsg = SendFeatures(productFeatures.ProductSku, productFeatures.Features);
                if (errorMsg.Error)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                    {
                        ErrMsg = errorMsg.ErrMsg,
                        ShopId = Wejscie.IdUstawienia,
                        SKU = productFeatures.ProductSku,
                        Type = bralaVik.Helpers.New.EventType.ERROR
                    });
                }
            }
        }

        private class ProductFeatures
        {
            private string _productSku;
            public string ProductSku
            {
                get { return _productSku; }
                set { _productSku = value; }
            }
            private IEnumerable<Feature> _features;
            public IEnumerable<Feature> Features
            {
                get { return _features; }
                set { _features = value; }
            }
        }

        /// <summary>
        /// Result of one send: the Error flag decides whether the caller logs anything, and ErrMsg
        /// becomes the log text.
        /// </summary>
        public class ErrorMsg
        {
            private bool _error;
            public bool Error
            {
                get { return _error; }
                set { _error = value; }
            }
            private string _errMsg;
            public string ErrMsg
            {
                get { return _errMsg; }
                set { _errMsg = value; }
            }
        }

        /// <summary>
        /// Looks up the BaseLinker product id for the SKU. Any status other than OK returns an
        /// error carrying the status name, and no request is sent.
        /// </summary>
        private ErrorMsg SendFeatures(string productSku, IEnumerable<Feature> features)
        {
            var errorMsg = new ErrorMsg() { Error = false, ErrMsg = Constants.EventLog.INTERFACE_NOT_IMPLEMENTED };

            var productId = BaseLinkerHelper.SearchProductIdBySymbol(BaseLinkerConnector, productSku, string.Empty, false, false);

            if (productId.Status != BaseLinkerHelper.ProductIdInfo.SearchStatus.OK)
            {
                errorMsg.Error = true;
                errorMsg.ErrMsg = productId.Status.ToString();
                return errorMsg;
            }

            // The request reuses the found product_id and the product's current name, together
            // with the new feature set.
            var addDoc = new objekty.ShopEngines.BaseLinker.Requests.Add.AddProduct()
            {
                product_id = productId.Id,
                name = productId.ProductName,
                features = features
            };


            // A null response counts as a failure, and the connector's own ErrorMsg is appended to
            // the message.
            if (BaseLinkerConnector.SendRequest<objekty.ShopEngines.BaseLinker.Responses.Add.AddProduct>(addDoc) == null)
            {
                errorMsg.ErrMsg = Constants.Error.API_DOCUMENT_NOT_SENT + BaseLinkerConnector.ErrorMsg;
                errorMsg.Error = true;
                return errorMsg;
            }

            return errorMsg;
        }

        /// <summary>
        /// Returns the flattened, de-duplicated parameters when products exist; when none come back
        /// it logs a warning and returns null.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            var list = new List<Parametr>();

            var products = DownloadBaseLinkerProducts();

            if (products != null && products.Count() > 0)
            {
                foreach (var product in products.Where(x => x.features != null).ToList())
                {
                    // Each feature is a string array holding the name at index 0 and the value at
                    // index 1. For example, ["colour","red"] on SKU A becomes Parametr
                    // A/colour/red.
                    foreach (string[] feature in product.features.ToList())
                    {
                        var par = new Parametr();
                        par.Symbol = product.sku;
                        par.Nazwa = feature.GetValue(0).ToString();
                        par.Wartosc = feature.GetValue(1).ToString();

                        // Skips rows already in the list with the same Symbol, Nazwa and Wartosc.
                        if (list.Where(a => a.Symbol == par.Symbol && a.Nazwa == par.Nazwa && a.Wartosc == par.Wartosc).Count() == 0)
                        {
                            list.Add(par);
                        }
                        
                    }
                }
                return list;
            }
            else if (products.Count() == 0)
            {
                // Reached when the download produced no products, including the case where every
                // request failed and was already logged.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = Constants.EventLog.NO_RECORD_FOUND,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.WARN
                });
            }
            else
            {
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = Constants.EventLog.INTERFACE_NOT_IMPLEMENTED,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.ERROR
                });
            }

            return null;
        }

        /// <summary>
        /// Always returns a list and never null; chunks whose request fails are logged and skipped,
        /// so the result may be partial.
        /// </summary>
        private IEnumerable<GetProductsData.Product> DownloadBaseLinkerProducts()
        {
            var products = new List<GetProductsData.Product>();

            var ids = GetProductsList();

            if (ids.Count() > 0)
            {
                // Removes duplicate ids before passing them to ChunkBy(50), and sends one
                // GetProductsData request per group.
                foreach (var productIds in ids.Select(x => x.product_id).Distinct().ToList().ChunkBy(50))
                {
                    var request = new objekty.ShopEngines.BaseLinker.Requests.Get.GetProductsData();
                    request.products = productIds;
                    var response = BaseLinkerConnector.SendRequest<GetProductsData>(request);

                    if (response == null)
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = Constants.Error.API_DOCUMENT_NOT_SENT + BaseLinkerConnector.ErrorMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.ERROR
                        });
                    }
                    else
                    {
                        // Keeps only the values of the products collection from the response.
                        products.AddRange(response.products.Select(x => x.Value));
                    }
                }
                return products;
            }

            return new List<GetProductsData.Product>();
        }

        /// <summary>
        /// Sends a GetProductsList request with no fields set; on failure it logs the error and
        /// returns an empty list, so the caller sees zero ids.
        /// </summary>
        private IEnumerable<GetProductsList.DataRow> GetProductsList()
        {
            var request = new objekty.ShopEngines.BaseLinker.Requests.Get.GetProductsList();
            var response = BaseLinkerConnector.SendRequest<GetProductsList>(request);

            if (response == null)
            {
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = Constants.Error.API_DOCUMENT_NOT_SENT + BaseLinkerConnector.ErrorMsg,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.ERROR
                });
                return new List<GetProductsList.DataRow>();
            }

            return response.products;
        }
    }
}
