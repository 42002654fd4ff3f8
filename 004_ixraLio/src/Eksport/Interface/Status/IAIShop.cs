/*
 * Sends order state changes to the shop's SOAP orders/update gate and exposes a fixed table of its
 * order states through IStatus. Wyslij, WyslijKoniec and WyslijFlaga build the same request: the
 * login, a key derived from Wejscie.Pwd, and one order carrying Status.OrderId and the state code
 * that GetStatus looks up for Status.Id in IAIStatus. Each call opens an ApiOrdersPortTypeClient,
 * points its endpoint under Wejscie.Url, sends the request and checks the response. A top-level
 * fault ends the call at once; otherwise each per-order fault is appended to ErrMsg and makes the
 * result false. WyslijFlaga catches exceptions, while Wyslij and WyslijKoniec let them reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using calbetro.WSDL.IAI_SetOrders;
using System.Web.Services.Protocols;
using System.ServiceModel;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Status
{
	class IAIShop : IStatus
	{

		/// <summary>
		/// Request data: Url, Login, Pwd and the Status with OrderId, target state Id and the
		/// BezStatusu flag.
		/// </summary>
		public input Wejscie { get; set; }
		public output Wyjscie { get; set; }
        /// <summary>
        /// Accumulates error text with +=. Only the constructor resets it, so messages from several
        /// calls or several orders run together.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

		public IAIShop()
		{
			Wejscie = new input();
			Wyjscie = new output();
			this.ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
		}

		/// <summary>
		/// Channels are not handled: one Id 0 placeholder with SKU "0". Prices, deliveries, tags
		/// and payments use the same placeholder with an empty SKU.
		/// </summary>
		public List<ShopStatus> GETChannels()
		{
			return new List<ShopStatus>() {     
            new ShopStatus()
            {
                Id=0,
                SKU = "0",
                Name ="Brak obsługi",
            }
            };
		}
		public List<ShopStatus> GETPrices()
		{
			return new List<ShopStatus>() {     
            new ShopStatus()
            {
                Id=0,
                SKU = string.Empty,
                Name ="Brak obsługi",
            }
            };
		}
        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() {     
            new ShopStatus()
            {
                Id=0,
                SKU = string.Empty,
                Name ="Brak obsługi",
            }
            };
        }
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() {     
            new ShopStatus()
            {
                Id=0,
                SKU = string.Empty,
                Name ="Brak obsługi",
            }
            };
        }
        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() {     
            new ShopStatus()
            {
                Id=0,
                SKU = string.Empty,
                Name ="Brak obsługi",
            }
            };
        }

        /// <summary>
        /// Initial state update. With Status.BezStatusu set, nothing is sent and the result is
        /// true. Otherwise one update request is sent, and true means no top-level fault and no
        /// per-order fault came back. Exceptions from key generation or from the SOAP call are not
        /// caught here.
        /// </summary>
        public bool Wyslij()
        {
            bool result = true;

            if (!Wejscie.Status.BezStatusu)
            {
                // The key is computed from the password on every call, by HashPassword first and
                // then GenerateKey on that hash. Login is sent unchanged.
                authenticateType authenticate = new authenticateType()
                {
                    userLogin = Wejscie.Login, 
                    authenticateKey = objekty.Action.session_iaiShop.GenerateKey(objekty.Action.session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                requestType request = new requestType()
                {
                    authenticate = authenticate,
                    @params = new paramsType()
                    {
                        orders = new orderType[]
                        {
                            new orderType()
                            {
                                // orderSerialNumberSpecified must be true or the generated proxy
                                // leaves orderSerialNumber out of the message. orderStatus is the
                                // text code from GetStatus: Status.Id 8 becomes "canceled", and an
                                // Id missing from the table becomes an empty string.
                                orderSerialNumber = (int)Wejscie.Status.OrderId,
                                orderStatus = GetStatus(Wejscie.Status.Id),
                                orderSerialNumberSpecified = true
                            }
                        }
                    }
                };

                // using disposes the client when the call finishes, returns early or throws.
                using (ApiOrdersPortTypeClient Updater = new ApiOrdersPortTypeClient())
                {
                    // Replaces the configured endpoint with one under the shop's own Url. Example:
                    // Url "X" gives "X/api/?gate=orders/update/221/soap"; a Url ending in a slash
                    // yields a double slash.
                    Updater.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=orders/update/{1}/soap", Wejscie.Url, 221)));
                    responseType response = Updater.update(request);

                    // A non-blank top-level fault means the whole request failed: its text is
                    // appended and per-order results are not read.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        ErrMsg += response.errors.faultString;
                        return false;
                    }

                    foreach (orderResultType orderResult in response.results.ordersResults)
                    {
                        // An order counts as failed only when it has fault text and a non-zero
                        // code. The loop does not stop at a failure, so the text of each failing
                        // order is appended in turn.
                        if (orderResult.faultString != null && orderResult.faultCode != 0)
                        {
                            ErrMsg += orderResult.faultString;
                            result = false;
                        }
                    }
                }
            }
            else
            {
                // No state to send, so the call succeeds without contacting the shop.
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Final state update with the same request and response handling as Wyslij, but it is sent
        /// regardless of Status.BezStatusu and exceptions still reach the caller.
        /// </summary>
        public bool WyslijKoniec()
        {
            bool result = true;

            authenticateType authenticate = new authenticateType()
            {
                userLogin = Wejscie.Login,
                authenticateKey = objekty.Action.session_iaiShop.GenerateKey(objekty.Action.session_iaiShop.HashPassword(Wejscie.Pwd))
            };

            requestType request = new requestType()
            {
                authenticate = authenticate,
                @params = new paramsType()
                {
                    orders = new orderType[]
                    {
                        new orderType()
                        {
                            orderSerialNumber = (int)Wejscie.Status.OrderId,
                            orderStatus = GetStatus(Wejscie.Status.Id),
                            orderSerialNumberSpecified = true
                        }
                    }
                }
            };

            using (ApiOrdersPortTypeClient Updater = new ApiOrdersPortTypeClient())
            {
                Updater.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=orders/update/{1}/soap", Wejscie.Url, 221)));
                responseType response = Updater.update(request);

                if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                {
                    ErrMsg += response.errors.faultString;
                    return false;
                }

                foreach (orderResultType orderResult in response.results.ordersResults)
                {
                    if (orderResult.faultString != null && orderResult.faultCode != 0)
                    {
                        ErrMsg += orderResult.faultString;
                        result = false;
                    }
                }
            }


            return result;
        }
        /// <summary>
        /// Same request as WyslijKoniec. Any exception sets the result to false and appends its
        /// message to ErrMsg instead of propagating.
        /// </summary>
        public bool WyslijFlaga()
        {
            bool result = true;

            try
            {

                    authenticateType authenticate = new authenticateType()
                    {
                        userLogin = Wejscie.Login,
                        authenticateKey = objekty.Action.session_iaiShop.GenerateKey(objekty.Action.session_iaiShop.HashPassword(Wejscie.Pwd))
                    };

                    requestType request = new requestType()
                    {
                        authenticate = authenticate,
                        @params = new paramsType()
                        {
                            orders = new orderType[]
                        {
                            new orderType()
                            {
                                orderSerialNumber = (int)Wejscie.Status.OrderId,
                                orderStatus = GetStatus(Wejscie.Status.Id),
                                orderSerialNumberSpecified = true
                            }
                        }
                        }
                    };

                    using (ApiOrdersPortTypeClient Updater = new ApiOrdersPortTypeClient())
                    {
                        Updater.Endpoint.Address = new EndpointAddress(new Uri(string.Format("{0}/api/?gate=orders/update/{1}/soap", Wejscie.Url, 221)));
                        responseType response = Updater.update(request);

                        if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                        {
                            ErrMsg += response.errors.faultString;
                            return false;
                        }

                        foreach (orderResultType orderResult in response.results.ordersResults)
                        {
                            if (orderResult.faultString != null && orderResult.faultCode != 0)
                            {
                                ErrMsg += orderResult.faultString;
                                result = false;
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg += string.Format("Błąd podczas aktualizacji flagi. Opis {0}", ex.Message);
            }

            return result;
        }

		/// <summary>
		/// Maps a numeric state id to the shop's text code by scanning IAIStatus for matching Ids.
		/// If none match, the result stays empty; if several matched, the last would win. Example:
		/// 15 gives "packed", while 0 and 99 both give an empty string.
		/// </summary>
		private string GetStatus(int status)
		{
			string result = string.Empty;
			foreach (ShopStatus statu in IAIStatus().Where(a => a.Id == status))
			{
				result = statu.SKU;
			}

			return result;
		}

        /// <summary>
        /// Fixed table of shop states with consecutive Ids 0 to 17: Id is the local number and SKU
        /// the code sent to the shop. Name repeats SKU except in the Id 0 placeholder. A new list
        /// is built on every call, so a caller can change the one it gets without affecting later
        /// calls.
        /// </summary>
        public static List<ShopStatus> IAIStatus()
        {
            return new List<ShopStatus>() {     
            new ShopStatus()
            {
                Id=0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            },
            new ShopStatus()
            {
                Id=1,
                SKU = "new",
                Name ="new"
            },
            new ShopStatus()
            {
                Id=2,
                SKU = "finished",
                Name ="finished"
            },
            new ShopStatus()
            {
                Id=3,
                SKU = "false",
                Name ="false"
            },
            new ShopStatus()
            {
                Id=4,
                SKU = "lost",
                Name ="lost"
            },
            new ShopStatus()
            {
                Id=5,
                SKU = "on_order",
                Name ="on_order"
            },
            new ShopStatus()
            {
                Id=6,
                SKU = "ready",
                Name ="ready"
            },
            new ShopStatus()
            {
                Id=7,
                SKU = "returned",
                Name ="returned"
            },
            new ShopStatus()
            {
                Id=8,
                SKU = "canceled",
                Name ="canceled"
            },
            new ShopStatus()
            {
                Id=9,
                SKU = "complainted",
                Name ="complainted"
            },
            new ShopStatus()
            {
                Id=10,
                SKU = "payment_waiting",
                Name ="payment_waiting"
            },
            new ShopStatus()
            {
                Id=11,
                SKU = "delivery_waiting",
                Name ="delivery_waiting"
            },
            new ShopStatus()
            {
                Id=12,
                SKU = "suspended",
                Name ="suspended"
            },
            new ShopStatus()
            {
                Id=13,
                SKU = "joined",
                Name ="joined"
            },
            new ShopStatus()
            {
                Id=14,
                SKU = "finished_ext",
                Name ="finished_ext"
            },
            new ShopStatus()
            {
                Id=15,
                SKU = "packed",
                Name ="packed"
            },
            new ShopStatus()
            {
                Id=16,
                SKU = "wait_for_packaging",
                Name ="wait_for_packaging"
            },
            new ShopStatus()
            {
                Id=17,
                SKU = "wait_for_dispatch",
                Name ="wait_for_dispatch"
            },

            };

        }

        /// <summary>
        /// Unlike GOShop, the states come from the fixed IAIStatus table, placeholder included,
        /// with no remote call.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            return IAIStatus();
        }
        /// <summary>
        /// Fixed placeholder with SKU "BRAK"; nothing is fetched.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
		{
			return new List<ShopStatus>() {     
				new ShopStatus()
				{
					Id=0,
					Name = "Brak ustawień",
					SKU = "BRAK"
				}
			};
		}
		public List<ShopStatus> GETDostepnoscProduktow()
		{
			return new List<ShopStatus>() {     
				new ShopStatus()
				{
					Id=0,
					Name = "Brak ustawień",
					SKU = "BRAK"
				}
			};
		}
        /// <summary>
        /// Change polling is not provided here, so the list is always empty.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }
		/// <summary>
		/// Fields and sets return empty lists rather than a placeholder entry.
		/// </summary>
		public List<ShopStatus> GETFields()
		{
			return new List<ShopStatus>();
		}
        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
