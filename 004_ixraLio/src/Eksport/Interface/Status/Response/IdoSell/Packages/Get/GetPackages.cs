/*
 * Reads IdoSell's reply listing delivery packages. Each result pairs an error block with one
 * package: its courier, dates and numbers, and parameters such as cash on delivery, weight,
 * tracking link and cost breakdowns.
 */
namespace ixraLio.Eksport.Interface.Status.Response.IdoSell.Packages.Get
{
    public class Packages
    {
        public Result[] results { get; set; }
    }

    public class Result
    {
        public Errors errors { get; set; }
        public Deliverypackage deliveryPackage { get; set; }
        public string eventType { get; set; }
        /// <summary>
        /// eventId is an int here, while the add-packages request sends it as a string.
        /// </summary>
        public int eventId { get; set; }
    }

    public class Errors
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public class Deliverypackage
    {
        public int courierId { get; set; }
        /// <summary>
        /// All four dates stay as strings; nothing here parses them.
        /// </summary>
        public string receivedDate { get; set; }
        public string deliveryDate { get; set; }
        public string deliveryDateAdditional { get; set; }
        public string estimatedDeliveryDate { get; set; }
        /// <summary>
        /// The package id is nullable, so a package without one reads as null, whereas a missing
        /// courierId reads as 0.
        /// </summary>
        public long? deliveryPackageId { get; set; }
        public string deliveryPackageNumber { get; set; }
        public string deliveryShippingNumber { get; set; }
        public string courierName { get; set; }
        public Deliverypackageparameters deliveryPackageParameters { get; set; }
    }

    public class Deliverypackageparameters
    {
        public object[] parcelParameters { get; set; }
        /// <summary>
        /// Amounts and weight are decimals, so a fractional value in the reply is read as sent.
        /// </summary>
        public decimal cashOnDelivery { get; set; }
        public string cashOnDeliveryCurrency { get; set; }
        public decimal deliveryWeight { get; set; }
        public string trackingUrl { get; set; }
        /// <summary>
        /// Store costs and courier costs are separate arrays, each item giving net, VAT and gross
        /// as decimals.
        /// </summary>
        public Shippingstorecost[] shippingStoreCosts { get; set; }
        public Shippingcost[] shippingCosts { get; set; }
    }

    public class Shippingstorecost
    {
        public decimal shippingStoreCostNet { get; set; }
        public decimal shippingStoreCostVat { get; set; }
        public decimal shippingStoreCostGross { get; set; }
    }

    public class Shippingcost
    {
        public decimal shippingCostNet { get; set; }
        public decimal shippingCostVat { get; set; }
        public decimal shippingCostGross { get; set; }
    }
}
