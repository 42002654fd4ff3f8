/*
 * Sends product parameters to a RedCart shop through its template API. A parameter name is a
 * template value inside a product template, and a product is linked to template values together
 * with a text value. Dokladnie(List) reads existing templates and values, creates any missing
 * ones, collects the resulting ids, and links them all to one product in a single final request.
 * DokladnieOld does the same with one fixed template name. The remaining interface methods only
 * log a Notify entry.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates;
using ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplatesValues;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Parametr
{
    class Redcart : IParametr
    {
        /// <summary>
        /// Ids gathered for one parameter before the link request: IdSzablonu is the template id,
        /// IdWartosci the template value id, IdProduktu the shop product id, and Wartosc the text
        /// sent as value. Nazwa is kept but not sent.
        /// </summary>
        public class ParametrDefinicja
        {
            public string Nazwa { get; set; }
            public string Wartosc { get; set; }
            public int IdSzablonu { get; set; }
            public int IdWartosci { get; set; }
            public long IdProduktu { get; set; }
        }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Redcart()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Not supported for RedCart: logs a Notify entry and returns false.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notify });
            return false;
        }

        /// <summary>
        /// Returns false with a warning only when no entry has a positive ProduktId. Otherwise it
        /// returns true whatever the individual requests return, so a failed add request shows only
        /// as a missing link.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            // Maps each template name to its template id. It is filled once per distinct group
            // name, so each template is looked up or created only once.
            var dic = new Dictionary<string, int>();
            // The first positive ProduktId is used for all entries; Symbol is not used to find the
            // product. For example, ids 0, 42, 57 give 42, and the entry carrying 57 is also
            // linked to product 42.
            var prodId = parametry.Where(a => a.ProduktId > 0).Select(a => a.ProduktId).FirstOrDefault();

            if (prodId == 0)
            {
                evLog.Add(new EventLogHelper { ErrMsg = $"Nie odnaleziono produktu {parametry.Select(a => a.Symbol).FirstOrDefault()} w sklepie", ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                return false;
            }

            // The client is built from ConnStrEmo and the settings id, then given the Url for
            // authorisation before any request.
            var RC = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

            RC.SetAuthorizationParams(Wejscie.Url);

            // All existing templates are fetched once and used to decide whether a group's
            // template must be created.
            var pList = RC.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Collection, ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Products_Templates>("productsTemplates", "products_templates");

            var parameterList = new List<ParametrDefinicja>();

            foreach (var itemParameter in parametry)
            {
                // Empty or whitespace group names fall back to "parametry.example". The entry
                // itself is updated so that the second loop looks up the same name in dic.
                var templateName = String.IsNullOrWhiteSpace(itemParameter.NazwaGrupy) ? "parametry.example" : itemParameter.NazwaGrupy;
                itemParameter.NazwaGrupy = templateName;
                if (!dic.ContainsKey(templateName))
                {
                    if (!pList.Select(a => a.name).Contains(templateName))
                    {
                        var par = new List<Dictionary<string, string>>();
                        var p = new Dictionary<string, string> { { "name", templateName } };
                        par.Add(p);

                        var response = RC.DoRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Response>("productsTemplates", "add", null, par);
                        if (response != null && response.id != null)
                        {
                            // When the add request returns no id, nothing goes into dic, and the
                            // second loop then uses template id 0 for that group.
                            dic.Add(templateName, response.id.FirstOrDefault());
                        }
                    }
                    else
                    {
                        dic.Add(templateName, pList.Where(a => a.name == templateName).Select(a => a.id).FirstOrDefault());
                    }
                }
            }

            // Template values of all templates come in one request and are filtered per template
            // below.
            var valList = RC.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplatesValues.Collection, ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplatesValues.Products_Templates_Values>("productsTemplatesValues", "products_templates_values");

            if (valList != null)
            {
                foreach (var parametr in parametry)
                {
                    var templateId = 0;

                    if (dic.ContainsKey(parametr.NazwaGrupy))
                    {
                        templateId = dic[parametr.NazwaGrupy];
                    }

                    // Values are matched by name only within the entry's template. For example, a
                    // value "A" under template 3 does not count for an entry in template 5, which
                    // gets its own "A".
                    var tempValList = valList.Where(a => a.pt_id == templateId);

                    if (!tempValList.Select(a => a.name).Contains(parametr.Parametr))
                    {
                        var par = new List<Dictionary<string, string>>();
                        var p = new Dictionary<string, string> { { "pt_id", templateId.ToString() }, { "name", parametr.Parametr } };
                        par.Add(p);

                        // Values created here are not added to valList, so two entries with the
                        // same name and template each send an add request. The entry is kept only
                        // if the response carries an id.
                        var response = RC.DoRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Response>("productsTemplatesValues", "add", null, par);
                        if (response != null && response.id != null)
                        {
                            parameterList.Add(new ParametrDefinicja()
                            {
                                IdSzablonu = templateId,
                                IdWartosci = response.id.FirstOrDefault(),
                                Nazwa = parametr.Parametr,
                                Wartosc = parametr.Wartosc,
                                IdProduktu = prodId
                            });
                        }
                    }
                    else
                    {
                        parameterList.Add(new ParametrDefinicja()
                        {
                            IdSzablonu = templateId,
                            IdWartosci = tempValList.Where(a => a.name == parametr.Parametr).Select(a => a.id).FirstOrDefault(),
                            Nazwa = parametr.Parametr,
                            Wartosc = parametr.Wartosc,
                            IdProduktu = prodId
                        });
                    }

                }
            }

            // All links go out in one productsToTemplates add request, one row per parameter with
            // ptid, ptvid, products_id and value. Its response is not checked.
            if (parameterList.Count > 0)
            {
                var par = new List<Dictionary<string, string>>();
                foreach (var param in parameterList)
                {
                    var p = new Dictionary<string, string>
                    {
                        { "ptid", param.IdSzablonu.ToString() },
                        { "ptvid", param.IdWartosci.ToString() },
                        { "products_id", param.IdProduktu.ToString() },
                        { "value", param.Wartosc }
                    };
                    par.Add(p);
                }
                RC.DoRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Response>("productsToTemplates", "add", null, par);
            }
            return true;
        }

        /// <summary>
        /// Same steps as Dokladnie(List), but every entry uses the single template
        /// "parametry.example" whatever its NazwaGrupy.
        /// </summary>
        [Obsolete]
        public bool DokladnieOld(List<ParametrHelper> parametry)
        {
            var prodId = parametry.Where(a => a.ProduktId > 0).Select(a => a.ProduktId).FirstOrDefault();

            if (prodId == 0)
            {
                evLog.Add(new EventLogHelper { ErrMsg = $"Nie odnaleziono produktu {parametry.Select(a => a.Symbol).FirstOrDefault()} w sklepie", ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                return false;
            }

            var RC = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

            RC.SetAuthorizationParams(Wejscie.Url);

            var pList = RC.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Collection, ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Products_Templates>("productsTemplates", "products_templates");

            var templateId = 0;

            var parameterList = new List<ParametrDefinicja>();

            if (!pList.Select(a => a.name).Contains("parametry.example"))
            {
                var par = new List<Dictionary<string, string>>();
                var p = new Dictionary<string, string> { { "name", "parametry.example" } };
                par.Add(p);

                var response = RC.DoRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Response>("productsTemplates", "add", null, par);
                if (response != null && response.id != null)
                {
                    templateId = response.id.FirstOrDefault();
                }
            }
            else
            {
                templateId = pList.Where(a => a.name == "parametry.example").Select(a => a.id).FirstOrDefault();
            }

            // If the template could not be found or created, templateId stays 0 and no links are
            // sent, but the method still returns true.
            if (templateId > 0)
            {
                var urlParam = new Dictionary<string, string> { { "pt_id", templateId.ToString() } };

                // Here the value list is requested with pt_id as a URL parameter and is also
                // filtered by pt_id on the client.
                var valList = RC.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplatesValues.Collection, ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplatesValues.Products_Templates_Values>("productsTemplatesValues", "products_templates_values", urlParam);

                if (valList != null)
                {
                    var tempValList = valList.Where(a => a.pt_id == templateId);
                    foreach (var parametr in parametry)
                    {
                        if (!tempValList.Select(a => a.name).Contains(parametr.Parametr))
                        {
                            var par = new List<Dictionary<string, string>>();
                            var p = new Dictionary<string, string> { { "pt_id", templateId.ToString() }, { "name", parametr.Parametr } };
                            par.Add(p);

                            var response = RC.DoRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Response>("productsTemplatesValues", "add", null, par);
                            if (response != null && response.id != null)
                            {
                                parameterList.Add(new ParametrDefinicja()
                                {
                                    IdSzablonu = templateId,
                                    IdWartosci = response.id.FirstOrDefault(),
                                    Nazwa = parametr.Parametr,
                                    Wartosc = parametr.Wartosc,
                                    IdProduktu = prodId
                                });
                            }
                        }
                        else
                        {
                            parameterList.Add(new ParametrDefinicja()
                            {
                                IdSzablonu = templateId,
                                IdWartosci = tempValList.Where(a => a.name == parametr.Parametr).Select(a => a.id).FirstOrDefault(),
                                Nazwa = parametr.Parametr,
                                Wartosc = parametr.Wartosc,
                                IdProduktu = prodId
                            });
                        }

                    }
                }
            }

            if (parameterList.Count > 0)
            {
                var par = new List<Dictionary<string, string>>();
                foreach (var param in parameterList)
                {
                    var p = new Dictionary<string, string>
                    {
                        { "ptid", param.IdSzablonu.ToString() },
                        { "ptvid", param.IdWartosci.ToString() },
                        { "products_id", param.IdProduktu.ToString() },
                        { "value", param.Wartosc }
                    };
                    par.Add(p);
                }
                RC.DoRequest<ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates.Response>("productsToTemplates", "add", null, par);
            }
            return true;
        }

        /// <summary>
        /// Not supported for RedCart: logs a Notify entry and returns false.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notify });
            return false;
        }

        /// <summary>
        /// Logs a Notify entry and returns null, so callers must handle null.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notify });
            return null;
        }
    }
}
