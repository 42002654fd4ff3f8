/*
 * Describes the shape of an XML order document as plain classes for XmlSerializer, and picks a URL
 * string for each order operation. A root orders element holds repeated order elements. Each order
 * carries scalar fields, one client element with separate shipping and payment address data,
 * repeated products elements and a payments wrapper of payment items. The data classes hold no
 * logic; XmlSerializer fills and reads them only through their public get/set properties. CSCart,
 * a Webserwis, only maps a Metody value to a URL built on the configured base address.
 */
#region

using System;
using System.Xml;
using System.Xml.Serialization;
using bralaVik.Helpers;
using ixraLio.Eksport.Interface.Documents;

#endregion

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// The root element name comes from the class name, so a document must start with an orders
    /// element in the empty namespace. A root with any other name or namespace makes Deserialize
    /// throw instead of returning an empty object.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class orders
    {
        /// <summary>
        /// Stays null until it is set or filled by deserialization. A document with no order
        /// children leaves it null rather than an empty array, so code that loops over it needs a
        /// null check first.
        /// </summary>
        private ordersOrder[] orderField;

        /// <summary>
        /// XmlElement on an array means each item is a bare, repeated order element directly under
        /// orders, with no wrapper. For example, two sibling order elements give a two-item array
        /// in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("order")]
        public ordersOrder[] order
        {
            get { return orderField; }
            set { orderField = value; }
        }
    }

    /// <summary>
    /// Serializable only matters for runtime binary serialization. XmlSerializer needs the implicit
    /// public parameterless constructor and the public read/write properties. Each property maps to
    /// a child element with exactly the same, case-sensitive name, for example store_id. Child
    /// elements that match no property are skipped when reading, so extra fields in the feed are
    /// dropped without an error.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ordersOrder
    {
        /// <summary>
        /// For every int-typed field here, a missing element leaves the default 0. An element that
        /// is present but empty or non-numeric makes Deserialize throw rather than yield 0.
        /// </summary>
        private int idField;

        private int statusIDField;

        private int confirmedField;

        /// <summary>
        /// Typed as object, like paymentMethodId, dateShipment and dateDelivery. The value's
        /// runtime type depends on the incoming XML: without an xsi:type attribute, XmlSerializer
        /// does not turn the content into a number, string or date. Code reading these fields must
        /// check the actual type before using it.
        /// </summary>
        private object paymentMethodAtomIdField;

        private object paymentMethodIdField;

        private string paymentMethodField;

        /// <summary>
        /// Decimal fields are read with XmlConvert rules, which do not depend on culture. For
        /// example, 12.50 parses, while 12,50 makes Deserialize throw whatever the machine's
        /// regional settings are.
        /// </summary>
        private decimal paymentPriceField;

        private int paymentTaxValueField;

        private int paymentCODField;

        private int shippingMethodIdField;

        private string shippingMethodOptionKeyField;

        private string shippingMethodField;

        private decimal shippingPriceField;

        private int shippingTaxValueField;

        private int shippingQuantityField;

        private string trackingNumberField;

        /// <summary>
        /// The created and modified fields are kept as raw text, so any date format the feed sends
        /// is accepted unchanged and nothing here parses or checks it.
        /// </summary>
        private string createdField;

        private string modifiedField;

        private string commentsField;

        private string sourceField;

        private int store_idField;

        private string store_nameField;

        private string currencyField;

        private decimal currencyValueField;

        private decimal couponValueField;

        private string couponNameField;

        private string couponCodeField;

        /// <summary>
        /// order_sum and paid are stored just as received. Nothing in this class computes them from
        /// the product prices, the shipping and payment prices or the payments list, so they can
        /// disagree with those values.
        /// </summary>
        private decimal order_sumField;

        private decimal paidField;

        private string paymentTransactionIdField;

        private string paymentTransactionNumberField;

        private string paymentTransactionDateField;

        private string paymentCommissionField;

        private int receiptField;

        private int invoiceField;

        private object dateShipmentField;

        private object dateDeliveryField;

        private string languageField;

        private string shippingCommentsField;

        /// <summary>
        /// A single nested element that holds both the shipping and the payment address blocks. If
        /// the element is missing, the field is left null.
        /// </summary>
        private ordersOrderClient clientField;

        /// <summary>
        /// Filled from the repeated products elements that the products property declares. Like
        /// orderField, it stays null when no such element appears.
        /// </summary>
        private ordersOrderProducts[] productsField;

        private ordersOrderPayment[] paymentsField;

        private string viesField;

        public string vies
        {
            get { return viesField; }
            set { viesField = value; }
        }

        /// <summary>
        /// Unlike products, payments uses a wrapper: one payments element with payment children. An
        /// empty wrapper gives an empty array, while a missing wrapper leaves null. Because
        /// IsNullable is false, null entries are left out when writing rather than written as nil
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("payment", IsNullable = false)]
        public ordersOrderPayment[] payments
        {
            get { return paymentsField; }
            set { paymentsField = value; }
        }

        public int id
        {
            get { return idField; }
            set { idField = value; }
        }

        public int statusID
        {
            get { return statusIDField; }
            set { statusIDField = value; }
        }

        public int confirmed
        {
            get { return confirmedField; }
            set { confirmedField = value; }
        }

        /// <summary>
        /// The order-level payment method fields are object-typed, unlike the payment-level
        /// atomPaymentMethodId, which is a byte. The same value can therefore reach code as
        /// different types depending on where it is read.
        /// </summary>
        public object paymentMethodId
        {
            get { return paymentMethodIdField; }
            set { paymentMethodIdField = value; }
        }

        public object paymentMethodAtomId
        {
            get { return paymentMethodAtomIdField; }
            set { paymentMethodAtomIdField = value; }
        }

        public string shippingComments
        {
            get { return shippingCommentsField; }
            set { shippingCommentsField = value; }
        }

        public string paymentMethod
        {
            get { return paymentMethodField; }
            set { paymentMethodField = value; }
        }

        public decimal paymentPrice
        {
            get { return paymentPriceField; }
            set { paymentPriceField = value; }
        }

        public int paymentTaxValue
        {
            get { return paymentTaxValueField; }
            set { paymentTaxValueField = value; }
        }

        public int paymentCOD
        {
            get { return paymentCODField; }
            set { paymentCODField = value; }
        }

        public int shippingMethodId
        {
            get { return shippingMethodIdField; }
            set { shippingMethodIdField = value; }
        }

        public string shippingMethodOptionKey
        {
            get { return shippingMethodOptionKeyField; }
            set { shippingMethodOptionKeyField = value; }
        }

        public string shippingMethod
        {
            get { return shippingMethodField; }
            set { shippingMethodField = value; }
        }

        public decimal shippingPrice
        {
            get { return shippingPriceField; }
            set { shippingPriceField = value; }
        }

        public int shippingTaxValue
        {
            get { return shippingTaxValueField; }
            set { shippingTaxValueField = value; }
        }

        public int shippingQuantity
        {
            get { return shippingQuantityField; }
            set { shippingQuantityField = value; }
        }

        public string trackingNumber
        {
            get { return trackingNumberField; }
            set { trackingNumberField = value; }
        }

        public string created
        {
            get { return createdField; }
            set { createdField = value; }
        }

        public string modified
        {
            get { return modifiedField; }
            set { modifiedField = value; }
        }

        public string comments
        {
            get { return commentsField; }
            set { commentsField = value; }
        }

        public string source
        {
            get { return sourceField; }
            set { sourceField = value; }
        }

        public int store_id
        {
            get { return store_idField; }
            set { store_idField = value; }
        }

        public string store_name
        {
            get { return store_nameField; }
            set { store_nameField = value; }
        }

        public string currency
        {
            get { return currencyField; }
            set { currencyField = value; }
        }

        public decimal currencyValue
        {
            get { return currencyValueField; }
            set { currencyValueField = value; }
        }

        public decimal couponValue
        {
            get { return couponValueField; }
            set { couponValueField = value; }
        }

        public string couponName
        {
            get { return couponNameField; }
            set { couponNameField = value; }
        }

        public string couponCode
        {
            get { return couponCodeField; }
            set { couponCodeField = value; }
        }

        public decimal order_sum
        {
            get { return order_sumField; }
            set { order_sumField = value; }
        }

        public decimal paid
        {
            get { return paidField; }
            set { paidField = value; }
        }

        public string paymentTransactionNumber
        {
            get { return paymentTransactionNumberField; }
            set { paymentTransactionNumberField = value; }
        }

        public string paymentTransactionId
        {
            get { return paymentTransactionIdField; }
            set { paymentTransactionIdField = value; }
        }

        /// <summary>
        /// Kept as a string, unlike the same field on each payment, so no date format is enforced
        /// at the order level either.
        /// </summary>
        public string paymentTransactionDate
        {
            get
            {
                return paymentTransactionDateField;
            }
            set
            {
                paymentTransactionDateField = value;
            }
        }

        /// <summary>
        /// A string here, while ordersOrderPayment types its paymentCommission as object, so the
        /// two levels do not share a type.
        /// </summary>
        public string paymentCommission
        {
            get
            {
                return paymentCommissionField;
            }
            set
            {
                paymentCommissionField = value;
            }
        }

        public int receipt
        {
            get
            {
                return receiptField;
            }
            set
            {
                receiptField = value;
            }
        }

        public int invoice
        {
            get
            {
                return invoiceField;
            }
            set
            {
                invoiceField = value;
            }
        }

        public object dateShipment
        {
            get
            {
                return dateShipmentField;
            }
            set
            {
                dateShipmentField = value;
            }
        }

        public object dateDelivery
        {
            get
            {
                return dateDeliveryField;
            }
            set
            {
                dateDeliveryField = value;
            }
        }

        public string language
        {
            get
            {
                return languageField;
            }
            set
            {
                languageField = value;
            }
        }

        public ordersOrderClient client
        {
            get
            {
                return clientField;
            }
            set
            {
                clientField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("products")]
        public ordersOrderProducts[] products
        {
            get
            {
                return productsField;
            }
            set
            {
                productsField = value;
            }
        }
    }

    /// <summary>
    /// Both address blocks are flat string fields with shipping and payment prefixes. A missing
    /// address part is left null, not an empty string.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ordersOrderClient
    {
        private int userIDField;

        private string userMailField;

        private string usernameField;

        private string emailField;

        private int newsletterField;

        private string languageField;

        /// <summary>
        /// Address identifiers are strings, while userID and paymentUser are ints, so only the int
        /// fields can make Deserialize throw on non-numeric content.
        /// </summary>
        private string shippingAddressIdField;

        private string shippingFirstNameField;

        private string shippingLastNameField;

        private string shippingCompanyField;

        private string shippingStreetField;

        private string shippingStreetNumber1Field;

        private string shippingStreetNumber2Field;

        private string shippingPostCodeField;

        private string shippingCityField;

        private string shippingStateField;

        private string shippingCountryCodeField;

        private string shippingCountryField;

        private string shippingPhoneField;

        private int paymentUserField;

        private string paymentAddressIdField;

        private string allegroUserLoginField;

        private string paymentFirstNameField;

        private string paymentLastNameField;

        private string paymentCompanyField;

        /// <summary>
        /// Kept as text, so leading zeros, dashes or spaces in the value are preserved exactly as
        /// sent.
        /// </summary>
        private string paymentNIPField;

        private string paymentStreetField;

        private string paymentStreetNumber1Field;

        private string paymentStreetNumber2Field;

        private string paymentPostCodeField;

        private string paymentCityField;

        private string paymentStateField;

        private string paymentCountryCodeField;

        private string paymentCountryField;

        private string paymentPhoneField;

        /// <summary>
        /// Free text with no parsing, so any value, including an empty element, is accepted.
        /// </summary>
        private string paymentTermField;

        public int userID
        {
            get
            {
                return userIDField;
            }
            set
            {
                userIDField = value;
            }
        }

        public string userMail
        {
            get
            {
                return userMailField;
            }
            set
            {
                userMailField = value;
            }
        }

        public string username
        {
            get
            {
                return usernameField;
            }
            set
            {
                usernameField = value;
            }
        }

        public string email
        {
            get
            {
                return emailField;
            }
            set
            {
                emailField = value;
            }
        }

        public int newsletter
        {
            get
            {
                return newsletterField;
            }
            set
            {
                newsletterField = value;
            }
        }

        public string language
        {
            get
            {
                return languageField;
            }
            set
            {
                languageField = value;
            }
        }

        public string shippingAddressId
        {
            get
            {
                return shippingAddressIdField;
            }
            set
            {
                shippingAddressIdField = value;
            }
        }

        public string shippingFirstName
        {
            get
            {
                return shippingFirstNameField;
            }
            set
            {
                shippingFirstNameField = value;
            }
        }

        public string shippingLastName
        {
            get
            {
                return shippingLastNameField;
            }
            set
            {
                shippingLastNameField = value;
            }
        }

        public string shippingCompany
        {
            get
            {
                return shippingCompanyField;
            }
            set
            {
                shippingCompanyField = value;
            }
        }

        public string shippingStreet
        {
            get
            {
                return shippingStreetField;
            }
            set
            {
                shippingStreetField = value;
            }
        }

        public string shippingStreetNumber1
        {
            get
            {
                return shippingStreetNumber1Field;
            }
            set
            {
                shippingStreetNumber1Field = value;
            }
        }

        public string shippingStreetNumber2
        {
            get
            {
                return shippingStreetNumber2Field;
            }
            set
            {
                shippingStreetNumber2Field = value;
            }
        }

        public string shippingPostCode
        {
            get
            {
                return shippingPostCodeField;
            }
            set
            {
                shippingPostCodeField = value;
            }
        }

        public string shippingCity
        {
            get
            {
                return shippingCityField;
            }
            set
            {
                shippingCityField = value;
            }
        }

        public string shippingState
        {
            get
            {
                return shippingStateField;
            }
            set
            {
                shippingStateField = value;
            }
        }

        public string shippingCountryCode
        {
            get
            {
                return shippingCountryCodeField;
            }
            set
            {
                shippingCountryCodeField = value;
            }
        }

        public string shippingCountry
        {
            get
            {
                return shippingCountryField;
            }
            set
            {
                shippingCountryField = value;
            }
        }

        public string shippingPhone
        {
            get
            {
                return shippingPhoneField;
            }
            set
            {
                shippingPhoneField = value;
            }
        }

        public int paymentUser
        {
            get
            {
                return paymentUserField;
            }
            set
            {
                paymentUserField = value;
            }
        }

        public string paymentAddressId
        {
            get
            {
                return paymentAddressIdField;
            }
            set
            {
                paymentAddressIdField = value;
            }
        }

        public string allegroUserLogin
        {
            get
            {
                return allegroUserLoginField;
            }
            set
            {
                allegroUserLoginField = value;
            }
        }

        public string paymentFirstName
        {
            get
            {
                return paymentFirstNameField;
            }
            set
            {
                paymentFirstNameField = value;
            }
        }

        public string paymentLastName
        {
            get
            {
                return paymentLastNameField;
            }
            set
            {
                paymentLastNameField = value;
            }
        }

        public string paymentCompany
        {
            get
            {
                return paymentCompanyField;
            }
            set
            {
                paymentCompanyField = value;
            }
        }

        public string paymentNIP
        {
            get
            {
                return paymentNIPField;
            }
            set
            {
                paymentNIPField = value;
            }
        }

        public string paymentStreet
        {
            get
            {
                return paymentStreetField;
            }
            set
            {
                paymentStreetField = value;
            }
        }

        public string paymentStreetNumber1
        {
            get
            {
                return paymentStreetNumber1Field;
            }
            set
            {
                paymentStreetNumber1Field = value;
            }
        }

        public string paymentStreetNumber2
        {
            get
            {
                return paymentStreetNumber2Field;
            }
            set
            {
                paymentStreetNumber2Field = value;
            }
        }

        public string paymentPostCode
        {
            get
            {
                return paymentPostCodeField;
            }
            set
            {
                paymentPostCodeField = value;
            }
        }

        public string paymentCity
        {
            get
            {
                return paymentCityField;
            }
            set
            {
                paymentCityField = value;
            }
        }

        public string paymentState
        {
            get
            {
                return paymentStateField;
            }
            set
            {
                paymentStateField = value;
            }
        }

        public string paymentCountryCode
        {
            get
            {
                return paymentCountryCodeField;
            }
            set
            {
                paymentCountryCodeField = value;
            }
        }

        public string paymentCountry
        {
            get
            {
                return paymentCountryField;
            }
            set
            {
                paymentCountryField = value;
            }
        }

        public string paymentPhone
        {
            get
            {
                return paymentPhoneField;
            }
            set
            {
                paymentPhoneField = value;
            }
        }

        public string paymentTerm
        {
            get
            {
                return paymentTermField;
            }
            set
            {
                paymentTermField = value;
            }
        }
    }

    /// <summary>
    /// Each instance is one bare products element inside an order. The element name is plural even
    /// though it holds a single product line.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ordersOrderProducts
    {
        private string unitField;

        private string codeField;

        /// <summary>
        /// A ushort only holds 0 to 65535. A productID of 70000 or a negative value makes the whole
        /// Deserialize call throw, not just this product line.
        /// </summary>
        private ushort productIDField;

        private string productNameField;

        /// <summary>
        /// price, priceBrutto and defaultPrice are three independent values. Nothing here derives
        /// one from another or from tax.
        /// </summary>
        private decimal priceField;

        private decimal priceBruttoField;

        private decimal defaultPriceField;

        /// <summary>
        /// Kept as a string, not a number, so any arithmetic on tax must parse it first.
        /// </summary>
        private string taxField;

        /// <summary>
        /// Decimal, so fractional quantities such as 1.5 are accepted. An int field would reject
        /// them.
        /// </summary>
        private decimal quantityField;

        private int noReturnField;

        private int combinationIDField;

        private string combinationNameField;

        /// <summary>
        /// Object-typed, so its runtime type follows the incoming XML, as with the order-level
        /// object fields.
        /// </summary>
        private object serialField;

        private int kitIDField;

        private int gratisField;

        private int availabilityStatusIdField;

        public string unit
        {
            get
            {
                return unitField;
            }
            set
            {
                unitField = value;
            }
        }

        public string code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

        public ushort productID
        {
            get
            {
                return productIDField;
            }
            set
            {
                productIDField = value;
            }
        }

        public string productName
        {
            get
            {
                return productNameField;
            }
            set
            {
                productNameField = value;
            }
        }

        public decimal price
        {
            get
            {
                return priceField;
            }
            set
            {
                priceField = value;
            }
        }

        public decimal priceBrutto
        {
            get
            {
                return priceBruttoField;
            }
            set
            {
                priceBruttoField = value;
            }
        }

        public decimal defaultPrice
        {
            get
            {
                return defaultPriceField;
            }
            set
            {
                defaultPriceField = value;
            }
        }

        public string tax
        {
            get
            {
                return taxField;
            }
            set
            {
                taxField = value;
            }
        }

        public decimal quantity
        {
            get
            {
                return quantityField;
            }
            set
            {
                quantityField = value;
            }
        }

        public int noReturn
        {
            get
            {
                return noReturnField;
            }
            set
            {
                noReturnField = value;
            }
        }

        public int combinationID
        {
            get
            {
                return combinationIDField;
            }
            set
            {
                combinationIDField = value;
            }
        }

        public string combinationName
        {
            get
            {
                return combinationNameField;
            }
            set
            {
                combinationNameField = value;
            }
        }

        public object serial
        {
            get
            {
                return serialField;
            }
            set
            {
                serialField = value;
            }
        }

        public int kitID
        {
            get
            {
                return kitIDField;
            }
            set
            {
                kitIDField = value;
            }
        }

        public int gratis
        {
            get
            {
                return gratisField;
            }
            set
            {
                gratisField = value;
            }
        }

        public int availabilityStatusId
        {
            get
            {
                return availabilityStatusIdField;
            }
            set
            {
                availabilityStatusIdField = value;
            }
        }
    }

    /// <summary>
    /// Each instance is one payment element inside the payments wrapper of an order.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ordersOrderPayment
    {
        /// <summary>
        /// Unsigned, so a negative paymentID makes Deserialize throw.
        /// </summary>
        private uint paymentIDField;

        private object moduleKeyField;

        /// <summary>
        /// voucher and atomPaymentMethodId are bytes, which only hold 0 to 255. A value of 256 or a
        /// negative value makes Deserialize throw.
        /// </summary>
        private byte voucherField;

        private object paymentMethodIdField;

        private byte atomPaymentMethodIdField;

        /// <summary>
        /// The amount of this single payment. No code here sums the payments or compares them with
        /// the order's paid field.
        /// </summary>
        private decimal paymentValueField;

        private string paymentTransactionIdField;

        private string paymentTransactionNumberField;

        private string paymentTransactionDateField;

        private object paymentCommissionField;

        public uint paymentID
        {
            get
            {
                return paymentIDField;
            }
            set
            {
                paymentIDField = value;
            }
        }

        public object moduleKey
        {
            get
            {
                return moduleKeyField;
            }
            set
            {
                moduleKeyField = value;
            }
        }

        public byte voucher
        {
            get
            {
                return voucherField;
            }
            set
            {
                voucherField = value;
            }
        }

        public object paymentMethodId
        {
            get
            {
                return paymentMethodIdField;
            }
            set
            {
                paymentMethodIdField = value;
            }
        }

        public byte atomPaymentMethodId
        {
            get
            {
                return atomPaymentMethodIdField;
            }
            set
            {
                atomPaymentMethodIdField = value;
            }
        }

        public decimal paymentValue
        {
            get
            {
                return paymentValueField;
            }
            set
            {
                paymentValueField = value;
            }
        }

        public string paymentTransactionId
        {
            get
            {
                return paymentTransactionIdField;
            }
            set
            {
                paymentTransactionIdField = value;
            }
        }

        public string paymentTransactionNumber
        {
            get
            {
                return paymentTransactionNumberField;
            }
            set
            {
                paymentTransactionNumberField = value;
            }
        }

        public string paymentTransactionDate
        {
            get
            {
                return paymentTransactionDateField;
            }
            set
            {
                paymentTransactionDateField = value;
            }
        }

        public object paymentCommission
        {
            get
            {
                return paymentCommissionField;
            }
            set
            {
                paymentCommissionField = value;
            }
        }
    }

    /// <summary>
    /// Inherits its request handling from Webserwis and only overrides how the URL for each
    /// operation is built.
    /// </summary>
    internal class CSCart : Webserwis
    {
        /// <summary>
        /// The URL is the configured base address followed directly by a fixed path. The base must
        /// therefore end with a slash; otherwise index.php is glued onto its last path segment.
        /// </summary>
        protected override string GenerateUrl(Metody metoda)
        {
            switch (metoda)
            {
                case Metody.PobierzZamowienia:
                case Metody.PobierzZamowienieNoERP:
                case Metody.ZamowienieZmienStatus:
                    // Fetching orders, fetching orders that have no ERP link and changing an order
                    // status all share this one get_orders URL.
                    return $"{Wejscie.Url}index.php?dispatch=emo_connector.get_orders";
                case Metody.WyslijZamowienie:
                    // Only WyslijZamowienie maps to the send_orders URL.
                    return $"{Wejscie.Url}index.php?dispatch=emo_connector.send_orders";
            }

            // Any Metody value not listed above gets an empty string, not an exception.
            return string.Empty;
        }
    }
}
