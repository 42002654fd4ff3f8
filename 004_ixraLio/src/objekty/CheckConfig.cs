using System.IO;
using System.Xml;

namespace ixraLio.objekty
{
    /// <summary>
    /// Checks the program's settings file (user.config) and its .bak copy: the copy is written
    /// and restored only when the file it comes from is a whole, readable settings file.
    /// </summary>
    public static class CheckConfig
    {
        /// <summary>
        /// True when the file exists and holds well-formed XML whose root is &lt;configuration&gt;;
        /// a missing, empty, cut-off or otherwise damaged file gives false.
        /// </summary>
        public static bool checkFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                return doc.DocumentElement != null && doc.DocumentElement.Name == "configuration";
            }
            catch (XmlException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
