/*
 * Sends shipping labels through a client that calls named methods, setOrderStatus and
 * createPackageManual. Each tracking number in Numer is registered as its own manual package,
 * optionally after the order's status has been set. Entries are read from Wejscie.List, but
 * outcomes are written to the entry in _raport with the same OrderId. Every call builds a fresh
 * input carrying the settings id, Login as the API key, the URL, the connection string and
 * CzasPostoju as the timeout.
 */
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class RRUP : IList
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public RRUP()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// True means no exception occurred, even if entries failed. Otherwise ErrMsg holds the
        /// exception message and the remaining entries are skipped.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            _raport.Listy_przewozowe.Cast<ERP.wyslij.listy.list>().ToList();

            try
            {
                Shops.RRUP xShopService = new Shops.RRUP();

                foreach (ERP.wyslij.listy.list x in Wejscie.List.Listy_przewozowe)
                {
                    // Numbers are split on spaces only, with empty pieces dropped. "A1  B2" gives
                    // two packages, while "A1,B2" stays a single number.
                    string[] Numery = x.Numer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Blad is reset for each source entry and only blocks later successes among
                    // that entry's own numbers.
                    bool Blad = false;

                    // A positive Status sends setOrderStatus before any package is created. Its
                    // reply is ignored and cannot fail the entry.
                    if (x.Status > 0)
                    {
                        xShopService.Send<Shops.Definitions.Baselinker.Output.CreatePackageManual>(new Shops.RRUP.Input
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
                        // If Data does not parse, RealDate stays DateTime.MinValue, and that value
                        // is still converted into the pickup timestamp.
                        DateTime.TryParse(x.Data, out RealDate);
                        xInPutPackage.pickup_date = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(RealDate);

                        Shops.Definitions.Baselinker.Output.CreatePackageManual xOutPut = xShopService.Send<Shops.Definitions.Baselinker.Output.CreatePackageManual>(new Shops.RRUP.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "createPackageManual", xInPutPackage);

                        // Results land on the first _raport entry with the same OrderId. A failure
                        // for any number of the same order is kept; a later success does not
                        // replace it.
                        foreach (ERP.wyslij.listy.list y in _raport.Listy_przewozowe)
                        {
                            // If no report entry has this OrderId, the outcome is recorded
                            // nowhere.
                            if (y.OrderId == x.OrderId)
                            {
                                // A null reply takes its message from the client's SetError.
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
                                    // Status is matched case-insensitively by upper-casing, so
                                    // "success" also counts. A null status throws and ends Export
                                    // with ErrMsg set.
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
                                        // The service's error_message becomes the entry's message,
                                        // and Blad keeps it from being replaced by OK.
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

            // Returns true only when no exception was thrown.
            return true;
        }
    }
}
