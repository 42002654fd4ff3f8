/*
 * Models a paged list of shipments split into link and embedded sections. _Embedded holds an array
 * of Item shipments. Each Item carries its id, its state, the full shipping Method and a _Links2
 * block that points at itself, its shipping method and its order. Method has its own _Links1 block
 * with self and zone links. Every link class wraps a single href string, and the numbered names
 * keep link classes of the same shape apart within the namespace.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Shipments
{
    [System.Reflection.Obfuscation]
    public class Self
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class First
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Last
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Next
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Embedded
    {
        public Item[] items { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Item
    {
        public int id { get; set; }
        public string state { get; set; }
        public Method method { get; set; }
        public _Links2 _links { get; set; }
    }

    /// <summary>
    /// A shipping method as embedded in a shipment; its zone is reachable only through the href in
    /// _links.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Method
    {
        public int id { get; set; }
        public string code { get; set; }
        public bool enabled { get; set; }
        public _Links1 _links { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links1
    {
        public Self1 self { get; set; }
        public Zone zone { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self1
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Zone
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links2
    {
        public Self2 self { get; set; }
        public ShippingMethod shippingmethod { get; set; }
        public Order order { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self2
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ShippingMethod
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Order
    {
        public string href { get; set; }
    }
}
