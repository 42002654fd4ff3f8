/*
 * Mirrors the reply to a category-create call. status and warnings sit at the top, and the created
 * Category is nested under category together with its parent, names, description, URL and SEO
 * block. Name, Name1, Description and Url each hold only a pol member, so other language keys in a
 * reply have no property to bind to.
 */
namespace ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.AddCategories
{
    public class AddCategories
    {
        public string status { get; set; }
        public Category category { get; set; }
        public object[] warnings { get; set; }
    }

    public class Category
    {
        public int id { get; set; }
        public object code { get; set; }
        public object logo { get; set; }
        public Parent parent { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public bool hidden { get; set; }
        public bool visible { get; set; }
        public bool leaf { get; set; }
        /// <summary>
        /// Unlike the request, weight and download are not nullable here, so a reply that omits
        /// them leaves 0 and false.
        /// </summary>
        public int weight { get; set; }
        public bool download { get; set; }
        public object max_order { get; set; }
        public Name1 name { get; set; }
        public Description description { get; set; }
        public Url url { get; set; }
        public Seo seo { get; set; }
        public object[] externals { get; set; }
    }

    public class Parent
    {
        /// <summary>
        /// The parent's id is an int here, while the request's Parent.id is a string.
        /// </summary>
        public int id { get; set; }
        public object parent_id { get; set; }
        public string code { get; set; }
        public Name name { get; set; }
        public object[] externals { get; set; }
    }

    public class Name
    {
        public string pol { get; set; }
    }

    public class Name1
    {
        public string pol { get; set; }
    }

    public class Description
    {
        public string pol { get; set; }
    }

    public class Url
    {
        public string pol { get; set; }
    }

}
