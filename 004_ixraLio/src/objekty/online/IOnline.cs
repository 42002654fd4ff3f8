namespace ixraLio.objekty.online
{
    /// <summary>
    /// What the file list screen reads from a feed reader besides the download method it calls by
    /// name: the connection check and the reason of the last failure.
    /// </summary>
    public interface IOnline
    {
        string ErrMsg { get; }

        bool GetCheck();
    }
}
