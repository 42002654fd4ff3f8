/*
 * Shapes for stock data. Stany is the simple code-and-quantity pair that online.GetStany writes to
 * its output JSON file. Class1 and its nested types mirror one element of the JSON array that the
 * articles endpoint returns.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Hermon.Stany
{
    [System.Reflection.Obfuscation]
    public class Stany
    {
        public string KodTowaru { get; set; }
        public string StanTowaru { get; set; }
    }

    public class Rootobject
    {
        public List<Class1> Property1 { get; set; }
    }

   /// <summary>
   /// Only id, error and branchesAvailability are read in online.GetStany. The prices, codes and
   /// order quantity are deserialized but not used there.
   /// </summary>
   public class Class1
    {
        public string id { get; set; }
        public string name { get; set; }
        public Clientprice clientPrice { get; set; }
        public Additionalcosts additionalCosts { get; set; }
        /// <summary>
        /// GetStany takes the quantity of the last entry as the stock. It uses "0" when this array
        /// is null or empty.
        /// </summary>
        public Branchesavailability[] branchesAvailability { get; set; }
        public string unit { get; set; }
        public string gtuCode { get; set; }
        public string cnCode { get; set; }
        public float minimalOrderQuantity { get; set; }
        public string producerName { get; set; }
        /// <summary>
        /// Any non-null value here drops the whole article from the stock result, whatever its
        /// content.
        /// </summary>
        public Object error { get; set; }
    }

    public class Clientprice
    {
        public float netPrice { get; set; }
        public float grossPrice { get; set; }
        public string currencyCode { get; set; }
        public float taxRate { get; set; }
    }

    public class Additionalcosts
    {
        public float netPrice { get; set; }
        public float grossPrice { get; set; }
        public string currencyCode { get; set; }
        public float taxRate { get; set; }
    }

    public class Branchesavailability
    {
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Kept as text and copied unchanged into Stany.StanTowaru, with no numeric parsing.
        /// </summary>
        public string quantity { get; set; }
    }

}
