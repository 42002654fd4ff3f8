using System.Text;

namespace ixraLio.objekty.online.Downloaders.FileSavers
{
    /// <summary>
    /// Writes downloaded text to a local file. Returns an empty string on success, otherwise the
    /// reason it failed.
    /// </summary>
    public interface IFileSaver
    {
        string Save(string content, string fileOut, Encoding encoding);
    }
}
