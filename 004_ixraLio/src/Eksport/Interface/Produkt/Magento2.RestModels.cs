/*
 * Plain property bags for Magento 2 REST JSON, nested in Magento2 so the handlers name them as
 * Magento2.X. Each property name is the JSON key itself, mostly snake_case and camelCase where
 * Magento's body uses it (productWebsiteLink, attributeCode, childSku), so Json.NET maps them by
 * name with no attributes. Search answers pair an items list with total_count, and request bodies
 * wrap one object under a single key (option, attribute, group).
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Shapes of the Magento 2 REST answers and requests that the product, order, status, login and
    /// picture handlers read and send (attributes, options, tax rates and rules, store views,
    /// attribute groups, product searches).
    /// </summary>
    internal partial class Magento2
    {
        /// <summary>
        /// Answer of an attribute search; total_count counts every match, so it can be larger than
        /// items when the search is paged.
        /// </summary>
        public class AttrSearchObject
        {
            public List<AttrItem> items { get; set; }
            public int total_count { get; set; }
        }

        public class AttrItem
        {
            public int attribute_id { get; set; }
            public string attribute_code { get; set; }
            public string frontend_input { get; set; }
            public string default_frontend_label { get; set; }
            /// <summary>
            /// One label per store view, keyed by store_id; default_frontend_label is the label
            /// used where a store has none.
            /// </summary>
            public FrontendLabel[] frontend_labels { get; set; }
            public AttrOption[] options { get; set; }
        }

        public class FrontendLabel
        {
            public int store_id { get; set; }
            public string label { get; set; }
        }

        /// <summary>
        /// One option of a select attribute, read from answers and sent inside AddOption.
        /// </summary>
        public class AttrOption
        {
            public string label { get; set; }
            /// <summary>
            /// Nullable, so an option that comes without a value, or is built without one, keeps
            /// null rather than 0.
            /// </summary>
            public int? value { get; set; }
            public int sort_order { get; set; }
            public bool is_default { get; set; }
            public Store_Labels[] store_labels { get; set; }
        }

        public class Store_Labels
        {
            public int store_id { get; set; }
            public string label { get; set; }
        }

        /// <summary>
        /// Request body that adds one option: the option is wrapped under the key "option".
        /// </summary>
        public class AddOption
        {
            public AttrOption option { get; set; }
        }

        /// <summary>
        /// Request body that creates an attribute, wrapped under the key "attribute".
        /// </summary>
        public class AddAttribute
        {
            public Attribute attribute { get; set; }
        }

        public class Attribute
        {
            public bool is_wysiwyg_enabled { get; set; }
            public bool is_html_allowed_on_front { get; set; }
            public bool used_for_sort_by { get; set; }
            public bool is_filterable { get; set; }
            public bool is_filterable_in_search { get; set; }
            public bool is_visible_in_grid { get; set; }
            public int position { get; set; }
            public string[] apply_to { get; set; }
            /// <summary>
            /// These flags are strings, unlike the bool ones above, so they hold the text set on
            /// them and stay null when left unset instead of turning false.
            /// </summary>
            public string is_searchable { get; set; }
            public string is_visible_in_advanced_search { get; set; }
            public string is_comparable { get; set; }
            public string is_used_for_promo_rules { get; set; }
            public string is_visible_on_front { get; set; }
            public string used_in_product_listing { get; set; }
            public bool is_visible { get; set; }
            public string scope { get; set; }
            public string attribute_code { get; set; }
            public string frontend_input { get; set; }
            public string entity_type_id { get; set; }
            public bool is_required { get; set; }
            public AttrOption[] options { get; set; }
            public bool is_user_defined { get; set; }
            public string default_frontend_label { get; set; }
            public string backend_type { get; set; }
            public string default_value { get; set; }
            public string is_unique { get; set; }
        }

        /// <summary>
        /// Option row with its attribute and product ids; product_id is kept as a string.
        /// </summary>
        public class AttrItemOption
        {
            public int id { get; set; }
            public int attribute_id { get; set; }
            public string label { get; set; }
            public int position { get; set; }
            public string product_id { get; set; }
        }

        /// <summary>
        /// Answer of a tax rate search.
        /// </summary>
        public class TaxesRates
        {
            public List<TaxRatesItem> items { get; set; }
            public int total_count { get; set; }
        }

        public class TaxRatesItem
        {
            public int id { get; set; }
            public string tax_country_id { get; set; }
            public string code { get; set; }
            /// <summary>
            /// The rate as a percentage, as Magento stores it: a 23% rate reads as 23, not 0.23.
            /// </summary>
            public decimal rate { get; set; }
        }

        public class TalRules
        {
            public List<TalRulesItem> items { get; set; }
            public int total_count { get; set; }
        }

        /// <summary>
        /// A tax rule ties customer tax classes and product tax classes to tax rates.
        /// </summary>
        public class TalRulesItem
        {
            public int id { get; set; }
            public string code { get; set; }
            public int[] customer_tax_class_ids { get; set; }
            public int[] product_tax_class_ids { get; set; }
            /// <summary>
            /// Ids of TaxRatesItem rows (TaxRatesItem.id).
            /// </summary>
            public int[] tax_rate_ids { get; set; }
        }

        /// <summary>
        /// Per-store configuration; id is the store view's id, and the secure URLs are the https
        /// forms of the plain ones.
        /// </summary>
        public class StoreConfigs
        {
            public int id { get; set; }
            public string code { get; set; }
            public int website_id { get; set; }
            public string base_url { get; set; }
            public string secure_base_url { get; set; }
            public string base_link_url { get; set; }
            public string secure_base_link_url { get; set; }
        }

        /// <summary>
        /// A store view; website_id points at WebsiteList.id and store_group_id at its store group.
        /// </summary>
        public class StoreViews
        {
            public int id { get; set; }
            public string code { get; set; }
            public string name { get; set; }
            public int website_id { get; set; }
            public int store_group_id { get; set; }
        }

        /// <summary>
        /// default_group_id names the website's default store group.
        /// </summary>
        public class WebsiteList
        {
            public int id { get; set; }
            public string code { get; set; }
            public string name { get; set; }
            public int default_group_id { get; set; }
        }

        /// <summary>
        /// Besides Magento's own fields, this row carries sklep and parentEmo, which are not part
        /// of a Magento answer.
        /// </summary>
        public class SearchProduct
        {
            public int id { get; set; }
            public int sklep { get; set; }
            public string sku { get; set; }
            public string type_id { get; set; }
            /// <summary>
            /// Not nullable: a row with no date holds DateTime.MinValue.
            /// </summary>
            public DateTime update_at { get; set; }
            public string category { get; set; }
            public int manufacturer { get; set; }
            public int parentEmo { get; set; }
        }

        public class GroupSearch
        {
            public List<ItemGroup> items { get; set; }
            public int total_count { get; set; }
        }

        public class ItemGroup
        {
            public string attribute_group_id { get; set; }
            public string attribute_group_name { get; set; }
            public int attribute_set_id { get; set; }
        }

        public class SearchObject
        {
            public List<Item> items { get; set; }
            public int total_count { get; set; }
        }

        /// <summary>
        /// A product of a search answer, reduced to id, SKU, name and custom attributes.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Nullable, so a product read without an id gives null rather than 0.
            /// </summary>
            public int? id { get; set; }
            public string sku { get; set; }
            public string name { get; set; }
            public Custom_attributesCode[] custom_attributes { get; set; }
        }

        public class Children
        {
            public int id { get; set; }
            public string name { get; set; }
            public string sku { get; set; }
        }

        /// <summary>
        /// Stock part of a product body: qty together with the is_in_stock flag.
        /// </summary>
        public class Stock_ItemHide
        {
            public bool is_in_stock { get; set; }
            public decimal qty { get; set; }
        }

        /// <summary>
        /// Answer of an attribute set search; an attribute set missing its id reads as null.
        /// </summary>
        public class AttrSetSearchObject
        {
            public List<AttrSetItem> items { get; set; }
            public int total_count { get; set; }
        }

        public class AttrSetItem
        {
            public int? attribute_set_id { get; set; }
            public string attribute_set_name { get; set; }
            public int sort_order { get; set; }
            public int entity_type_id { get; set; }
        }

        /// <summary>
        /// Request body that adds a configurable option, wrapped under the key "option".
        /// </summary>
        public class AddOptions
        {
            public ConfigurableOption option { get; set; }
        }

        public class ConfigurableOption
        {
            public int product_id { get; set; }
            public bool is_use_default { get; set; }
            /// <summary>
            /// A string here, while AttrItem.attribute_id is an int.
            /// </summary>
            public string attribute_id { get; set; }
            public string label { get; set; }
            public int position { get; set; }
            public Value[] values { get; set; }
        }

        public class Value
        {
            /// <summary>
            /// The option value of the attribute (AttrOption.value) that the configurable product's
            /// children vary on.
            /// </summary>
            public int value_index { get; set; }
        }

        /// <summary>
        /// Request body that assigns a product, by SKU, to a website.
        /// </summary>
        public class Website
        {
            public Productwebsitelink productWebsiteLink { get; set; }
        }

        public class Productwebsitelink
        {
            public string sku { get; set; }
            public int website_id { get; set; }
        }

        /// <summary>
        /// Request body that links a child product, by SKU, to a configurable parent.
        /// </summary>
        public class Simple
        {
            public string childSku { get; set; }
        }

        /// <summary>
        /// Magento error answer: placeholders in message are filled from parameters by position.
        /// </summary>
        public class ErrorObject
        {
            public string message { get; set; }
            /// <summary>
            /// Example: message "%1 is missing" with parameters ["sku"] reads as "sku is missing",
            /// since %1 takes parameters[0].
            /// </summary>
            public string[] parameters { get; set; }
        }

        /// <summary>
        /// Magento product visibility codes.
        /// </summary>
        public enum VisibleEnum
        {
            /// <summary>
            /// Cast to int when sent; 1 means not visible individually, and 4 means visible in both
            /// catalog and search.
            /// </summary>
            Nothing = 1,
            Catalog = 2,
            Search = 3,
            CatalogSearch = 4
        }

        /// <summary>
        /// Magento product status codes.
        /// </summary>
        public enum StatusEnum
        {
            /// <summary>
            /// Disabled is 2, not 0, so a cast of 0 is neither value.
            /// </summary>
            Enabled = 1,
            Disabled = 2
        }

        /// <summary>
        /// Body that places an attribute into a group of an attribute set; its keys are camelCase.
        /// </summary>
        public class AssignAttribute
        {
            public string attributeCode { get; set; }
            public int attributeGroupId { get; set; }
            public int attributeSetId { get; set; }
            public int sortOrder { get; set; }
        }

        /// <summary>
        /// Request body that creates an attribute group, wrapped under the key "group".
        /// </summary>
        public class AddGroup
        {
            public Group group { get; set; }
        }

        public class Group
        {
            public string attribute_group_id { get; set; }
            public string attribute_group_name { get; set; }
            public int attribute_set_id { get; set; }
            public Extension_AttributesGroup extension_attributes { get; set; }
        }

        /// <summary>
        /// Both parts are strings, sort_order included.
        /// </summary>
        public class Extension_AttributesGroup
        {
            public string attribute_group_code { get; set; }
            public string sort_order { get; set; }
        }

        /// <summary>
        /// A product as Magento returns it after a write.
        /// </summary>
        public class ResponseProduct
        {
            public int id { get; set; }
            public string sku { get; set; }
            public string name { get; set; }
            public string type_id { get; set; }
            /// <summary>
            /// Not nullable, so a missing date reads as DateTime.MinValue.
            /// </summary>
            public DateTime updated_at { get; set; }
        }
    }
}
