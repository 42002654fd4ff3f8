/*
 * Pushes related-product links to a Shoper shop through its REST API. Szybka authenticates and
 * keeps only links whose master and slave ids are both positive. For each master it builds a list
 * of related product ids, optionally checking each slave in the shop first by id and then by EAN.
 * Depending on RemoveSlave, that list either replaces or is merged with the master's current
 * related products, and it is sent in a PUT to products/{MasterId}. The two GetProduct overloads
 * perform the shop lookups.
 */
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using ixraLio.ERP.raporty.powiazane;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Powiazany
{
    internal class ShoperREST : IPowiazany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public ShoperREST() 
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        /// <summary>
        /// Looks up a product by stock EAN. Returns the first match, or null when the request
        /// yields null or no items.
        /// </summary>
        private Product GetProduct(string _ean, Eksport.Shops.ShoperREST conn)
        {
            Filters fp = new Filters()
            {
                stock_ean = _ean
            };

            List<Product> list = conn.DoListRequest<
                Eksport.Shops.Definitions.ShoperRest.Products.List,
                Product>
                ("products", SendHelperREST.TypeREST.GET, fp, false, 4);

            if (list != null && list.Count > 0)
            {
                return list.FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Same lookup filtered by product_id. Null means the shop returned no product with this
        /// id.
        /// </summary>
        private Product GetProduct(int _id, Eksport.Shops.ShoperREST conn)
        {
            Filters fp = new Filters()
            {
                product_id = _id
            };

            List<Product> list = conn.DoListRequest<
                Eksport.Shops.Definitions.ShoperRest.Products.List,
                Product>
                ("products", SendHelperREST.TypeREST.GET, fp, false, 4);

            if (list != null && list.Count > 0)
            {
                return list.FirstOrDefault();
            }
            return null;
        }
        public bool Szybka()
        {
            ErrMsg = string.Empty;
            bool rm = false;
            try
            {
                // Authorization parameters must be set before ForceAuthorizationIfNecessary. The
                // same connection is reused for every lookup and PUT below.
                Eksport.Shops.ShoperREST conn = new Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);

                // Links with a zero or negative MasterId or SlaveId are dropped. If none remain,
                // nothing is sent and false is returned.
                List<ixraLio.ERP.raporty.powiazane.Powiazany> PowiązaniaMapowane = Wejscie.Powiazany.Powiazane.Cast<ixraLio.ERP.raporty.powiazane.Powiazany>()
                    .Where(a => a.MasterId > 0 && a.SlaveId > 0)
                    .ToList();

                if (PowiązaniaMapowane.Count > 0)
                {
                    // One pass runs per distinct combination of MasterId, Master and RemoveSlave,
                    // so a master that appears with two RemoveSlave values is processed twice.
                    foreach (var pwApi in PowiązaniaMapowane.GroupBy(a => new
                    {
                        a.MasterId,
                        a.Master,
                        a.RemoveSlave,
                    }).ToList())
                    {
                        // Slaves come from all mapped links of this master, excluding self-links
                        // and accessories. When none remain, no request is made for the master,
                        // even if RemoveSlave is set.
                        var powiazaneDlaId = PowiązaniaMapowane.Where(a => a.MasterId == pwApi.Key.MasterId && a.SlaveId != pwApi.Key.MasterId && !a.Akcesoria)
                            .ToList();

                        if (powiazaneDlaId.Count > 0)
                        {
                            Eksport.Shops.Definitions.ShoperRest.Manage.Related.Product r = new Eksport.Shops.Definitions.ShoperRest.Manage.Related.Product()
                            {
                                product_id = pwApi.Key.MasterId
                            };

                            List<int> newRelated = new List<int>();

                            // Grouping by SlaveId handles each slave once. The check on newRelated
                            // also keeps an id from being added twice.
                            foreach (var powApi2 in powiazaneDlaId
                                .GroupBy(a => a.SlaveId)
                                .ToList())
                            {
                                if (newRelated.Where(a => a == powApi2.Key).Count() == 0)
                                {
                                    bool skip = false;
                                    int sourceId = powApi2.Key;

                                    var prZrodlo = powiazaneDlaId.Where(a => a.SlaveId == sourceId).FirstOrDefault();
                                    // skip set to true means the id is kept. Without CheckId, the
                                    // slave id is kept as given. With CheckId, it is kept if the
                                    // shop has that product id; otherwise its EAN is looked up and
                                    // the shop's product_id is used instead. For example, slave 15
                                    // is unknown but its EAN matches product 42, so 42 is added.
                                    // With no match, or an empty EAN, the slave is dropped.
                                    if (prZrodlo.CheckId)
                                    {
                                        var rprZrodloMapowanie = GetProduct(sourceId, conn);
                                        if (rprZrodloMapowanie != null)
                                        {
                                            skip = true;
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(prZrodlo.EAN))
                                            {
                                                rprZrodloMapowanie = GetProduct(prZrodlo.EAN, conn);
                                                if (rprZrodloMapowanie != null)
                                                {
                                                    sourceId = rprZrodloMapowanie.product_id;
                                                    skip = true;
                                                }
                                                else
                                                {
                                                    skip = false;
                                                }
                                            }
                                            else
                                            {
                                                skip = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        skip = true;
                                    }

                                    if (skip)
                                    {
                                        newRelated.Add(sourceId);
                                    }
                                }
                            }

                            // RemoveSlave first clears the master's related list with an empty
                            // PUT, whose result is ignored. The later PUT then sends only the
                            // newly built ids.
                            if (pwApi.Key.RemoveSlave)
                            {
                                r.related = new List<int>();

                                conn.DoRequest<bool>(
                                    string.Format("products/{0}", pwApi.Key.MasterId),
                                    SendHelperREST.TypeREST.PUT,
                                    r,
                                    false
                                );
                            }
                            else
                            {
                                // Otherwise the master's existing related ids are appended after
                                // the new ones, skipping duplicates. For example, new ids [42, 7]
                                // and existing [7, 9] give [42, 7, 9]. If the master is not found,
                                // only the new ids are sent.
                                var rprMapowanie = GetProduct(pwApi.Key.MasterId, conn);
                                if (rprMapowanie != null)
                                {
                                    if (rprMapowanie.related.Count() > 0)
                                    {
                                        foreach (var relA in rprMapowanie.related)
                                        {
                                            if (newRelated.Where(a => a == relA).Count() == 0)
                                            {
                                                newRelated.Add(relA);
                                            }
                                        }
                                    }
                                }
                            }

                            r.related = newRelated;
                            // A failed PUT adds a message naming the master but does not stop the
                            // loop. Messages are concatenated with no separator.
                            if (!conn.DoRequest<bool>(
                              string.Format("products/{0}", pwApi.Key.MasterId),
                              SendHelperREST.TypeREST.PUT,
                              r,
                              false
                              ))
                            {
                                ErrMsg += string.Format("Produkt *{0}*. Błąd przy dodawaniu produktów podobnych.", pwApi.Key.Master);
                            }
                        }
                    }

                    // True once every master group is processed, even if some PUTs failed. Those
                    // failures appear only in ErrMsg.
                    rm = true;
                }
                else
                {
                    ErrMsg += "Brak produktów powiązanych w sklepie.";
                    rm = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends processing and returns false. Requests already sent are not
                // undone.
                ErrMsg += ex.Message;
                rm = false;
            }

            return rm;
        }
    }
}
