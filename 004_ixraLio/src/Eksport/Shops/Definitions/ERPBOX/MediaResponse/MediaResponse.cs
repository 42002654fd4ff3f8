namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.MediaResponse
{
    public class MediaResponse
    {
    }
}
