/*
 * Error payload wrapper: an array of Error entries that is null until something assigns it.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error
{
    public class Body
    {
        public Error[] errors { get; set; } 
    }
}
