/*
 * Describes one shipment request: the caller fills in authorization, service choice, amount,
 * shipper, receiver, payment data, package sizes and extra services before passing it on. Amount
 * is the only property with logic, and it rounds on every set. The other members just hold values,
 * and their defaults keep most strings empty, set the currency to PLN and keep the extra-service
 * list non-null.
 */
using bralaVik;
using lormeVan;
using static ixraLio.Parcel.Shipping;
using System;
using System.Collections.Generic;

namespace ixraLio.Parcel
{
    public class InputParcel
    {

       
        /// <summary>
        /// Zwrot dla odbiorcy 
        /// </summary>
        public bool IsReturn { set; get; }
        public AuthParcel Authorization { set; get; } 
        public string   ServiceType           { get; set; }
        public string   ServiceSizeType       { get; set; }
        /// <summary>
        /// Backing field for Amount. It is written only through the setter, so it never holds more
        /// than two decimal places.
        /// </summary>
        private decimal _amount; 
        public decimal  Amount
        { 
            get => _amount;
            // Rounds to two places with midpoints going away from zero, so 12.345 becomes 12.35
            // and -12.345 becomes -12.35. Math.Round's default banker's rounding would give 12.34.
            set => _amount = Math.Round(value, 2, MidpointRounding.AwayFromZero); 
        }

        public bool     ReplaceCyvanoReference  { get; set; } = false; 
        public bool COD           { get; set; } = false;
        public bool     Insurance             { get; set; }
        public int      ServiceID             { get; set; } = 0;
        public string Reference           { get; set; }
        public string NRB                 { get; set; } = string.Empty;                                                                       
        public string Content             { get; set; } = string.Empty;                                                                       
        public string Comment             { get; set; } = string.Empty;
        /// <summary>
        /// Stays PLN unless the caller sets another currency.
        /// </summary>
        public string Currency            { get; set; } =  "PLN";
        public string DropoffPoint        { get; set; }
        public string DeliveryPoint       { get; set; }
        public ShipperName Shipper        { get; set;  }
        public ReceiverAddress Receiver   { get; set; }
        public PAYMENTDATA Payment        { get; set; }

        /// <summary>
        /// Unlike Addservices, this list has no initializer and stays null until it is assigned.
        /// </summary>
        public List<Sizes> PackSizes { get; set; }
        public List<DeliveryType> Addservices { get; set; } = new List<DeliveryType>();
        public int LabelType { get; set; }
    }




    public class PAYMENTDATA{
        public PayMethod paymentMethod { get; set; }
        public PayType   payerType { get; set; }
        public string accountNumber { get; set; }
        public string costsCenter { get; set; }

    }

    public class ReceiverAddress
    {
        public bool IsCompany { get; set; }
        public string addressType { get; set; }       
        public string country { get; set; }        
        /// <summary>
        /// Nullable, so a flag that was never set (null) can be told apart from an explicit false.
        /// </summary>
        public bool? isPackstation { get; set; }
        public bool? isPostfiliale { get; set; }
        public string postnummer { get; set; }
        public string name { get; set; }                 
        public string postalCode { get; set; }        
        public string city { get; set; }                 
        public string street { get; set; }        
        public string houseNumber { get; set; }        
        public string apartmentNumber { get; set; }        
        public string contactPerson { get; set; }        
        public string contactPhone { get; set; }        
        public string contactEmail { get; set; }
        public string TaxID { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
    }


}
