/*
 * Connects order statuses to a REST shop through the static Shops.ELRALINOnline client. GETstatus
 * returns six fixed statuses, and every other lookup returns a fixed one-entry list or an empty
 * list without any request. Wyslij is the only send method that reaches the shop: it does nothing
 * when Status.BezStatusu is set, and otherwise ZmienStatus authorizes the client from Wejscie and
 * posts a SetInvoice request. Authorization is set through a static call on the client class, and
 * it is set again right before the request is sent.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using ixraLio.Eksport.Shops.Definitions.ELRALINOnline;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Status adapter for ELRALINOnline. The status list is fixed, and a status change is sent as a
    /// SetInvoice request that may carry the invoice PDF.
    /// </summary>
    class ELRALINOnline : IStatus
    {
        /// <summary>
        /// Url, Login and Pwd feed the client's authorization. Status supplies OrderId, Id,
        /// OrderPDF and DokumnetSubiektNumer for the send.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Written only by ZmienStatus when an exception occurs. No method here clears it before a
        /// send, so text from an earlier failure remains after a later success.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public ELRALINOnline()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Each fixed lookup from here to GETDostepnoscProduktow returns one Id 0 "Brak obsługi"
        /// entry without contacting the shop.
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
        public List<ShopStatus> GETczasRealizacji()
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
        public List<ShopStatus> GETDostepnoscProduktow()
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
        /// Also sets the static authorization on the Shops.ELRALINOnline client as a side effect, even
        /// though the list itself is fixed.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            Shops.ELRALINOnline.SetAuthorizationParams(this.Wejscie.Url, this.Wejscie.Login, this.Wejscie.Pwd);
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                     // Ids 0 to 5 are defined only here. Whichever of them is placed in
                     // Wejscie.Status.Id is what ZmienStatus posts as StatusId.
                     Id=0
                     ,
                      SKU=string.Empty
                     ,
                     Name="Brak obsługi"
                },
                new ShopStatus()
                {
                     Id=1
                     ,
                      SKU=string.Empty
                     ,
                     Name="Nowe"
                },
                new ShopStatus()
                {
                     Id=2
                     ,
                      SKU=string.Empty
                     ,
                     Name="Opłacone"
                },
                new ShopStatus()
                {
                     Id=3
                     ,
                      SKU=string.Empty
                     ,
                     Name="W ERP"
                },
                new ShopStatus()
                {
                     Id=4
                     ,
                     SKU=string.Empty
                     ,
                     Name="Faktura w ERP"
                },
                new ShopStatus()
                {
                     Id=5
                     ,
                     SKU=string.Empty
                     ,
                     Name="Wystaw fakturę"
                },
            };
        }

        /// <summary>
        /// Builds an InvoiceFile from the order and status ids, posts it as SetInvoice, and reports
        /// success only when the client's last HTTP status code is 200. Any other code, for example
        /// 204 or 400, returns false without setting ErrMsg.
        /// </summary>
        private bool ZmienStatus()
        {
            bool Result = false;
           
            try
            {
                Shops.ELRALINOnline.SetAuthorizationParams(this.Wejscie.Url, this.Wejscie.Login, this.Wejscie.Pwd);
                InvoiceFile objFile = new InvoiceFile()
                {
                    OrderId = (int)this.Wejscie.Status.OrderId,
                    StatusId = this.Wejscie.Status.Id
                };
                // Without a PDF the request carries only OrderId and StatusId. With one, the bytes
                // are Base64-encoded and sent together with the document number, Wejscie.Pwd in
                // Hash, and IsProforma set to true.
                if (Wejscie.Status.OrderPDF != null)
                {
                    objFile.Content = Convert.ToBase64String(Wejscie.Status.OrderPDF, 0, Wejscie.Status.OrderPDF.Length);
                    objFile.Number = Wejscie.Status.DokumnetSubiektNumer;
                    objFile.Hash = Wejscie.Pwd;
                    objFile.IsProforma = true;
                }
                // The deserialized Message reply is not used, and the outcome is read only from
                // LastStatusCode.
                Shops.ELRALINOnline.DoRequest<Message>("SetInvoice", TypeREST.POST, objFile);
                if (Shops.ELRALINOnline.LastStatusCode == 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception from authorization, encoding or the request puts its bare message
                // into ErrMsg, and the method returns false.
                this.ErrMsg = ex.Message;
                Result = false;
            }
            return Result;
        }

        public bool Wyslij()
        {
            // When BezStatusu is set, the order keeps its status and true is returned without any
            // request.
            if (this.Wejscie.Status.BezStatusu)
            {
                return true;
            }

            return ZmienStatus();
        }

        /// <summary>
        /// Neither the flag-based send nor the completion send is handled here: both return false
        /// and send nothing.
        /// </summary>
        public bool WyslijFlaga()
        {
            return false;
        }

        public bool WyslijKoniec()
        {
            return false;
        }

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
