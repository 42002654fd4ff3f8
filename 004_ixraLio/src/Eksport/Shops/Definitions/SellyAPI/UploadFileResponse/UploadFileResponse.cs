/*
 * Upload reply: a data object holding a success flag and a file_id string.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.UploadFileResponse
{
    public class UploadFileResponse
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public bool success { get; set; }
        public string file_id { get; set; }
    }
}
