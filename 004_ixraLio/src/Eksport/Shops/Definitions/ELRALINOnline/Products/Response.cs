/*
 * The reply shape extends Root, so it carries Setting and Products next to the error fields.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Products
{
    [System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class Response : Root
    {
        public string error { get; set; }
        public string error_description { get; set; }
        /// <summary>
        /// This is non-nullable, so it reads false when missing from the JSON.
        /// </summary>
        public bool result { get; set; }
    }
}
