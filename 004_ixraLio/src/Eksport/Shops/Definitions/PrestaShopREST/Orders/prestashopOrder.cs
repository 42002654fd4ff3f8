/*
 * Holds one order record from the PrestaShop REST service so XmlSerializer can fill it from a
 * response or write it back out. The references to the addresses, cart, currency, language,
 * customer, carrier and current state each use their own small type, while the shop ids are bare
 * ints. Money and rate fields are decimals that XmlSerializer parses with invariant rules, so a
 * malformed or empty amount makes the whole read fail rather than yielding zero. Linked records
 * live under the associations element, mapped by prestashopOrderAssociations.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders
{
    /// <summary>
    /// There is no XmlRoot, so this class is read only as a child of a wrapper element; elements
    /// are matched by property name and written in declaration order.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopOrder
    {

        /// <summary>
        /// Bare int: an empty id element aborts deserialization and a missing one leaves 0.
        /// </summary>
        private int idField;

        /// <summary>
        /// Delivery and invoice addresses are two separate references; nothing here requires them
        /// to differ or match.
        /// </summary>
        private prestashopOrderId_address_delivery id_address_deliveryField;

        private prestashopOrderId_address_invoice id_address_invoiceField;

        /// <summary>
        /// Cart, currency, language, customer and carrier references each have a dedicated type, so
        /// their element shapes can change without touching this class.
        /// </summary>
        private prestashopOrderId_cart id_cartField;

        private prestashopOrderId_currency id_currencyField;

        private prestashopOrderId_lang id_langField;

        private prestashopOrderId_customer id_customerField;

        private prestashopOrderId_carrier id_carrierField;

        /// <summary>
        /// current_state uses its own type, like the other references, rather than a number.
        /// </summary>
        private prestashopOrderCurrent_state current_stateField;

        private string moduleField;

        /// <summary>
        /// Invoice and delivery numbers stay strings, so leading zeros or non-numeric values
        /// survive a read unchanged.
        /// </summary>
        private string invoice_numberField;

        /// <summary>
        /// Dates stay strings, so nothing here parses them and whatever format the response uses is
        /// kept verbatim.
        /// </summary>
        private string invoice_dateField;

        private string delivery_numberField;

        private string delivery_dateField;

        /// <summary>
        /// valid is a text flag; compare its text rather than treating it as a bool.
        /// </summary>
        private string validField;

        private string date_addField;

        private string date_updField;

        /// <summary>
        /// shipping_number is a typed element rather than a string, so its content is whatever
        /// prestashopOrderShipping_number maps.
        /// </summary>
        private prestashopOrderShipping_number shipping_numberField;

        /// <summary>
        /// Shop group and shop are bare ints; a missing element leaves 0.
        /// </summary>
        private int id_shop_groupField;

        private int id_shopField;

        /// <summary>
        /// secure_key is stored as plain text on the object and goes back out unchanged if the
        /// order is serialized.
        /// </summary>
        private string secure_keyField;

        private string paymentField;

        private string recyclableField;

        /// <summary>
        /// gift, recyclable and mobile_theme are flags held as text and compared as strings.
        /// </summary>
        private string giftField;

        /// <summary>
        /// Typed object, so a read returns the element's raw XML nodes rather than a string.
        /// </summary>
        private object gift_messageField;

        private string mobile_themeField;

        /// <summary>
        /// Each decimal field in this class is parsed with invariant rules: 12.50 reads as 12.50,
        /// but 12,50 or an empty element throws and aborts the whole read.
        /// </summary>
        private decimal total_discountsField;

        /// <summary>
        /// Tax-included and tax-excluded totals are stored side by side, and none is computed from
        /// another here. For example, 123.00 incl and 100.00 excl are kept exactly as sent, even if
        /// they disagree with carrier_tax_rate.
        /// </summary>
        private decimal total_discounts_tax_inclField;

        private decimal total_discounts_tax_exclField;

        private decimal total_paidField;

        private decimal total_paid_tax_inclField;

        private decimal total_paid_tax_exclField;

        /// <summary>
        /// total_paid_real is a separate field from total_paid and its tax variants; the class
        /// keeps whatever value the response gives for each.
        /// </summary>
        private decimal total_paid_realField;

        private decimal total_productsField;

        /// <summary>
        /// total_products_wt sits beside total_products as its own value; nothing links them.
        /// </summary>
        private decimal total_products_wtField;

        private decimal total_shippingField;

        private decimal total_shipping_tax_inclField;

        private decimal total_shipping_tax_exclField;

        /// <summary>
        /// The rate is stored as the decimal the server sends; this class applies it to nothing.
        /// </summary>
        private decimal carrier_tax_rateField;

        private decimal total_wrappingField;

        private decimal total_wrapping_tax_inclField;

        private decimal total_wrapping_tax_exclField;

        /// <summary>
        /// Rounding settings are kept as text; this class applies no rounding to the decimals.
        /// </summary>
        private string round_modeField;

        private string round_typeField;

        /// <summary>
        /// conversion_rate is only stored and no amount is converted with it here, so a total of
        /// 10.00 with a rate of 4.00 stays 10.00.
        /// </summary>
        private decimal conversion_rateField;

        private string referenceField;

        /// <summary>
        /// Nested associations element; its contents are mapped by prestashopOrderAssociations, and
        /// it stays null when the element is absent.
        /// </summary>
        private prestashopOrderAssociations associationsField;

        /// <summary>
        /// Because id is a plain int, serializing always emits an id element, 0 for an order that
        /// has none.
        /// </summary>
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public prestashopOrderId_address_delivery id_address_delivery
        {
            get
            {
                return this.id_address_deliveryField;
            }
            set
            {
                this.id_address_deliveryField = value;
            }
        }

        public prestashopOrderId_address_invoice id_address_invoice
        {
            get
            {
                return this.id_address_invoiceField;
            }
            set
            {
                this.id_address_invoiceField = value;
            }
        }

        public prestashopOrderId_cart id_cart
        {
            get
            {
                return this.id_cartField;
            }
            set
            {
                this.id_cartField = value;
            }
        }

        public prestashopOrderId_currency id_currency
        {
            get
            {
                return this.id_currencyField;
            }
            set
            {
                this.id_currencyField = value;
            }
        }

        public prestashopOrderId_lang id_lang
        {
            get
            {
                return this.id_langField;
            }
            set
            {
                this.id_langField = value;
            }
        }

        public prestashopOrderId_customer id_customer
        {
            get
            {
                return this.id_customerField;
            }
            set
            {
                this.id_customerField = value;
            }
        }

        public prestashopOrderId_carrier id_carrier
        {
            get
            {
                return this.id_carrierField;
            }
            set
            {
                this.id_carrierField = value;
            }
        }

        public prestashopOrderCurrent_state current_state
        {
            get
            {
                return this.current_stateField;
            }
            set
            {
                this.current_stateField = value;
            }
        }

        public string module
        {
            get
            {
                return this.moduleField;
            }
            set
            {
                this.moduleField = value;
            }
        }

        public string invoice_number
        {
            get
            {
                return this.invoice_numberField;
            }
            set
            {
                this.invoice_numberField = value;
            }
        }

        public string invoice_date
        {
            get
            {
                return this.invoice_dateField;
            }
            set
            {
                this.invoice_dateField = value;
            }
        }

        public string delivery_number
        {
            get
            {
                return this.delivery_numberField;
            }
            set
            {
                this.delivery_numberField = value;
            }
        }

        public string delivery_date
        {
            get
            {
                return this.delivery_dateField;
            }
            set
            {
                this.delivery_dateField = value;
            }
        }

        public string valid
        {
            get
            {
                return this.validField;
            }
            set
            {
                this.validField = value;
            }
        }

        public string date_add
        {
            get
            {
                return this.date_addField;
            }
            set
            {
                this.date_addField = value;
            }
        }

        public string date_upd
        {
            get
            {
                return this.date_updField;
            }
            set
            {
                this.date_updField = value;
            }
        }

        public prestashopOrderShipping_number shipping_number
        {
            get
            {
                return this.shipping_numberField;
            }
            set
            {
                this.shipping_numberField = value;
            }
        }

        public int id_shop_group
        {
            get
            {
                return this.id_shop_groupField;
            }
            set
            {
                this.id_shop_groupField = value;
            }
        }

        public int id_shop
        {
            get
            {
                return this.id_shopField;
            }
            set
            {
                this.id_shopField = value;
            }
        }

        public string secure_key
        {
            get
            {
                return this.secure_keyField;
            }
            set
            {
                this.secure_keyField = value;
            }
        }

        public string payment
        {
            get
            {
                return this.paymentField;
            }
            set
            {
                this.paymentField = value;
            }
        }

        public string recyclable
        {
            get
            {
                return this.recyclableField;
            }
            set
            {
                this.recyclableField = value;
            }
        }

        public string gift
        {
            get
            {
                return this.giftField;
            }
            set
            {
                this.giftField = value;
            }
        }

        public object gift_message
        {
            get
            {
                return this.gift_messageField;
            }
            set
            {
                this.gift_messageField = value;
            }
        }

        public string mobile_theme
        {
            get
            {
                return this.mobile_themeField;
            }
            set
            {
                this.mobile_themeField = value;
            }
        }

        /// <summary>
        /// When serializing, XmlSerializer writes each decimal with invariant formatting, so the
        /// output uses a dot separator whatever the thread culture.
        /// </summary>
        public decimal total_discounts
        {
            get
            {
                return this.total_discountsField;
            }
            set
            {
                this.total_discountsField = value;
            }
        }

        public decimal total_discounts_tax_incl
        {
            get
            {
                return this.total_discounts_tax_inclField;
            }
            set
            {
                this.total_discounts_tax_inclField = value;
            }
        }

        public decimal total_discounts_tax_excl
        {
            get
            {
                return this.total_discounts_tax_exclField;
            }
            set
            {
                this.total_discounts_tax_exclField = value;
            }
        }

        public decimal total_paid
        {
            get
            {
                return this.total_paidField;
            }
            set
            {
                this.total_paidField = value;
            }
        }

        public decimal total_paid_tax_incl
        {
            get
            {
                return this.total_paid_tax_inclField;
            }
            set
            {
                this.total_paid_tax_inclField = value;
            }
        }

        public decimal total_paid_tax_excl
        {
            get
            {
                return this.total_paid_tax_exclField;
            }
            set
            {
                this.total_paid_tax_exclField = value;
            }
        }

        public decimal total_paid_real
        {
            get
            {
                return this.total_paid_realField;
            }
            set
            {
                this.total_paid_realField = value;
            }
        }

        public decimal total_products
        {
            get
            {
                return this.total_productsField;
            }
            set
            {
                this.total_productsField = value;
            }
        }

        public decimal total_products_wt
        {
            get
            {
                return this.total_products_wtField;
            }
            set
            {
                this.total_products_wtField = value;
            }
        }

        /// <summary>
        /// Shipping is held three ways, a plain total plus tax-included and tax-excluded, each
        /// parsed independently, so one bad value fails the read even if the others are fine.
        /// </summary>
        public decimal total_shipping
        {
            get
            {
                return this.total_shippingField;
            }
            set
            {
                this.total_shippingField = value;
            }
        }

        public decimal total_shipping_tax_incl
        {
            get
            {
                return this.total_shipping_tax_inclField;
            }
            set
            {
                this.total_shipping_tax_inclField = value;
            }
        }

        public decimal total_shipping_tax_excl
        {
            get
            {
                return this.total_shipping_tax_exclField;
            }
            set
            {
                this.total_shipping_tax_exclField = value;
            }
        }

        public decimal carrier_tax_rate
        {
            get
            {
                return this.carrier_tax_rateField;
            }
            set
            {
                this.carrier_tax_rateField = value;
            }
        }

        /// <summary>
        /// Wrapping totals follow the same three-field pattern as shipping.
        /// </summary>
        public decimal total_wrapping
        {
            get
            {
                return this.total_wrappingField;
            }
            set
            {
                this.total_wrappingField = value;
            }
        }

        public decimal total_wrapping_tax_incl
        {
            get
            {
                return this.total_wrapping_tax_inclField;
            }
            set
            {
                this.total_wrapping_tax_inclField = value;
            }
        }

        public decimal total_wrapping_tax_excl
        {
            get
            {
                return this.total_wrapping_tax_exclField;
            }
            set
            {
                this.total_wrapping_tax_exclField = value;
            }
        }

        public string round_mode
        {
            get
            {
                return this.round_modeField;
            }
            set
            {
                this.round_modeField = value;
            }
        }

        public string round_type
        {
            get
            {
                return this.round_typeField;
            }
            set
            {
                this.round_typeField = value;
            }
        }

        public decimal conversion_rate
        {
            get
            {
                return this.conversion_rateField;
            }
            set
            {
                this.conversion_rateField = value;
            }
        }

        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        public prestashopOrderAssociations associations
        {
            get
            {
                return this.associationsField;
            }
            set
            {
                this.associationsField = value;
            }
        }
    }


}
