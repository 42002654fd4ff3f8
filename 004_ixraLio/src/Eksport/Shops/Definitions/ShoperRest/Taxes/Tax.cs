/*
 * Shapes for a paged list of taxes. Each Tax carries an int id, a decimal value, a name, _class
 * and a nullable updated_at.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Taxes
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public Tax[] list { get; set; }
    }

    /// <summary>
    /// Tax
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Tax
    {
        public int tax_id { get; set; }
        /// <summary>
        /// value is a decimal, so fractional tax values keep their exact digits.
        /// </summary>
        public decimal value { get; set; }
        public string name { get; set; }
        /// <summary>
        /// _class has no JsonProperty, so Json.NET matches it to a JSON key spelled _class, not
        /// class.
        /// </summary>
        public string _class { get; set; }
        public DateTime? updated_at { get; set; }
    }
}
