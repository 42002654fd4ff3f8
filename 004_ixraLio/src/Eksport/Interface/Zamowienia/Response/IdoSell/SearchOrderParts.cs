/*
 * Maps parts of the order search answer: a fault code and text, a prepaid payment with status and
 * value, product lines with prices, weight, VAT, quantity and size code, and nested price-formula
 * parameters with their value names. Product amounts are decimals, but paymentValue is a nullable
 * float.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.IdoSell
{
    public class Error
    {
        public string faultCode { get; set; }
        public string faultString { get; set; }
    }

    public class Prepaid
    {
        public string payformName { get; set; }
        public string paymentStatus { get; set; }
        /// <summary>
        /// A float, so payment amounts lose decimal precision compared with product prices.
        /// </summary>
        public float? paymentValue { get; set; }
    }

    public class Productsresult
    {
        public PriceFormulaParameters[] priceFormulaParameters { get; set; }
        public decimal productOrderPrice { get; set; }
        public decimal productOrderPriceNet { get; set; }
        public decimal productWeight { get; set; }
        public decimal productVat { get; set; }
        /// <summary>
        /// Nullable, so a line without a product id leaves null rather than 0.
        /// </summary>
        public int? productId { get; set; }
        public string productName { get; set; }
        /// <summary>
        /// A decimal, so fractional quantities such as 1.5 are kept.
        /// </summary>
        public decimal productQuantity { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string remarksToProduct { get; set; }
    }

    public class PriceFormulaParameters
    {
        /// <summary>
        /// Each parameter names its formula parameter and lists the chosen value names.
        /// </summary>
        public ParameterValues[] parameterValues { get; set; }
        public string parameterName { get; set; }
    }

    public class ParameterValues
    {
        public string valueName { get; set; }
    }
}
