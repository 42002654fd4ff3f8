/*
 * Maps one order_detail record, as XmlSerializer reads it, into prestashopOrder_detail and a small
 * chain of nested types for its tax associations. The record keeps its four identifiers (id,
 * id_order, product_id, product_attribute_id) as ints. Every quantity, price, tax and reduction
 * value stays a raw string, so no number or culture parsing happens during deserialization.
 * associations leads to taxes, which carries nodeType and api as XML attributes, and taxes leads
 * to a single tax that holds an int id.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderDetails
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class prestashopOrder_detail {
		/// <summary>
		/// The four ids are the only int fields; a missing element leaves 0, which cannot be told
		/// apart from an explicit 0.
		/// </summary>
		private int idField;
		
		private int id_orderField;
		
		private int product_idField;
		
		private int product_attribute_idField;
		
		/// <summary>
		/// Quantities such as product_quantity and its returned and refunded counterparts are
		/// strings, so summing or comparing them needs an explicit conversion by the caller.
		/// </summary>
		private string product_quantity_reinjectedField;
		
		private string group_reductionField;
		
		private string discount_quantity_appliedField;
		
		/// <summary>
		/// download_hash, product_isbn, product_upc and product_supplier_reference are object, not
		/// string; their values arrive as whatever the serializer built and cannot simply be cast
		/// to string.
		/// </summary>
		private object download_hashField;
		
		private string download_deadlineField;
		
		private string id_order_invoiceField;
		
		private string id_warehouseField;
		
		private string id_shopField;
		
		private string id_customizationField;
		
		private string product_nameField;
		
		private string product_quantityField;
		
		private string product_quantity_in_stockField;
		
		private string product_quantity_returnField;
		
		private string product_quantity_refundedField;
		
		/// <summary>
		/// Prices stay as the text sent: a price such as 19.990000 remains that exact string here,
		/// and any numeric conversion, with whatever culture it uses, happens outside these
		/// classes.
		/// </summary>
		private string product_priceField;
		
		private string reduction_percentField;
		
		/// <summary>
		/// reduction_amount has tax-included and tax-excluded variants next to it; all three are
		/// separate strings, and no relation between them is enforced here.
		/// </summary>
		private string reduction_amountField;
		
		private string reduction_amount_tax_inclField;
		
		private string reduction_amount_tax_exclField;
		
		private string product_quantity_discountField;
		
		/// <summary>
		/// product_ean13 and product_reference are strings, while the other product codes next to
		/// them are object.
		/// </summary>
		private string product_ean13Field;
		
		private object product_isbnField;
		
		private object product_upcField;

		private string product_referenceField;

		private object product_supplier_referenceField;
		
		private string product_weightField;
		
		/// <summary>
		/// tax_computation_method and id_tax_rules_group are raw text and are not linked to the
		/// associations and taxes content below.
		/// </summary>
		private string tax_computation_methodField;
		
		private string id_tax_rules_groupField;
		
		private string ecotaxField;
		
		private string ecotax_tax_rateField;
		
		private string download_nbField;
		
		/// <summary>
		/// Unit and total prices come in tax-included and tax-excluded pairs; nothing here checks
		/// that a total matches unit price times quantity.
		/// </summary>
		private string unit_price_tax_inclField;
		
		private string unit_price_tax_exclField;
		
		private string total_price_tax_inclField;
		
		private string total_price_tax_exclField;
		
		private string total_shipping_price_tax_exclField;
		
		private string total_shipping_price_tax_inclField;
		
		/// <summary>
		/// purchase_supplier_price, original_product_price and original_wholesale_price are kept as
		/// text, like the other prices.
		/// </summary>
		private string purchase_supplier_priceField;
		
		private string original_product_priceField;
		
		private string original_wholesale_priceField;
		
		/// <summary>
		/// Filled from the associations child element; it stays null when the record has none.
		/// </summary>
		private prestashopOrder_detailAssociations associationsField;
		
		public int id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public int id_order {
			get {
				return this.id_orderField;
			}
			set {
				this.id_orderField = value;
			}
		}
		
		public int product_id {
			get {
				return this.product_idField;
			}
			set {
				this.product_idField = value;
			}
		}
		
		public int product_attribute_id {
			get {
				return this.product_attribute_idField;
			}
			set {
				this.product_attribute_idField = value;
			}
		}
		
		public string product_quantity_reinjected {
			get {
				return this.product_quantity_reinjectedField;
			}
			set {
				this.product_quantity_reinjectedField = value;
			}
		}
		
		public string group_reduction {
			get {
				return this.group_reductionField;
			}
			set {
				this.group_reductionField = value;
			}
		}
		
		public string discount_quantity_applied {
			get {
				return this.discount_quantity_appliedField;
			}
			set {
				this.discount_quantity_appliedField = value;
			}
		}
		
		public object download_hash {
			get {
				return this.download_hashField;
			}
			set {
				this.download_hashField = value;
			}
		}
		
		public string download_deadline {
			get {
				return this.download_deadlineField;
			}
			set {
				this.download_deadlineField = value;
			}
		}
		
		public string id_order_invoice {
			get {
				return this.id_order_invoiceField;
			}
			set {
				this.id_order_invoiceField = value;
			}
		}
		
		public string id_warehouse {
			get {
				return this.id_warehouseField;
			}
			set {
				this.id_warehouseField = value;
			}
		}
		
		public string id_shop {
			get {
				return this.id_shopField;
			}
			set {
				this.id_shopField = value;
			}
		}
		
		public string id_customization {
			get {
				return this.id_customizationField;
			}
			set {
				this.id_customizationField = value;
			}
		}
		
		public string product_name {
			get {
				return this.product_nameField;
			}
			set {
				this.product_nameField = value;
			}
		}
		
		public string product_quantity {
			get {
				return this.product_quantityField;
			}
			set {
				this.product_quantityField = value;
			}
		}
		
		public string product_quantity_in_stock {
			get {
				return this.product_quantity_in_stockField;
			}
			set {
				this.product_quantity_in_stockField = value;
			}
		}
		
		public string product_quantity_return {
			get {
				return this.product_quantity_returnField;
			}
			set {
				this.product_quantity_returnField = value;
			}
		}
		
		public string product_quantity_refunded {
			get {
				return this.product_quantity_refundedField;
			}
			set {
				this.product_quantity_refundedField = value;
			}
		}
		
		public string product_price {
			get {
				return this.product_priceField;
			}
			set {
				this.product_priceField = value;
			}
		}
		
		public string reduction_percent {
			get {
				return this.reduction_percentField;
			}
			set {
				this.reduction_percentField = value;
			}
		}
		
		public string reduction_amount {
			get {
				return this.reduction_amountField;
			}
			set {
				this.reduction_amountField = value;
			}
		}
		
		public string reduction_amount_tax_incl {
			get {
				return this.reduction_amount_tax_inclField;
			}
			set {
				this.reduction_amount_tax_inclField = value;
			}
		}
		
		public string reduction_amount_tax_excl {
			get {
				return this.reduction_amount_tax_exclField;
			}
			set {
				this.reduction_amount_tax_exclField = value;
			}
		}
		
		public string product_quantity_discount {
			get {
				return this.product_quantity_discountField;
			}
			set {
				this.product_quantity_discountField = value;
			}
		}
		
		public string product_ean13 {
			get {
				return this.product_ean13Field;
			}
			set {
				this.product_ean13Field = value;
			}
		}
		
		public object product_isbn {
			get {
				return this.product_isbnField;
			}
			set {
				this.product_isbnField = value;
			}
		}
		
		public object product_upc {
			get {
				return this.product_upcField;
			}
			set {
				this.product_upcField = value;
			}
		}
		
		public string product_reference {
			get {
				return this.product_referenceField;
			}
			set {
				this.product_referenceField = value;
			}
		}
		
		public object product_supplier_reference {
			get {
				return this.product_supplier_referenceField;
			}
			set {
				this.product_supplier_referenceField = value;
			}
		}
		
		public string product_weight {
			get {
				return this.product_weightField;
			}
			set {
				this.product_weightField = value;
			}
		}
		
		public string tax_computation_method {
			get {
				return this.tax_computation_methodField;
			}
			set {
				this.tax_computation_methodField = value;
			}
		}
		
		public string id_tax_rules_group {
			get {
				return this.id_tax_rules_groupField;
			}
			set {
				this.id_tax_rules_groupField = value;
			}
		}
		
		public string ecotax {
			get {
				return this.ecotaxField;
			}
			set {
				this.ecotaxField = value;
			}
		}
		
		public string ecotax_tax_rate {
			get {
				return this.ecotax_tax_rateField;
			}
			set {
				this.ecotax_tax_rateField = value;
			}
		}
		
		public string download_nb {
			get {
				return this.download_nbField;
			}
			set {
				this.download_nbField = value;
			}
		}
		
		public string unit_price_tax_incl {
			get {
				return this.unit_price_tax_inclField;
			}
			set {
				this.unit_price_tax_inclField = value;
			}
		}
		
		public string unit_price_tax_excl {
			get {
				return this.unit_price_tax_exclField;
			}
			set {
				this.unit_price_tax_exclField = value;
			}
		}
		
		public string total_price_tax_incl {
			get {
				return this.total_price_tax_inclField;
			}
			set {
				this.total_price_tax_inclField = value;
			}
		}
		
		public string total_price_tax_excl {
			get {
				return this.total_price_tax_exclField;
			}
			set {
				this.total_price_tax_exclField = value;
			}
		}
		
		public string total_shipping_price_tax_excl {
			get {
				return this.total_shipping_price_tax_exclField;
			}
			set {
				this.total_shipping_price_tax_exclField = value;
			}
		}
		
		public string total_shipping_price_tax_incl {
			get {
				return this.total_shipping_price_tax_inclField;
			}
			set {
				this.total_shipping_price_tax_inclField = value;
			}
		}
		
		public string purchase_supplier_price {
			get {
				return this.purchase_supplier_priceField;
			}
			set {
				this.purchase_supplier_priceField = value;
			}
		}
		
		public string original_product_price {
			get {
				return this.original_product_priceField;
			}
			set {
				this.original_product_priceField = value;
			}
		}
		
		public string original_wholesale_price {
			get {
				return this.original_wholesale_priceField;
			}
			set {
				this.original_wholesale_priceField = value;
			}
		}
		
		public prestashopOrder_detailAssociations associations {
			get {
				return this.associationsField;
			}
			set {
				this.associationsField = value;
			}
		}
	}
	
	/// <summary>
	/// Only a taxes child is mapped; the serializer skips any other association elements it meets
	/// by default.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class prestashopOrder_detailAssociations {
		private prestashopOrder_detailAssociationsTaxes taxesField;
		
		public prestashopOrder_detailAssociationsTaxes taxes {
			get {
				return this.taxesField;
			}
			set {
				this.taxesField = value;
			}
		}
	}
	
	/// <summary>
	/// The single tax property maps one tax child; there is no list for more than one.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class prestashopOrder_detailAssociationsTaxes {
		private prestashopOrder_detailAssociationsTaxesTax taxField;
		
		private string nodeTypeField;
		
		private string apiField;
		
		public prestashopOrder_detailAssociationsTaxesTax tax {
			get {
				return this.taxField;
			}
			set {
				this.taxField = value;
			}
		}
		
		/// <summary>
		/// nodeType and api are read from attributes on the taxes element itself, not from child
		/// elements.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string nodeType {
			get {
				return this.nodeTypeField;
			}
			set {
				this.nodeTypeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string api {
			get {
				return this.apiField;
			}
			set {
				this.apiField = value;
			}
		}
	}
	
	/// <summary>
	/// Only the tax id is kept, as an int; a missing id element reads as 0.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class prestashopOrder_detailAssociationsTaxesTax {
		private int idField;

		public int id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}

}
