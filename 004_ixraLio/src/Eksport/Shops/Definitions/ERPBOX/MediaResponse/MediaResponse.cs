/*
 * Answer shape holding one value: the uuid string of a media item.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.MediaResponse
{
    public class MediaResponse
    {
        public string uuid { get; set; }
    }
}
