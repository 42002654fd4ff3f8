/*
 * Holds a debug flag and a connection string that starts out empty.
 */
namespace ixraLio.Parcel
{
    public class ConfigParcel
    {

        public bool IsDebug { set; get; } 
        public string ConnStrEmo { set; get; } = string.Empty;


    }




}
