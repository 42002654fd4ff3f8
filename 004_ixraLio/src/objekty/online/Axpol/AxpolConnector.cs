/*
 * Turns supplier XML files on disk into in-memory lists: the product feed becomes one list of
 * RootRow objects, and the stock feed becomes itemsItem records grouped into chunks of a
 * caller-given size. Each call opens, reads and closes its own file, so no state is kept between
 * calls.
 */
namespace ixraLio.objekty.online.Axpol {
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using ixraLio.objekty.online;
    using calbetro.Connection;
	using System.ComponentModel;
	using System.CodeDom.Compiler;

	internal class AxpolConnector {

        public bool PobierzProdukty(bool dokladna, string _file, BackgroundWorker bw = null) {
            return false;
        }

        public List<ProduktyXML.RootRow> PrzetworzProduktyDuzy(string _file) {
            XmlSerializer serializer = new XmlSerializer(typeof(ProduktyXML.Root));
            // A missing file, or XML that does not match ProduktyXML.Root, throws to the caller.
            using (FileStream fileStream = new FileStream(_file, FileMode.Open)) {
                ProduktyXML.Root rootParsed = (ProduktyXML.Root)serializer.Deserialize(fileStream);
                return rootParsed.Row.ToList();
            }
        }

        public List<List<IlosciXML.itemsItem>> PrzetworzProduktyStany(string _file, int chunk) {
            XmlSerializer serializer = new XmlSerializer(typeof(IlosciXML.items));
            List<IlosciXML.itemsItem> rootArray = new List<IlosciXML.itemsItem>();
            try {
                using (FileStream fileStream = new FileStream(_file, FileMode.Open)) {
                    IlosciXML.items rootParsed = (IlosciXML.items)serializer.Deserialize(fileStream);
                    rootArray = rootParsed.item.ToList();
                    return ListExtensions.ChunkBy(rootArray, chunk);
                }
            } catch (Exception) {
                return ListExtensions.ChunkBy(rootArray, chunk);
            }
        }
    }
}
