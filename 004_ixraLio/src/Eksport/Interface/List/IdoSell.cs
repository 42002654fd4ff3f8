/*
 * Registers the tracking numbers of each shipping label as delivery packages on a shop order,
 * creating new packages or updating existing ones. Each entry's outcome goes into its Msg and
 * Odebrano. The client is authorized once before the loop. For each entry it fetches the order's
 * current packages, builds one request holding one package per tracking number taken from Numer,
 * and reuses existing package ids by position. It then sends the whole set with a single POST or
 * PUT and collects any fault strings from the reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class IdoSell : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public IdoSell()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Returns true when all entries were visited. An exception ends the loop early, sets
        /// ErrMsg and returns false.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool xReturn = false;

            try
            {
                // The client takes the connection string and CzasPostoju.
                Shops.IdoSell xShopService = new Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);

                xShopService.SetAuthorizationParams(Wejscie.Login);
                xShopService.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // OuterID "0" marks an unmapped carrier. The entry fails with a message naming
                    // x.Separator, and no request is sent.
                    if (x.OuterID == "0")
                    {
                        x.Odebrano = false;
                        x.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany w MarketPlace->Ustawienia wybierasz ustawienie Marketplace a następnie mapowanie w zakładce \"Mapa dostaw\" ", x.Separator);
                        continue;
                    }

                    // Existing packages are looked up by Dok_Id. A null result means no ids are
                    // reused and the request stays a POST.
                    Status.Response.IdoSell.Packages.Get.Packages xRespPackages = xShopService.DoRequest<Status.Response.IdoSell.Packages.Get.Packages>(string.Format("orders/packages?orderNumbers={0}", x.Dok_Id), SendHelperREST.TypeREST.GET);

                    Status.Request.IdoSell.Packages.AddPackages xParams = new Status.Request.IdoSell.Packages.AddPackages
                    {
                        @params = new Status.Request.IdoSell.Packages.Params
                        {
                            orderPackages = new Status.Request.IdoSell.Packages.Orderpackage[1] {
                                new Status.Request.IdoSell.Packages.Orderpackage{
                                    eventId = x.Dok_Id,
                                    eventType = "order"
                                }
                            }
                        }
                    };

                    string[] xPackagesArray;

                    // Numer is split on commas if it contains any, otherwise on spaces. For
                    // example, "A1, B2" gives "A1" and " B2", and "A1 B2" gives "A1" and "B2".
                    if (x.Numer.Contains(","))
                    {
                        xPackagesArray = x.Numer.Split(',');
                    }
                    else
                    {
                        xPackagesArray = x.Numer.Split(' ');
                    }

                    // Trimming and dropping empty pieces turns "A1, ,B2 " into A1 and B2, so
                    // doubled separators don't create packages. If Numer yields no pieces, the
                    // request is still sent with an empty package array.
                    xPackagesArray = xPackagesArray.Select(p => p.Trim()).Where(p => p.Length > 0).ToArray();

                    // One package slot is created for each non-empty split piece.
                    xParams.@params.orderPackages[0].packages = new Status.Request.IdoSell.Packages.Package[xPackagesArray.Length];

                    // xTrakcer indexes both the new package array and the fetched results, so the
                    // n-th tracking number is paired with the n-th existing package.
                    int xTrakcer = 0;
                    // The verb starts as POST and becomes PUT as soon as any package gets an
                    // existing id, and it never switches back. One match therefore makes the whole
                    // request a PUT.
                    SendHelperREST.TypeREST xTypeRest = SendHelperREST.TypeREST.POST;

                    foreach (string xPackage in xPackagesArray)
                    {
                        long? xIDPackage = null;

                        if (xRespPackages != null)
                        {
                            // An existing id is reused only when results has an entry at this
                            // position and its id is positive. With two existing packages and
                            // three numbers, the first two numbers carry ids and the third does
                            // not.
                            if (xRespPackages.results.Length > 0 && xRespPackages.results.Length > xTrakcer)
                            {
                                if (xRespPackages.results[xTrakcer].deliveryPackage.deliveryPackageId != null && xRespPackages.results[xTrakcer].deliveryPackage.deliveryPackageId > 0)
                                {
                                    xIDPackage = xRespPackages.results[xTrakcer].deliveryPackage.deliveryPackageId;
                                }
                            }
                        }

                        xParams.@params.orderPackages[0].packages[xTrakcer] = new Status.Request.IdoSell.Packages.Package{
                            courierId = x.OuterID, 
                            deliveryPackageNumber = xPackage.Trim()
                        };

                        if (xIDPackage != null)
                        {
                            xParams.@params.orderPackages[0].packages[xTrakcer].deliveryPackageId = xIDPackage;
                            xTypeRest = SendHelperREST.TypeREST.PUT;
                        }

                        xTrakcer++;
                    }

                    // All packages for the entry go out in a single request.
                    Status.Response.IdoSell.Packages.AddPackages xRequest = xShopService.DoRequest<Status.Response.IdoSell.Packages.AddPackages>("orders/packages", xTypeRest, xParams);

                    // Only a 200 reply is inspected further. Fault strings from every result are
                    // concatenated with no separator, and any fault fails the entire entry.
                    if (xShopService.LastStatusCode == 200)
                    {
                        if (xRequest.results.Length > 0)
                        {
                            string xErrors = string.Empty;

                            foreach (Status.Response.IdoSell.Packages.Result z in xRequest.results)
                            {
                                foreach (Status.Response.IdoSell.Packages.Packagesresult c in z.packagesResults)
                                {
                                    if (c.errors != null && !string.IsNullOrEmpty(c.errors.faultString))
                                    {
                                        xErrors += c.errors.faultString;
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(xErrors))
                            {
                                x.Msg = xErrors;
                                x.Odebrano = false;
                            }
                            else
                            {
                                x.Msg = "OK";
                                x.Odebrano = true;
                            }
                        }
                        else
                        {
                            // A 200 reply with an empty results array still counts as failure.
                            x.Msg = "Brak komunikatu";
                            x.Odebrano = false;
                        }
                    }
                    else
                    {
                        // Any code other than 200 fails the entry with the reply body and the
                        // code.
                        x.Msg = string.Format("Błąd przy wysyłaniu informacji o przesyłce: {1}. Kod odpowiedzi: {0} ", xShopService.LastStatusCode, xShopService.LastResponseBody);
                        x.Odebrano = false;
                    }
                }

                xReturn = true;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                xReturn = false;
            }


            return xReturn;
        }
    }
}
