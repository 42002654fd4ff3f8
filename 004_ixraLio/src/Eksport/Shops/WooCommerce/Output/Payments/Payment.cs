/*
 * Describes WooCommerce payment gateways as the REST API returns them. Each Payment has identity
 * and text fields, setup flags and URLs, and a _links block. The self and collection entries in
 * _links are arrays of href holders, and self also lists its allowed methods in targetHints.
 * Payments gathers Payment items under Property1.
 */
namespace ixraLio.Eksport.Shops.WooCommerce.Output.Payments
{
    public class Payments
    {
        public Payment[] Property1 { get; set; }
    }

    public class Payment
    {
        public string id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        /// <summary>
        /// order, settings and the object arrays are typed object, so any JSON shape binds to them
        /// without a fixed class.
        /// </summary>
        public object order { get; set; }
        public bool enabled { get; set; }
        public string method_title { get; set; }
        public string method_description { get; set; }
        public string[] method_supports { get; set; }
        public object settings { get; set; }
        public bool needs_setup { get; set; }
        public object[] post_install_scripts { get; set; }
        public string settings_url { get; set; }
        public string connection_url { get; set; }
        public string setup_help_text { get; set; }
        public object[] required_settings_keys { get; set; }
        public _Links _links { get; set; }
    }

    public class _Links
    {
        /// <summary>
        /// Links come as arrays even when there is a single entry, matching the API's link format.
        /// </summary>
        public Self[] self { get; set; }
        public Collection[] collection { get; set; }
    }

    public class Self
    {
        public string href { get; set; }
        public Targethints targetHints { get; set; }
    }

    public class Targethints
    {
        public string[] allow { get; set; }
    }

    public class Collection
    {
        public string href { get; set; }
    }

}
