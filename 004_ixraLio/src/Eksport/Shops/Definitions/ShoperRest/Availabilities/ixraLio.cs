/*
 * Three plain data classes, each named Pl_PL in its own namespace, each hold one translated entry
 * with a language id and a name, for availabilities, deliveries and statuses. They carry no logic,
 * and the same class name in separate namespaces keeps them apart.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities {
    using System.Reflection;
    
    
    [Obfuscation()]
    public class Pl_PL {
        
        public int translation_id { get; set; }
        
        public int lang_id { get; set; }
        
        /// <summary>
        /// Links this translation to its availability only by value; nothing here checks that the
        /// id exists.
        /// </summary>
        public int availability_id { get; set; }
        
        public string name { get; set; }
    }
}
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Deliveries {
    using System.Reflection;
    
    
    [Obfuscation()]
    public class Pl_PL {
        
        public int translation_id { get; set; }
        
        public int lang_id { get; set; }
        
        public int delivery_id { get; set; }
        
        public string name { get; set; }
    }
}
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Statuses {
    using System.Reflection;
    
    
    [Obfuscation()]
    public class Pl_PL {
        
        /// <summary>
        /// Unlike the other two classes, the identifiers here are strings, so nothing forces them
        /// to be numeric.
        /// </summary>
        public string trans_id { get; set; }
        
        public string status_id { get; set; }
        
        public string name { get; set; }
        
        public string lang_id { get; set; }
        
        public string message { get; set; }
        
        /// <summary>
        /// This is stored apart from message, and nothing here keeps the two texts in step.
        /// </summary>
        public string message_html { get; set; }
    }
}
