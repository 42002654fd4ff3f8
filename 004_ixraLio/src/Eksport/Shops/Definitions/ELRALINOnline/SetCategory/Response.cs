/*
 * Returns one Category with a result flag and optional error text; Category is the type from the
 * Categories namespace and is null until assigned.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.SetCategory
{
    [System.Reflection.Obfuscation]
    public class Response
    {
        #region Constructors
        // Constructor
        public Response()
        {}
        #endregion

        #region Properties
        public Categories.Category Category { get; set; }
        public bool result { get; set; }
        // Optional
        public string error { get; set; }
        // Optional
        public string error_description { get; set; }
        #endregion
    }
}
