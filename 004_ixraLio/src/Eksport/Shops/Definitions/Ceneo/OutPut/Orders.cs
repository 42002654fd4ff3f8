using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrders
{
    /// <summary>
    /// Answer of BasketService.svc/Orders: the orders sit in d.results.
    /// </summary>
    public class GetOrders
    {
        public D d { get; set; }
    }

    public class D
    {
        public List<Result> results { get; set; }
    }

    /// <summary>
    /// One order. Id is the order's GUID; amounts come as text.
    /// </summary>
    public class Result
    {
        public string Id { get; set; }
        public string DisplayedOrderId { get; set; }
        public int OrderStateId { get; set; }
        public int PaymentTypeId { get; set; }
        public int? PaymentMethodId { get; set; }
        public string OrderValue { get; set; }
        public string DeliveryCost { get; set; }
        public string ShopDeliveryFormName { get; set; }
        public string CustomerRemark { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrderLines
{
    /// <summary>
    /// Answer of Orders(guid)/OrderItems: the lines sit in d.results.
    /// </summary>
    public class GetOrderLines
    {
        public D d { get; set; }
    }

    public class D
    {
        public List<Result> results { get; set; }
    }

    public class Result
    {
        public string ShopProductId { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public decimal Count { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrderBillingContact
{
    /// <summary>
    /// Answer of Orders(guid)/InvoiceData: the buyer's invoice data in d.results.
    /// </summary>
    public class GetOrderBillingContact
    {
        public D d { get; set; }
    }

    public class D
    {
        public List<Result> results { get; set; }
    }

    public class Result
    {
        public string InvoiceFirstName { get; set; }
        public string InvoiceLastName { get; set; }
        public string InvoiceCompanyName { get; set; }
        public string InvoiceNIP { get; set; }
        public string InvoiceAddress { get; set; }
        public string InvoicePostCode { get; set; }
        public string InvoiceCity { get; set; }
        public string InvoiceRegion { get; set; }
        public string InvoiceCountry { get; set; }
        public bool InvoiceProformaRequested { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrderShippingContact
{
    /// <summary>
    /// Answer of Orders(guid)/ShippingData: the delivery data in d.results.
    /// </summary>
    public class GetOrderShippingContact
    {
        public D d { get; set; }
    }

    public class D
    {
        public List<Result> results { get; set; }
    }

    public class Result
    {
        public string ShippingFirstName { get; set; }
        public string ShippingLastName { get; set; }
        public string ShippingCompanyName { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingPostCode { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingRegion { get; set; }
        public string ShippingCountry { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetPayments
{
    /// <summary>
    /// Answer of the shop's payment methods list.
    /// </summary>
    public class GetPayments
    {
        public List<Payments> d { get; set; }
    }

    public class Payments
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetPaymentTypes
{
    /// <summary>
    /// Answer of BasketService.svc/PaymentTypes.
    /// </summary>
    public class GetPaymentTypes
    {
        public List<PaymentTypes> d { get; set; }
    }

    public class PaymentTypes
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetDeliveries
{
    /// <summary>
    /// Answer of the delivery forms list; read but not used further.
    /// </summary>
    public class GetDeliveries
    {
        public object d { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.SetOrderShipment
{
    /// <summary>
    /// Answer to setting an order's shipment.
    /// </summary>
    public class Result
    {
        public object d { get; set; }
    }
}
