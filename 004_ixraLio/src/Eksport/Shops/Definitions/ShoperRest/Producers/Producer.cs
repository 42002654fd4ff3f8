/*
 * Shapes for a paged list of producers. count is a string, and each Producer carries an int id,
 * name, code, web, gfx and a nullable updated_at.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Producers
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
        public Producer[] list { get; set; }
    }

    /// <summary>
    ///  Producer
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Producer
    {
        public int producer_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string web { get; set; }
        public string gfx { get; set; }
        /// <summary>
        /// isdefault and in_loyalty are strings, so they are compared as text rather than as
        /// booleans.
        /// </summary>
        public string isdefault { get; set; }
        public string in_loyalty { get; set; }
        public DateTime? updated_at { get; set; }
    }
}
