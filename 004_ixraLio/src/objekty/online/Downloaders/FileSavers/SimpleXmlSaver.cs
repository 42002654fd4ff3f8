using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Downloaders.FileSavers
{
    /// <summary>
    /// Parses the text as XML and saves the document in the given encoding, so a reply that is not
    /// well-formed XML never reaches the disk.
    /// </summary>
    public class SimpleXmlSaver : IFileSaver
    {
        public string Save(string content, string fileOut, Encoding encoding)
        {
            try
            {
                XDocument doc = XDocument.Parse(content);
                using (XmlWriter writer = XmlWriter.Create(fileOut, new XmlWriterSettings { Encoding = encoding, Indent = true }))
                {
                    doc.Save(writer);
                }
                return string.Empty;
            }
            catch (XmlException ex)
            {
                return "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
