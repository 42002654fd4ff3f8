/*
 * Request body for assigning categories: a products list whose entries each carry one categories
 * string.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductCategories
{
    using System.Collections.Generic;

    public class AddProductCategories
    {
        public List<AddProductCategory> products { get; set; }
    }

    public class AddProductCategory
    {
        public string categories { get; set; }
    }
}
