using System.Text;
using ixraLio.objekty.online.Downloaders.FileSavers;

namespace ixraLio.objekty.online.Downloaders.Http
{
    /// <summary>
    /// Reader of an XML feed: the reply is checked to be XML and saved in the given encoding.
    /// </summary>
    public abstract class SimpleXmlDownloader : VariousFileDownloader
    {
        protected bool DownloadTextFile(string url, string fileOut, Encoding encoding)
        {
            return DownloadTextFile(url, fileOut, encoding, new SimpleXmlSaver());
        }

        protected bool DownloadTextFile(string url, string fileOut, webserwis web)
        {
            return DownloadTextFile(url, fileOut, web, new SimpleXmlSaver());
        }
    }
}
