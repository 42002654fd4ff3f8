/*
 * Adapts the GOShop web service to IStatus by pushing order state changes and reading the shop's
 * state list. Every remote method builds a fresh Connector, points it at Wejscie.Url and calls
 * doAuth with Wejscie.Login and Wejscie.Pwd before any order call, so Wejscie must be filled in
 * first. Wyslij writes the document number as the order's outer id and then the initial state;
 * WyslijKoniec and WyslijFlaga later address the order by that same document text. Failures return
 * false and set ErrMsg, and exceptions are written to the event log built from Wejscie.ConnStrEmo
 * and Wejscie.Aplikacja. The remaining GET methods return fixed placeholder or empty lists.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using bralaVik.Helpers.New;
using ixraLio.pl.goshop.emo.www;

namespace ixraLio.Eksport.Interface.Status
{
    class GOShop : IStatus
    {

        /// <summary>
        /// Request data read by every remote call: Url, Login, Pwd, the Status with order id,
        /// target state id, document and BezStatusu flag, plus ConnStrEmo and Aplikacja for event
        /// logging.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Last failure text. Wyslij clears it at the start, but the other remote methods only
        /// overwrite it on some failure paths.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Creates empty input and output objects so Wejscie and Wyjscie are not null right after
        /// construction, and starts ErrMsg as an empty string.
        /// </summary>
        public GOShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            this.ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Channels are not handled: one placeholder entry with Id 0 and SKU "0". Payments,
        /// deliveries, prices and tags use the same placeholder with an empty SKU.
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


        /// <summary>
        /// Sends the initial state. It authenticates, stores the document text as the order's outer
        /// id, then changes the order state to Status.Id unless Status.BezStatusu is set. True
        /// means every step that ran succeeded, so with BezStatusu set a successful outer id write
        /// alone gives true.
        /// </summary>
        public bool Wyslij()
        {
            bool czyOK = false;
            // Cleared first so a message left from an earlier call is not reported for this one.
            this.ErrMsg = string.Empty;


            Connector goshopService = null;

            try
            {
                goshopService = new Connector();
                goshopService.Url = Wejscie.Url;
                // Optimistic result: each failing branch below sets it back to false, so any path
                // that meets no failure keeps true.
                czyOK = true; 
           // Authentication must succeed before the order calls; on failure nothing is sent and
           // the login message is reported.
           if (goshopService.doAuth(Wejscie.Login, Wejscie.Pwd))  {
                    // The outer id is written before the state change, and if that write fails the
                    // state is not touched. Example: OrderId 1234 and a document whose text is
                    // "55" send setOrderOuterID(1234, "55").
                    if (goshopService.setOrderOuterID((int)Wejscie.Status.OrderId, Wejscie.Status.DokumentSubiekt.ToString()))    {
                        // With BezStatusu set, only the outer id is written.
                        if (!Wejscie.Status.BezStatusu)
                        {
                            if (!goshopService.setOrderState((int)Wejscie.Status.OrderId, Wejscie.Status.Id))
                            {
                                ErrMsg = "Błąd przy zmianie statusu początkowego (webservice GOShop).";
                                czyOK = false;
                            }
                        }
                    }
                    else    {
                        ErrMsg = "Błąd przy zmianie outerId zamówienia (webservice GOShop).";
                        czyOK = false;
                    }
                }
                else
            {
                this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                czyOK = false;
            }
            }
            catch (Exception ex)
            {
                czyOK = false; 
                // Connector exceptions are logged as errors and their message becomes ErrMsg; the
                // method returns false instead of throwing.
                ixraLio.objekty.EventLog evLo = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                evLo.Source = Wejscie.Aplikacja;
                evLo.WriteEntry("Błąd przy zmianie statusu początkowego (webservice GOShop). Opis : " + ex.Message, EventLogEntryType.Error);
                this.ErrMsg = ex.Message;
            }
            finally
            {
                // Only drops the local reference to the connector.
                goshopService = null; 
            }
            return czyOK;
        }
        /// <summary>
        /// Sends the final state. After authentication, setOrderStateOnOuterID sets state Status.Id
        /// on the order given by the document text, the same value Wyslij passed to
        /// setOrderOuterID. ErrMsg is not cleared at the start.
        /// </summary>
        public bool WyslijKoniec()
        {
            bool czyOK = false;

            Connector goshopService = null;
            try
            {
                goshopService = new Connector();
                goshopService.Url = Wejscie.Url;
                czyOK = true;
                if (goshopService.doAuth(Wejscie.Login, Wejscie.Pwd))
                {
                    if (!goshopService.setOrderStateOnOuterID(Wejscie.Status.Id, Wejscie.Status.DokumentSubiekt.ToString()))
                    {
                        this.ErrMsg = "Błąd przy zmianie statusu końcowego (webservice GOShop).";
                        czyOK = false;
                    }
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    czyOK = false;
                }
            }
            catch (Exception ex)
            {
                // Here the exception message goes only to the event log, and ErrMsg keeps whatever
                // it held before.
                czyOK = false; 
                ixraLio.objekty.EventLog evLo = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                evLo.Source = Wejscie.Aplikacja;
                evLo.WriteEntry("Błąd przy zmianie statusu końcowego (webservice GOShop). Opis : " + ex.Message, EventLogEntryType.Error);

            }
            finally
            {
                goshopService = null;
            }
            
            return czyOK;
        }

        /// <summary>
        /// Makes the same setOrderStateOnOuterID call as WyslijKoniec with the same arguments; only
        /// the error texts differ.
        /// </summary>
        public bool WyslijFlaga()
        {
            bool czyOK = false;

            Connector goshopService = null;
            try
            {
                goshopService = new Connector();
                goshopService.Url = Wejscie.Url;
                czyOK = true;
                if (goshopService.doAuth(Wejscie.Login, Wejscie.Pwd))
                {
                    if (!goshopService.setOrderStateOnOuterID(Wejscie.Status.Id, Wejscie.Status.DokumentSubiekt.ToString()))
                    {
                        this.ErrMsg = "Błąd przy zmianie flag.";
                        czyOK = false;
                    }
                }
                else
                {
                    this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
                    czyOK = false;
                }
            }
            catch (Exception ex)
            {
                czyOK = false;
                ixraLio.objekty.EventLog evLo = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                evLo.Source = Wejscie.Aplikacja;
                evLo.WriteEntry("Błąd przy zmianie flag (webservice GOShop). Opis : " + ex.Message, EventLogEntryType.Error);

            }
            finally
            {
                goshopService = null;
            }

            return czyOK;
        }
       
        /// <summary>
        /// Starts with the Id 0 placeholder. After authentication it appends one entry per remote
        /// state, with stateID as Id and stateName as Name, so two remote states give a list of
        /// three. After a login failure or an exception the caller still gets a list: the
        /// placeholder plus any states added before the exception.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            list.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });
                Connector goshopService = null;
                
                try
               {
                goshopService = new Connector();
               goshopService.Url = Wejscie.Url;
               if (goshopService.doAuth(Wejscie.Login, Wejscie.Pwd))
               {
                   foreach (ApiOrderStateStruct e in goshopService.getOrderStateList())
                   {
                       list.Add(new ShopStatus()
                       {
                           Id = e.stateID,
                           SKU = string.Empty,
                           Name = e.stateName
                       });
                   }

               }
               else
               {
                   // A login failure is reported only through ErrMsg, and the returned list still
                   // holds the placeholder.
                   this.ErrMsg = "Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.";
               }
                }
                catch (Exception ex)
                {
                    ixraLio.objekty.EventLog evLo = new ixraLio.objekty.EventLog(Wejscie.ConnStrEmo);
                    evLo.Source = Wejscie.Aplikacja;
                    evLo.WriteEntry("Błąd przy poieraniu statusów (webservice GOShop). Opis : " + ex.Message, EventLogEntryType.Error);
                }
                finally
                {
                    goshopService = null;
                }
                return list;
            }
        /// <summary>
        /// Fixed placeholder with SKU "BRAK"; no remote call is made.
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
