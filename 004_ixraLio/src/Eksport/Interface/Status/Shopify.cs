/*
 * Serves lookup lists for a shop, and only two of them carry data. GETstatus returns the fixed
 * list from the static States, and GETczasRealizacji lists warehouses fetched through
 * Login.Shopify with this instance's Wejscie. The other lookups return a single Id 0 entry or an
 * empty list. The three send methods report success without making any request.
 */
using ixraLio.Eksport.Interface.Login;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Status
{
    class Shopify : IStatus
    {
        public output Wyjscie
        {
            get;
            set;
        }

        public input Wejscie
        {
            get;
            set;
        }

        public string ErrMsg
        {
            get;
            set;
        }

        static int FirstCategories { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg is not set here, so it stays null until GETczasRealizacji records an error.
        /// </summary>
        public Shopify()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Returns one fixed entry (Id 0, SKU "0", Name "Brak obsługi") without contacting the
        /// shop. GETPrices and GETDeliveries return the same entry with an empty SKU.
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

        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETPayments()
        {
            // Returns a fixed entry with Id 0, Name "Brak ustawień" and SKU "BRAK".
            // GETDostepnoscProduktow, GETFields and GETTags return the same entry.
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
        /// Starts with the fixed Id 0 entry and appends one entry per warehouse. On any failure,
        /// the entries built so far are still returned and ErrMsg holds the reason.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            List<ShopStatus> result = new List<ShopStatus>();
            result.Add(new ShopStatus()
            {
                Id = 0,
                Name = "Brak ustawień",
                SKU = "BRAK"
            });

            try
            {
                Login.Shopify objP = new Login.Shopify();
                // Wejscie must be handed to the login helper before GetWarehouse runs, because
                // that helper is created empty.
                objP.Wejscie = this.Wejscie;
                List<Login.Warehouse> lstaMagazynow = objP.GetWarehouse();
                if (lstaMagazynow != null)
                {
                    foreach (Login.Warehouse objWarehouse in lstaMagazynow)
                    {
                        // The warehouse Id is cast to int for Id and kept as text in SKU. For
                        // example, a warehouse with Id 42 and a name gives Id 42, SKU "42" and
                        // that name.
                        result.Add(new ShopStatus()
                        {
                            Id = (int)objWarehouse.Id,
                            Name = objWarehouse.Name,
                            SKU = objWarehouse.Id.ToString()
                        });
                    }
                }
                // An error the helper reports without throwing is copied into ErrMsg, and any
                // warehouses it did return stay in the list.
                if (!string.IsNullOrEmpty(objP.ErrMsg))
                {
                    this.ErrMsg = objP.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }

            return result;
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

        public List<ShopStatus> GETFields()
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

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Ids 0 to 7 each pair a Polish label in Name with a lowercase code in SKU; for example,
        /// Id 4 has SKU "paid". A new list is built on every call.
        /// </summary>
        public static List<ShopStatus> States()
        {
            return new List<ShopStatus>()
            {
               new ShopStatus()
               {
                    Id=0,
                    Name="Brak ustawień",
                    SKU="BRAK"
               },
               new ShopStatus()
               {
                    Id=1,
                    Name="Oczekujące",
                    SKU="pending"
               },
               new ShopStatus()
               {
                    Id=2,
                    Name="Autoryzowane",
                    SKU="authorized"
               },
               new ShopStatus()
               {
                    Id=3,
                    Name="Częściowo opłacone",
                    SKU="partially_paid"
               },
               new ShopStatus()
               {
                    Id=4,
                    Name="Opłacone",
                    SKU="paid"
               },
               new ShopStatus()
               {
                    Id=5,
                    Name="Częściowo zwrócone",
                    SKU="partially_refunded"
               },
               new ShopStatus()
               {
                    Id=6,
                    Name="Zwrócone",
                    SKU="refunded"
               },
               new ShopStatus()
               {
                    Id=7,
                    Name="Anulowane",
                    SKU="voided"
               },
            };
        }

        public List<ShopStatus> GETstatus()
        {
            return States();
        }

        public List<ShopStatus> GETTags()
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
        /// Always reports success without contacting the shop. WyslijFlaga and WyslijKoniec below
        /// do the same.
        /// </summary>
        public bool Wyslij()
        {
            return true;
        }

        public bool WyslijFlaga()
        {
            return true;
        }

        public bool WyslijKoniec()
        {
            return true;
        }
    }
}
