using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ixraLio.objekty
{
    /// <summary>
    /// Saving of the lists that the readers gather into one feed file.
    /// </summary>
    public static class XmlFileExtensions
    {
        /// <summary>
        /// Writes the list to the file as XML (root ArrayOf&lt;item type&gt;, UTF-8), replacing the
        /// file; false when it cannot be written.
        /// </summary>
        public static bool WriteXML<T>(this List<T> list, string file)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(List<T>));
                using (var writer = new StreamWriter(file, false, Encoding.UTF8))
                {
                    serializer.Serialize(writer, list);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
