/*
 * Pushes product parameters (traits) to a shop through a Connector, taking them from
 * Wejscie.Parametr, from a list of ParametrHelper entries, or from an XML string of cecha
 * elements. Every sending method first calls CheckConnection, which reuses or creates an
 * authenticated Connector held in a static field. Each product is resolved to a numeric id by its
 * catalogue symbol and each parameter is written with SetTraitWithValues. Problems are not thrown
 * but added to evLog (Warning for unknown products, Acces for failed login, Error for exceptions)
 * and reported through the bool result.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using ixraLio.objekty.ShopEngines.BaseLinker;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ixraLio.pl.dalvevio.www;
using Common = ixraLio.objekty.ShopEngines.BaseLinker.Common;

namespace ixraLio.Eksport.Interface.Parametr
{
    class GOShop : IParametr
    {
        /// <summary>
        /// Static, so one authenticated Connector is shared by every GOShop instance and reused
        /// while later calls use the same Url.
        /// </summary>
        private static Connector connector;
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Returns the cached connector when its Url equals Wejscie.Url; otherwise builds a new
        /// one, authenticates with Wejscie.Login and Wejscie.Pwd, and caches it only on success. A
        /// failed login returns null and clears the cache, so the next call authenticates again.
        /// Only the Url is compared, so a cached connector is reused even if the login data change.
        /// </summary>
        private Connector CheckConnection()
        {
            Connector res = null;
            try
            {
                if (connector != null && connector.Url == Wejscie.Url)
                {
                    res = connector;
                }
                else
                {
                    res = new Connector()
                    {
                        Url = Wejscie.Url
                    };
                    if (res.doAuth(Wejscie.Login, Wejscie.Pwd))
                    {
                        connector = res;
                    }
                    else
                    {
                        res = null;
                        connector = null;
                    }
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper { ErrMsg = e.Message, StackTrace = e.StackTrace, ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                connector = null;
            }
            return res;
        }

        public GOShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Sends the one parameter in Wejscie.Parametr: Symbol selects the product, while Nazwa and
        /// Wartosc become the trait name and its single value. An unknown symbol only logs a
        /// warning and still returns true. False comes from a failed login, an exception, or
        /// SetTraitWithValues returning false.
        /// </summary>
        public bool Dokladnie()
        {
            var result = true;
            var cn = CheckConnection();
            try
            {
                if (cn != null)
                {
                    var pId = cn.getProductIDOnCatalogNumer(Wejscie.Parametr.Symbol);

                    if (pId > 0)
                    {
                        result = cn.SetTraitWithValues(pId, Wejscie.Parametr.Nazwa, new string[] { Wejscie.Parametr.Wartosc });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = $"Produkt o symbolu: {Wejscie.Parametr.Symbol}. Nie istnieje w bazie danych", ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Acces });
                    result = false;
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper { ErrMsg = "Wysyłanie parametrów. Opis:" + e.Message, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = e.StackTrace });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same steps as the parameterless call, but for many entries over one connection, each
        /// possibly for a different product.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            var result = true;
            var cn = CheckConnection();
            try
            {
                if (cn != null)
                {
                    foreach (var param in parametry)
                    {
                        // An entry that already carries a positive ProduktId skips the symbol
                        // lookup. For example, ProduktId 15 goes straight to SetTraitWithValues,
                        // while ProduktId 0 with a symbol costs one lookup call first.
                        var productId = (int)param.ProduktId;
                        if (productId <= 0)
                        {
                            productId = cn.getProductIDOnCatalogNumer(param.Symbol);
                        }

                        if (productId > 0)
                        {
                            // Every entry is sent, and result stays false once any
                            // SetTraitWithValues call has failed.
                            result &= cn.SetTraitWithValues(productId, param.Parametr, new string[] { param.Wartosc });
                        }
                        else
                        {
                            // A missing product skips only this entry: the loop continues and
                            // result is unchanged.
                            evLog.Add(new EventLogHelper { ErrMsg = $"Produkt o symbolu: {param.Symbol}. Nie istnieje w bazie danych", ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                        }
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Acces });
                    result = false;
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop, so entries after the failing one are not sent.
                evLog.Add(new EventLogHelper { ErrMsg = "Wysyłanie parametrów. Opis:" + e.Message, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = e.StackTrace });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds one ProductFeatures per distinct symbol attribute, in order of first appearance.
        /// For example, cecha elements with symbols A, B, A give two items: A with two features and
        /// B with one. An absent attribute casts to null. Features is a deferred query, evaluated
        /// when Szybko iterates it.
        /// </summary>
        private IEnumerable<ProductFeatures> PrepareData(string xmlString)
        {
            return XDocument.Parse(xmlString)
            .Descendants("cecha")
            .GroupBy(xParam => (string)xParam.Attribute("symbol"))
            .Select(productParameters => new ProductFeatures()
            {
                ProductSku = productParameters.Key,
                Features = productParameters.Select(xFeat =>
                    new Common.Feature()
                    {
                        name = (string)xFeat.Attribute("parametr"),
                        value = (string)xFeat.Attribute("wartosc")
                    }
                )
            });
        }

        /// <summary>
        /// Malformed XML makes XDocument.Parse throw inside the try, which is logged and returns
        /// false.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            var result = true;
            var cn = CheckConnection();
            try
            {
                if (cn != null)
                {
                    var parametry = PrepareData(xmlString);
                    foreach (var param in parametry)
                    {
                        var pId = cn.getProductIDOnCatalogNumer(param.ProductSku);

                        if (pId > 0)
                        {
                            foreach (Common.Feature feat in param.Features)
                            {
                                // As above, result stays false once any feature has failed.
                                result &= cn.SetTraitWithValues(pId, feat.name, new string[] { feat.value });
                            }
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper { ErrMsg = $"Produkt o symbolu: {param.ProductSku}. Nie istnieje w bazie danych", ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                        }
                    }
                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", ShopId = Wejscie.IdUstawienia, Type = EventType.Acces });
                    result = false;
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper { ErrMsg = "Wysyłanie parametrów. Opis:" + e.Message, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = e.StackTrace });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Reading parameters back is not supported here: it logs a Notify entry and returns null,
        /// so callers must handle null.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notify });
            return null;
        }

        /// <summary>
        /// Groups one symbol's features so that the product id lookup runs once per product rather
        /// than once per feature.
        /// </summary>
        private class ProductFeatures
        {
            public string ProductSku { get; set; }
            public IEnumerable<Common.Feature> Features { get; set; }
        }
    }
}
