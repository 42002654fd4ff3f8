/*
 * Newtonsoft.Json classes for detailed product records with typed packages, cross numbers,
 * applications and images; the numeric fields are int or float.
 */
namespace ixraLio.objekty.online.Gaska.OpisyJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public string codeGaska { get; set; }
        public string name { get; set; }
        /// <summary>
        /// A JSON null in these float or int properties makes Newtonsoft.Json throw, because they
        /// are not nullable.
        /// </summary>
        public float inStock { get; set; }
        public string currencyPrice { get; set; }
        public float priceNet { get; set; }
        public float priceGross { get; set; }
        /// <summary>
        /// Typed as Package here, unlike the object array in the ProductDetails response type.
        /// </summary>
        public Package[] packages { get; set; }
        public Crossnumber[] crossNumbers { get; set; }
        public Application[] applications { get; set; }
        public Image[] images { get; set; }
        /// <summary>
        /// Untyped, so each file entry deserializes to a JSON token rather than a typed object.
        /// </summary>
        public object[] files { get; set; }
    }

    public class Package
    {
        public string packUnit { get; set; }
        public float packQty { get; set; }
        public float packNettWeight { get; set; }
        public float packGrossWeight { get; set; }
        public string packEan { get; set; }
        public int packRequired { get; set; }
    }

    public class Crossnumber
    {
        public string crossNumber { get; set; }
    }

    public class Application
    {
        public int id { get; set; }
        public int parentID { get; set; }
        public string name { get; set; }
    }

    public class Image
    {
        public string title { get; set; }
        public string url { get; set; }
    }

}
