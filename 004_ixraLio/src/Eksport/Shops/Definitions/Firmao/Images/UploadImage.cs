/*
 * Shapes for an image upload reply: a success flag, or an error code.
 */
namespace ixraLio.Eksport.Shops.Definitions.Firmao.Images
{
    [System.Reflection.Obfuscation]
    public class Error
    {
        public string errorCode { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Image
    {
        public bool success { get; set; }

  
    }
}
