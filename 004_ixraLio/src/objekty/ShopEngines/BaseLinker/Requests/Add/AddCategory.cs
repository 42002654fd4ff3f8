namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    /// <summary>
    /// Request of the "addCategory" call: a category by name under its parent (0 at the top).
    /// </summary>
    public class AddCategory : StorageSpecificRequestBaseClass<Responses.Add.AddCategory>
    {
        public long parent_id { get; set; }

        public string name { get; set; }

        public AddCategory() : base("addCategory")
        {
        }
    }
}
