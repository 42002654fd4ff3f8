/*
 * Downloads the H2 product feed from a URL given at construction and keeps the deserialized
 * products in Produkty. The constructor stores the URL and then calls GetProducts at once, so
 * creating the object performs the download and the parse. It throws if the parse fails.
 */
using ixraLio.objekty.online.Helkra.H2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Helkra
{
    class NecessaryComponentsToBuildProduct
    {
        public List<H2.xmlProduct> Produkty { get; set; }
        string Url = string.Empty;
        public NecessaryComponentsToBuildProduct(string url)
        {
            Url = url;
            Produkty = GetProducts();
        }

        List<H2.xmlProduct> GetProducts()
        {
            try
            {
                XmlSerializer xmlser = new XmlSerializer(typeof(H2.xml));
                // DownloadFile returns an empty string on any failure. Deserializing empty text
                // throws, and the catch below wraps that exception with the inner cause attached.
                using (TextReader reader = new StringReader(DownloadFile()))
                {
                    return (((H2.xml)xmlser.Deserialize(reader)).product).ToList();
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Pobieranie produktów od H2 zakończyło się niepowodzeniem: ", exc);
            }
        }

        string DownloadFile()
        {
            string fileOut = string.Empty;
            try
            {
                // GetTempFileName creates an empty file, which online.GetProduktyH2 writes into.
                // Its whole text is then read into memory before the file is deleted.
                string _file = Path.GetTempFileName();
                string errMsg = string.Empty;
                online.GetProduktyH2(_file, Url, out errMsg);
                if (File.Exists(_file))
                {
                    fileOut = File.ReadAllText(_file);
                    File.Delete(_file);
                }

                return fileOut;
            }
            catch 
            { }
            return fileOut;
        }
    }
}
