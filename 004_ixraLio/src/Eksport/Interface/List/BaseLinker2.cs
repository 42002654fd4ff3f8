using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.List
{
    /// <summary>
    /// Sends each tracking number to Baselinker's createPackageManual and, when a status is given,
    /// sets the order status first.
    /// </summary>
    class BaseLinker2 : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public BaseLinker2()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Returns false and sets ErrMsg when an exception is thrown; otherwise returns true and
        /// failures show up only in each shipment's Msg and Odebrano.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            var FullList = _raport.Listy_przewozowe.Cast<ERP.wyslij.listy.list>().ToList();

            try
            {
                var BL = new Shops.Baselinker();

                // Reads shipments from Wejscie.List but writes results into _raport, matched by
                // OrderId.
                foreach (ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {
                    // Without a Separator the number is split on spaces, so "A B" becomes two
                    // packages; only the first character of Separator is used. Empty pieces
                    // are skipped.
                    char separator = ' ';
                    if (!string.IsNullOrEmpty(item.Separator))
                    {
                        separator = item.Separator[0];
                    }

                    var ListyPrzewozowe = item.Numer.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);

                    // A status of zero or less leaves the order status unchanged; the result of
                    // this call is not checked.
                    if (item.Status > 0)
                    {
                        var xxx = BL.Send<Shops.Definitions.Baselinker.Output.CreatePackageManual>(
                            new Shops.Baselinker.Input()
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            }, "setOrderStatus", new SetOrderStatus()
                            {
                                order_id = (int)item.OrderId,
                                status_id = item.Status
                            }
                            );
                    }

                    bool packageFailed = false;
                    foreach (string lp in ListyPrzewozowe)
                    {
                        var shopParams = new Shops.Definitions.Baselinker.Input.CreatePackageManual();
                        shopParams.order_id = (int)item.OrderId;
                        shopParams.package_number = lp;
                        shopParams.courier_code = item.Spedytor;
                        DateTime d;
                        // If Data does not parse, d stays DateTime.MinValue and that value is
                        // converted to a timestamp.
                        DateTime.TryParse(item.Data, out d);
                        shopParams.pickup_date = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(d);


                        var xx = BL.Send<Shops.Definitions.Baselinker.Output.CreatePackageManual>(
                            new Shops.Baselinker.Input()
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            }, "createPackageManual", shopParams);


                        // Only the first report entry with the same OrderId gets the result; a
                        // failed package is kept even if a later package of the order succeeds.
                        foreach (ERP.wyslij.listy.list itemShip in _raport.Listy_przewozowe)
                        {
                            if (itemShip.OrderId == item.OrderId)
                            {
                                if (xx == null)
                                {
                                    var errOrder = BL.SetError(string.Empty, string.Empty);
                                    packageFailed = true;
                                    itemShip.Msg = errOrder.ErrMsg;
                                    itemShip.Odebrano = false;
                                    break;
                                }
                                else
                                {
                                    // The status is compared case-insensitively; a null status
                                    // would throw and end the whole export.
                                    if (xx.status.ToUpper() == "SUCCESS")
                                    {
                                        if (!packageFailed)
                                        {
                                            itemShip.Msg = "OK";
                                            itemShip.Odebrano = true;
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        packageFailed = true;
                                        itemShip.Odebrano = false;
                                        itemShip.Msg = xx.error_message;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            return true;
        }
    }
}
