/*
 * Maps an older shape of the checkout-form JSON, in its own namespace, so its classes can share
 * names with the CheckoutForms ones without clashing. Collections here are List<T> rather than
 * arrays. The invoice address, company and natural person are nested inside Invoice, so they are
 * distinct from any top-level type with the same name. Delivery has no time or package fields, and
 * Lineitem carries no tax.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.CheckoutFormsOld
{
    [System.Reflection.Obfuscation]
    public class CheckoutForms
    {
        /// <summary>
        /// A List rather than an array, so callers can add or remove entries after deserialization.
        /// </summary>
        public List<Checkoutform> checkoutForms { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Paidamount
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Delivery
    {
        public Address address { get; set; }
        public Method method { get; set; }
        public Cost cost { get; set; }
        public PickupPoint pickupPoint { get; set; }
    }


    [System.Reflection.Obfuscation]
    public class Method
    {
        public string id { get; set; }
        public string name { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Cost
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Invoice
    {
        public bool required { get; set; }
        /// <summary>
        /// Inside Invoice, this Address resolves to the nested Invoice.Address below, which is a
        /// different type from the Address used by Delivery.
        /// </summary>
        public Address address { get; set; }
        [System.Reflection.Obfuscation]
        public class Address
        {
            public string street { get; set; }
            public string city { get; set; }
            public string zipCode { get; set; }
            /// <summary>
            /// The country code is mapped only on this invoice address, and company and
            /// naturalPerson are separate objects, each left null when its key is absent.
            /// </summary>
            public string countryCode { get; set; }
            public Company company { get; set; }
            public Naturalperson naturalPerson { get; set; }
        }
        [System.Reflection.Obfuscation]
        public class Company
        {
            public string name { get; set; }
            /// <summary>
            /// Only name and taxId are mapped, with no ids array and no VAT payer status as in the
            /// newer Company.
            /// </summary>
            public string taxId { get; set; }
        }
        [System.Reflection.Obfuscation]
        public class Naturalperson
        {
            public string firstName { get; set; }
            public string lastName { get; set; }
        }
    }
    [System.Reflection.Obfuscation]
    public class Summary
    {
        public Totaltopay totalToPay { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Totaltopay
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Lineitem
    {
        public string id { get; set; }
        public Offer offer { get; set; }
        public int quantity { get; set; }
        public Originalprice originalPrice { get; set; }
        public Price price { get; set; }
        public List<SelectedAdditionalService> selectedAdditionalServices { get; set; }
        public DateTime boughtAt { get; set; }
        [System.Reflection.Obfuscation]
        public class SelectedAdditionalService
        {
            public string definitionId { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Reuses the top-level Price type with its decimal amount, because Lineitem declares
            /// no nested Price.
            /// </summary>
            public Price price { get; set; }
            public int quantity { get; set; }
        }
    }
    [System.Reflection.Obfuscation]
    public class Offer
    {
        /// <summary>
        /// Only id and name are mapped, with no external reference in this shape.
        /// </summary>
        public long id { get; set; }
        public string name { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Originalprice
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Price
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class PickupPointAddress
    {
        /// <summary>
        /// Has the same three fields as Address2 in the newer model, but as a distinct type.
        /// </summary>
        public string street { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
    }
}
