/*
 * Models one order with its totals, payment and shipping choices, two addresses, product lines and
 * shipping costs, using four plain classes with settable properties. Order holds the other three
 * by reference: both addresses use the Orderdeliveryaddress type, OrderProducts is a list of
 * Orderproduct and OrderShipping is an Ordershipping. No constructor creates these nested objects,
 * so each stays null until assigned. Nothing here checks that the line sums add up to the order
 * sums.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Orders
{
    [System.Reflection.Obfuscation]
    public class Order
    {
        #region Constructors
        // Constructor
        public Order()
        {}
        #endregion

        #region Properties
        public int OrderCurrentStatus { get; set; }
        public bool OrderCompleted { get; set; }
        public string OrderNumberInSystem { get; set; }
        public bool OrderPaid { get; set; }
        public int OrderId { get; set; }
        public string OrderShopNumber { get; set; }
        public decimal OrderSumNet { get; set; }
        public decimal OrderSumGross { get; set; }
        /// <summary>
        /// A DateTime that is never set holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime OrderCreationTime { get; set; }
        public string OrderCurrency { get; set; }
        /// <summary>
        /// A decimal that reads 0 when unset; nothing here converts amounts with it.
        /// </summary>
        public decimal OrderCurrencyRate { get; set; }
        public string OrderTypeOfPayment { get; set; }
        public string OrderTypeOfShipping { get; set; }
        /// <summary>
        /// The billing address reuses the delivery address type, so both carry the same fields.
        /// </summary>
        public Orderdeliveryaddress OrderBillingAddress { get; set; }
        public Orderdeliveryaddress OrderDeliveryAddress { get; set; }
        public List<Orderproduct> OrderProducts { get; set; }
        public Ordershipping OrderShipping { get; set; }
        #endregion
    }
    [System.Reflection.Obfuscation]
    public class Orderdeliveryaddress
    {
        #region Constructors
        // Constructor
        public Orderdeliveryaddress()
        {}
        #endregion

        #region Properties
        public string AddressFirstName { get; set; }
        public string AddressLastName { get; set; }
        /// <summary>
        /// When this is false, AddressCompanyName may still hold a value; nothing here ties the two
        /// together.
        /// </summary>
        public bool AddressIsCompany { get; set; }
        public string AddressCompanyName { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostalCode { get; set; }
        public string AddressCity { get; set; }
        public string AddressCountry { get; set; }
        public string AddressVATNumber { get; set; }
        public string AddressEmail { get; set; }
        #endregion
    }
    [System.Reflection.Obfuscation]
    public class Ordershipping
    {
        #region Constructors
        // Constructor
        public Ordershipping() 
        {}
        #endregion

        #region Properties
        public decimal ShippingPriceNet { get; set; }
        public decimal ShippingPriceGross { get; set; }
        public decimal ShippingVAT { get; set; }
        #endregion
    }
    [System.Reflection.Obfuscation]
    public class Orderproduct
    {
        #region Constructors
        // Constructor
        public Orderproduct()
        {}
        #endregion

        #region Properties
        public int ProductId { get; set; }
        public int ProductDistributorId { get; set; }
        public string ProductSKU { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Quantity is decimal, so fractional amounts such as 1.5 fit; nothing here multiplies it
        /// by a price to fill ProductSumNet.
        /// </summary>
        public decimal ProductQuantity { get; set; }
        public decimal ProductPriceNet { get; set; }
        public decimal ProductPriceGross { get; set; }
        public decimal ProductSumNet { get; set; }
        public decimal ProductSumGross { get; set; }
        public decimal ProductVAT { get; set; }
        public string ProductEAN { get; set; }
        #endregion
    }
}
