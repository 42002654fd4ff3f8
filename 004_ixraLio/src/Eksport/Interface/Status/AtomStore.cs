/*
 * Sends order status changes to a SOAP order service through a generated WCF proxy, and reads that
 * service's list of order statuses. Each network method creates a new proxy, points its endpoint
 * at Wejscie.Url, and passes Wejscie.Login and Wejscie.Pwd with every call, so Wejscie must be
 * filled in before any of these methods runs. Results come back as a bool or a list, and ErrMsg
 * carries the failure text. The three send methods and GETstatus clear ErrMsg when they start and
 * set it to the service reply or an exception text. GETstatus is the only lookup that contacts the
 * service; every other lookup returns a fixed or empty list.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.XPath;
using calbetro.WSDL.AtomApiService;

namespace ixraLio.Eksport.Interface.Status
{
    class AtomStore : IStatus
    {
        /// <summary>
        /// Url, Login and Pwd are read by every network call. Status is read only by the three send
        /// methods, which use its OrderId and Id, and Wyslij also uses DokumentSubiekt and
        /// BezStatusu.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// An empty string after a call means that call recorded no failure. Only the three send
        /// methods and GETstatus reset it.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty input and output objects, so Url, credentials and Status start unset and
        /// must be assigned before a network method is called.
        /// </summary>
        public AtomStore()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Returns one fixed entry (Id 0, SKU "0", Name "Brak obsługi") without contacting the
        /// service. The lookups below it return the same entry with an empty SKU.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus(){
                     Id=0
                     ,
                     SKU="0"
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Sends in two steps. SetOrderStatus goes first, and only if it answers exactly "OK" does
        /// SetOrderExternalId follow, linking the order to the document number as text. The result
        /// is true only when the second call answers "OK" or "ORDER EXTERNAL EXISTS", so re-sending
        /// an order that is already linked still succeeds.
        /// </summary>
        public bool Wyslij()
        {
            this.ErrMsg = string.Empty;
            bool Result = false;

            if(!this.Wejscie.Status.BezStatusu)
            {
                try
                {
                    using (AtomApiServicePortTypeClient proxy = new AtomApiServicePortTypeClient())
                    {
                        // This replaces whatever address the proxy was configured with. A
                        // malformed Url makes new Uri throw, and the catch below turns that into
                        // ErrMsg.
                        proxy.Endpoint.Address = new EndpointAddress(new Uri(this.Wejscie.Url));
                        // OrderId is cast to int for the service. The last two arguments are
                        // always the literals "auto" and false.
                        var res = proxy.SetOrderStatus(new auth()
                        {
                            login = this.Wejscie.Login,
                            password = this.Wejscie.Pwd
                        }, (int)this.Wejscie.Status.OrderId, this.Wejscie.Status.Id, "auto", false);

                        // Any reply other than exactly "OK" counts as failure and is copied into
                        // ErrMsg unchanged. In that case the external-id call is skipped.
                        if (res == "OK")
                        {
                            res = proxy.SetOrderExternalId(new auth()
                            {
                                login = this.Wejscie.Login,
                                password = this.Wejscie.Pwd
                            }, (int)this.Wejscie.Status.OrderId, this.Wejscie.Status.DokumentSubiekt.ToString(), null, null);
                            // For example, a second reply of "ORDER EXTERNAL EXISTS" gives Result
                            // true with an empty ErrMsg, while any other text, such as an error
                            // message, gives false with that text in ErrMsg.
                            if (res == "OK" || res == "ORDER EXTERNAL EXISTS")
                            {
                                Result = true;
                                this.ErrMsg = string.Empty;
                            }
                            else
                            {
                                Result = false;
                                this.ErrMsg = res;
                            }
                        }
                        else
                        {
                            Result = false;
                            this.ErrMsg = res;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the URI, the proxy or either call ends here, so the
                    // method does not throw. ErrMsg gets a fixed Polish prefix followed by the
                    // exception message.
                    this.ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + e.Message;
                    Result = false;
                }
            }
            else
            {
                // When BezStatusu is set, nothing is sent and the call still reports success.
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Makes only the SetOrderStatus call, with no external-id step. It does not check
        /// Status.BezStatusu, so the service is contacted even when that flag is set.
        /// </summary>
        public bool WyslijKoniec()
        {
            this.ErrMsg = string.Empty;
            bool Result = false;
            try
            {
                using (AtomApiServicePortTypeClient proxy = new AtomApiServicePortTypeClient())
                {
                    proxy.Endpoint.Address = new EndpointAddress(new Uri(this.Wejscie.Url));
                    var res = proxy.SetOrderStatus(new auth()
                    {
                        login = this.Wejscie.Login,
                        password = this.Wejscie.Pwd
                    }, (int)this.Wejscie.Status.OrderId, this.Wejscie.Status.Id, "auto", false);

                    if (res == "OK")
                    {
                        Result = true;
                        this.ErrMsg = string.Empty;
                    }
                    else
                    {
                        Result = false;
                        this.ErrMsg = res;
                    }
                }
            }
            catch (Exception e)
            {
                this.ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + e.Message;
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Makes the same single SetOrderStatus call as WyslijKoniec, with the same reply handling.
        /// </summary>
        public bool WyslijFlaga()
        {
            this.ErrMsg = string.Empty;
            bool Result = false;
            try
            {
                using (AtomApiServicePortTypeClient proxy = new AtomApiServicePortTypeClient())
                {
                    proxy.Endpoint.Address = new EndpointAddress(new Uri(this.Wejscie.Url));
                    var res = proxy.SetOrderStatus(new auth()
                    {
                        login = this.Wejscie.Login,
                        password = this.Wejscie.Pwd
                    }, (int)this.Wejscie.Status.OrderId, this.Wejscie.Status.Id, "auto", false);

                    if (res == "OK")
                    {
                        Result = true;
                        this.ErrMsg = string.Empty;
                    }
                    else
                    {
                        Result = false;
                        this.ErrMsg = res;
                    }
                }
            }
            catch (Exception e)
            {
                this.ErrMsg = "Wyjątek przy aktualizacji statusów. Opis: " + e.Message;
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// The fixed Id 0 entry is added before the request, so it is returned even when the
        /// download or parsing fails. In that case ErrMsg explains the failure and the list still
        /// goes back to the caller.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> Statuses = new List<ShopStatus>();
            Statuses.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });
            this.ErrMsg = string.Empty;
            try
            {
                using (AtomApiServicePortTypeClient proxy = new AtomApiServicePortTypeClient())
                {
                    proxy.Endpoint.Address = new EndpointAddress(new Uri(this.Wejscie.Url));
                    var res = proxy.GetOrdersStatuses(new auth()
                    {
                        login = this.Wejscie.Login,
                        password = this.Wejscie.Pwd
                    });

                    // The reply is an XML string. If it is malformed, Parse throws and the list
                    // holds only the Id 0 entry.
                    var x = System.Xml.Linq.XDocument.Parse(res);

                    // The absolute path reads only orderStatus elements under a root named
                    // orderStatuses. A reply with any other root yields just the Id 0 entry, and
                    // ErrMsg stays empty.
                    foreach (var item in x.Root.XPathSelectElements("/orderStatuses/orderStatus"))
                    {
                        int val=0;
                        // A non-numeric id leaves val at 0. For example, id "x" produces a second
                        // entry with Id 0 next to the fixed one. A missing id or name element
                        // makes .Value throw, and the list keeps the entries added so far.
                        int.TryParse(item.Element("id").Value.ToString(), out val);

                        Statuses.Add(new ShopStatus()
                        {
                            Id = val,
                            Name = item.Element("name").Value.ToString(),
                            SKU = string.Empty
                        });
                    }
                }
            }
            catch(Exception e)
            {
                this.ErrMsg = "Wyjątek przy pobieraniu statusów. Opis: " + e.Message;
            }
            return Statuses;
        }

        /// <summary>
        /// Returns a fixed entry with Name "Brak ustawień" and SKU "BRAK". GETDostepnoscProduktow
        /// returns the same entry.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus(){
                     Id=0
                     ,
                     Name="Brak ustawień"
                     ,
                     SKU="BRAK"
                }
            };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus(){
                     Id=0
                     ,
                     Name="Brak ustawień"
                     ,
                     SKU="BRAK"
                }
            };
        }

        /// <summary>
        /// Reports no changes: the result is always an empty list. GETFields and GETSets likewise
        /// return empty lists.
        /// </summary>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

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
