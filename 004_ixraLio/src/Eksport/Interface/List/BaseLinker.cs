/*
 * Reports shipping labels to BaseLinker for each waybill in the input list. Each waybill gets an
 * optional order status update, then one manual package per parcel number. Each package result is
 * written back onto the matching entry of the caller's report. Report entries are matched to input
 * entries by OrderId, so both lists must share order IDs. Any exception stops the whole run and
 * returns false with the message in ErrMsg.
 */
using bralaVik.Helpers;
using ixraLio.objekty.ShopEngines.BaseLinker;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Set;
using System;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    internal class BaseLinker : BaseLinkerConnectableWithInput, IList
    {
        private output _wyjscie;
        private string _errMsg;

        public output Wyjscie { get => _wyjscie; set => _wyjscie = value; }
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }

        /// <summary>
        /// Both holders are created here; Export reads the waybills from Wejscie.List, which must
        /// be filled before Export is called.
        /// </summary>
        public BaseLinker()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            var listyPrzewozowe = _raport.Listy_przewozowe.Cast<ERP.wyslij.listy.list>().ToList();
            try
            {
                foreach (ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {
                    // "A B" registers two parcels, A and B. Empty numbers from repeated spaces
                    // are skipped.
                    var suffixy = item.Numer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Reset for every input entry, so a failure in one order does not block the
                    // success message of the next.
                    var blad = false;
                    // A status of zero or less sends no status request; the package requests below
                    // are sent either way.
                    if (item.Status > 0)
                    {
                        var setOrderStatus = new objekty.ShopEngines.BaseLinker.Requests.Set.SetOrderStatus
                        {
                            order_id = (int)item.OrderId,
                            status_id = item.Status
                        };
                        var setOrderStatusResponse = BaseLinkerConnector.SendRequest<objekty.ShopEngines.BaseLinker.Responses.Set.SetOrderStatus>(setOrderStatus);
                    }

                    foreach (var suffix in suffixy)
                    {
                        var request = new CreatePackageManual();
                        request.order_id = (int)item.OrderId;
                        request.package_number = suffix;
                        request.courier_code = item.Spedytor;
                        // If Data does not parse, TryParse leaves the date at DateTime.MinValue,
                        // and that value becomes the pickup timestamp.
                        var data = DateTime.MinValue;
                        DateTime.TryParse(item.Data, out data);
                        request.pickup_date = DateTimeHelper.DateTimeToUnixTimestamp(data);

                        PackageStatus response = BaseLinkerConnector.SendRequest<PackageStatus>(request);
                        // A failed parcel's result is kept; later successes do not replace it.
                        // A status-update failure is never recorded.
                        foreach (ERP.wyslij.listy.list i in _raport.Listy_przewozowe)
                        {
                            // Every branch breaks out of the loop, so only the first report entry
                            // with this OrderId is updated for each parcel.
                            if (i.OrderId == item.OrderId)
                            {
                                // A null response means the connector call failed, and the
                                // connector's ErrorMsg becomes the entry's message.
                                if (response == null)
                                {
                                    i.Msg = BaseLinkerConnector.ErrorMsg;
                                    i.Odebrano = false;
                                    blad = true;
                                    break;
                                }
                                // Upper-casing first makes "success" or "Success" count as well.
                                if (response.status.ToUpper() == "SUCCESS")
                                {
                                    if (!blad)
                                    {
                                        i.Msg = "Wysłano list: ";
                                        i.Odebrano = true;
                                    }
                                    break;
                                }
                                else
                                {
                                    i.Odebrano = false;
                                    i.Msg = response.error_message;
                                    blad = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries updated before the exception keep their new Msg and Odebrano values.
                ErrMsg = ex.Message;
                return false;
            }
            return true;
        }
    }
}
