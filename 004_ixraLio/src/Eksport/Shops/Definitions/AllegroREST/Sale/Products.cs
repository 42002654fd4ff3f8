/*
 * Shapes product lookups. Products2 nests a full search reply: products, a category path with
 * subcategory counts, filters and a next-page marker. The namespace-level Products, Product,
 * Parameter and related classes model a simpler product list that includes images. Inside
 * Products2, the names Product, Category, Parameter and Options resolve to its nested classes.
 * Description, Section and Item are declared only at namespace level and are shared by both
 * shapes.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale
{
    public class Products2
    {
        public class Rootobject
        {
            public Product[] products { get; set; }
            public Categories categories { get; set; }
            /// <summary>
            /// Both are untyped, so filters and nextPage arrive as raw JSON tokens and must be
            /// inspected as such.
            /// </summary>
            public object[] filters { get; set; }
            public object nextPage { get; set; }
        }

        public class Categories
        {
            public Subcategory[] subcategories { get; set; }
            public Path[] path { get; set; }
        }

        public class Subcategory
        {
            public string id { get; set; }
            public string name { get; set; }
            public int count { get; set; }
        }

        public class Path
        {
            public string id { get; set; }
            public string name { get; set; }
        }

        public class Product
        {
            public string id { get; set; }
            public string name { get; set; }
            /// <summary>
            /// The nested Category adds similar, a list of further category ids.
            /// </summary>
            public Category category { get; set; }
            public Parameter[] parameters { get; set; }
            public Description description { get; set; }
            public bool isDraft { get; set; }
            public Aicocreatedcontent aiCoCreatedContent { get; set; }
        }
        
        public class Category
        {
            public string id { get; set; }
            public Similar[] similar { get; set; }
        }

        public class Similar
        {
            public string id { get; set; }
        }

        public class Aicocreatedcontent
        {
            public object[] paths { get; set; }
        }

        public class Parameter
        {
            public string id { get; set; }
            public string name { get; set; }
            public string[] valuesLabels { get; set; }
            public string[] valuesIds { get; set; }
            public string[] values { get; set; }
            public object unit { get; set; }
            public Options options { get; set; }
        }

        public class Options
        {
            /// <summary>
            /// The nested Options adds isGTIN beside identifiesProduct. The namespace-level Options
            /// has only identifiesProduct.
            /// </summary>
            public bool identifiesProduct { get; set; }
            public bool isGTIN { get; set; }
        }
    }

    /// <summary>
    /// This flat list uses the namespace-level Product, which has images but no isDraft or
    /// aiCoCreatedContent.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Products
    {
        public Product[] products { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Image
    {
        public string url { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Description
    {
        public Section[] sections { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Section
    {
        public Item[] items { get; set; }
    }

    /// <summary>
    /// Item keeps type, content and url side by side. Any of them a payload leaves out stays null,
    /// so readers should check type before relying on content or url.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Item
    {
        
        public string type { get; set; }
        
        public string content { get; set; }        
        
        public string url { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Product
    {
        public string id { get; set; }
        public string name { get; set; }
        public Category category { get; set; }
        public Parameter[] parameters { get; set; }
        public Image[] images { get; set; }
        public Description description { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Category
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Parameter
    {
        public string id { get; set; }
        public string name { get; set; }
        public string[] valuesLabels { get; set; }
        public string[] values { get; set; }
        public object unit { get; set; }
        public Options options { get; set; }
        /// <summary>
        /// This class has the same member names as Products2.Parameter, and only the declaration
        /// order differs, which Newtonsoft ignores when matching. Its options, however, bind to the
        /// Options without isGTIN.
        /// </summary>
        public string[] valuesIds { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Options
    {
        public bool identifiesProduct { get; set; }
    }
}
