/*
 * Merges the XML files from one directory into a single output document. The directory comes from
 * the KamsoftDir setting. GetXml creates the output file with a root element and copies in the
 * top-level children of every matching file. Files whose name contains item are the exception:
 * their grandchildren are collected and written last, inside one items element. GetCheck only
 * tests whether any matching file exists.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Kamsoft
{
    public class online
    {

        private string filesDirectory;
        private const string filesMask = "Offer_out_S1_*.xml";

        public string ErrMsg
        {
            get;
            private set;
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            filesDirectory = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KamsoftDir", true, Conn);
        }

        private string[] GetFiles()
        {
            // Searches only the top directory, and Directory.GetFiles does not guarantee any
            // order, so the order of copied elements follows what the file system returns.
            return Directory.GetFiles(filesDirectory, filesMask);
        }

        public bool GetXml(string fileOut)
        {
            bool result = true;

            try
            {
                // Any exception is caught here, including a missing directory or a malformed input
                // file; by then the output file may already exist and be only partly written.
                TryCreateKamsoftFile(fileOut);
            }
            catch (System.Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        private void TryCreateKamsoftFile(string fileOut)
        {
            using (FileStream fStream = File.Create(fileOut))
            using (var xmlWriter = XmlWriter.Create(fStream))
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("root");
                AddContent(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
        }

        private void AddContent(XmlWriter xmlWriter)
        {
            var items = new System.Collections.Generic.List<XElement>();

            foreach (string filePath in GetFiles())
            {
                var elements = XDocument.Load(filePath).Root.Elements();

                // Tests only the file name, case-sensitively: Offer_out_S1_items.xml matches,
                // while Offer_out_S1_Items.xml goes the other way and has its top-level children
                // copied directly.
                if (filePath.Split(Path.DirectorySeparatorChar).Last().Contains("item"))
                {
                    items.AddRange(elements.Elements());
                }
                else
                {
                    WriteElements(elements, xmlWriter);
                }
            }
            WriteItems(xmlWriter, items);
        }

        private void WriteItems(XmlWriter xmlWriter, System.Collections.Generic.List<XElement> items)
        {
            // Without any item files no items element is written at all, rather than an empty one.
            if (items.Count > 0)
            {
                xmlWriter.WriteStartElement("items");
                WriteElements(items, xmlWriter);
                xmlWriter.WriteEndElement();
            }

        }
        private void WriteElements(System.Collections.Generic.IEnumerable<XElement> xElements, XmlWriter xmlWriter)
        {
            foreach (var element in xElements)
            {
                element.WriteTo(xmlWriter);
            }
        }

        public bool GetCheck()
        {
            return GetFiles().Count() > 0;
        }
    }
}
