/*
 * Pushes shipping labels through a client exposing the named methods setOrderStatus and
 * createPackageManual. Each space-separated tracking number in Numer is added as its own manual
 * package, and when Status is positive the order status is set first. Source entries come from
 * Wejscie.List, while results are stored on the _raport entry sharing their OrderId. A new input
 * carrying the settings id, Login as API key, URL, connection string and CzasPostoju timeout is
 * built for every call.
 */
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class SellRocket : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public SellRocket()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// The return value reflects only exceptions, so a true result can still leave individual
        /// entries marked not received.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            _raport.Listy_przewozowe.Cast<ERP.wyslij.listy.list>().ToList();

            try
            {
                Shops.SellRocket xShopService = new Shops.SellRocket();

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // The split uses spaces alone and drops empty pieces. "A1 B2" gives two
                    // packages, and "A1,B2" is sent as one number.
                    string[] Numery = x.Numer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Blad starts false for every source entry, so a failure of one order never
                    // affects another.
                    bool Blad = false;

                    // When Status is above zero, setOrderStatus is called first. Its result is
                    // discarded and does not affect Msg or Odebrano.
                    if (x.Status > 0)
                    {
                        xShopService.Send<Shops.Definitions.Baselinker.Output.CreatePackageManual>(new Shops.SellRocket.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "setOrderStatus", new SetOrderStatus { order_id = (int)x.OrderId, status_id = x.Status });
                    }

                    foreach (string Numer in Numery)
                    {
                        Shops.Definitions.Baselinker.Input.CreatePackageManual xInPutPackage = new Shops.Definitions.Baselinker.Input.CreatePackageManual();

                        xInPutPackage.order_id = (int)x.OrderId;
                        xInPutPackage.package_number = Numer;
                        xInPutPackage.courier_code = x.Spedytor;
                        DateTime RealDate;
                        // An unparseable Data leaves RealDate at DateTime.MinValue, which is then
                        // turned into the Unix pickup timestamp.
                        DateTime.TryParse(x.Data, out RealDate);
                        xInPutPackage.pickup_date = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(RealDate);

                        Shops.Definitions.Baselinker.Output.CreatePackageManual xOutPut = xShopService.Send<Shops.Definitions.Baselinker.Output.CreatePackageManual>(new Shops.SellRocket.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "createPackageManual", xInPutPackage);

                        // Only the first matching report entry is updated. A failure for any
                        // number of the same order is kept; a later success does not replace it.
                        foreach (ERP.wyslij.listy.list y in _raport.Listy_przewozowe)
                        {
                            // An order with no matching report entry gets its result dropped.
                            if (y.OrderId == x.OrderId)
                            {
                                // A null reply sets the message from the client's SetError and
                                // marks the entry not received.
                                if (xOutPut == null)
                                {
                                    bralaVik.Helpers.New.EventLogHelper xError = xShopService.SetError(string.Empty, string.Empty);
                                    Blad = true;
                                    y.Msg = xError.ErrMsg;
                                    y.Odebrano = false;
                                    break;
                                }
                                else
                                {
                                    // The comparison upper-cases status, so "Success" and
                                    // "SUCCESS" both pass. A null status throws, which ends the
                                    // export.
                                    if (xOutPut.status.ToUpper() == "SUCCESS")
                                    {
                                        if (!Blad)
                                        {
                                            y.Msg = "OK";
                                            y.Odebrano = true;
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // The service's error_message is kept as the entry's
                                        // message, and Blad stops a later number from overwriting
                                        // it.
                                        Blad = true;
                                        y.Odebrano = false;
                                        y.Msg = xOutPut.error_message;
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

            // Returns true when no exception occurred; otherwise ErrMsg holds the message.
            return true;
        }
    }
}
