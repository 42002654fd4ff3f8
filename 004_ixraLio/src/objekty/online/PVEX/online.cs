/*
 * Fetches supplier data into local files, using two locations that the constructor reads via
 * rejestry.GetRejestry. GetProductsXML reads a zip archive from _productsPath, deserializes each
 * XML entry with PVEXConnector.SerializeContent, merges all products and writes them out as one
 * XML file. GetStocksXML downloads the stock XML from _stocksUrl with Chilkat.Http. Both methods
 * return true on success; on failure they store a message in ErrMsg instead of throwing.
 */
using Chilkat;
using ixraLio.Helpers;
using ixraLio.objekty.online.PVEX.ProductsXML;
using ixraLio.objekty.online.PVEX.StocksXML;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace ixraLio.objekty.online.PVEX
{
    class online
    {
        //ścieżka pliku ZIP produktów
        string _productsPath { get; set; }
        //URL stanów
        string _stocksUrl { get; set; }

        //komunikat błędu
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            _productsPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PVProductsZip", true, Conn);
            _stocksUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PVStocksXML", true, Conn);
        }


        /// <summary>
        /// Pobiera plik XML produktu i zapisuje na dysk.
        /// </summary>
        /// <param name="fileOut">Ścieżka pliku zapisu</param>
        /// <returns></returns>
        public bool GetProductsXML(string fileOut)
        {
            bool funckaWykonana = false;
            try
            {
                List<ArrayOfProductsProductProductsProduct> products = new List<ArrayOfProductsProductProductsProduct>();
                var connector = new PVEXConnector();
                // _productsPath is opened with File.OpenRead, so it must be a file path the
                // process can open, not a URL. The whole archive is read into memory before
                // extraction.
                FileStream file = File.OpenRead(this._productsPath);

                byte[] b = new byte[file.Length];
                file.Read(b, 0, (int)file.Length);

                //Zip Extractor
                using (MemoryStream str = new MemoryStream(b))
                {
                    using (ZipArchive archive = new ZipArchive(str))
                    {
                        // Gets the files in zip file whose name contains .xml
                        foreach (var zipEntry in archive.Entries.Where(x => x.Name.Contains(".xml")))
                        {
                            using (var readFile = zipEntry.Open())
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    readFile.CopyTo(ms);
                                    byte[] bytes = ms.ToArray();
                                    // Each entry is decoded as UTF-8 and parsed on its own, so
                                    // every matched entry must be a complete document with the
                                    // same root type.
                                    string content = Encoding.UTF8.GetString(bytes);

                                    var productsXML = connector.SerializeContent(content);
                                    if (productsXML != null)
                                    {
                                        products.AddRange(productsXML);
                                    }
                                }
                            }
                        }
                    }
                }
                // The merged list keeps entry order. If no entry matched, the empty list still
                // goes through the same serialize-and-write steps and is not treated as an error.
                var strXMLProducts = ConversionHelper.ConvertToXMLString(products);
                File.WriteAllText(fileOut, strXMLProducts, System.Text.Encoding.UTF8);
                funckaWykonana = true;
            }
            catch (Exception ex)
            {
                funckaWykonana = false;
                ErrMsg = ex.Message;
            }
            return funckaWykonana;
        }

        /// <summary>
        /// Pobiera plik XML stanów i zapisuje na dysk.
        /// </summary>
        /// <param name="fileOut">Ścieżka pliku zapisu</param>
        /// <returns></returns>
        public bool GetStocksXML(string fileOut)
        {
            bool funckaWykonana = false;
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    // The Chilkat component must be unlocked before Download. A failed unlock sets
                    // a fixed error text and skips the request.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        // Download writes straight to fileOut; on failure, the library's
                        // LastErrorText becomes ErrMsg.
                        if (http.Download(this._stocksUrl, fileOut))
                        {
                            funckaWykonana = true;
                        }
                        else
                        {
                            this.ErrMsg = http.LastErrorText;
                            funckaWykonana = false;
                        }
                    }
                    else
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        funckaWykonana = false;
                    }
                }
                
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                funckaWykonana = false;
            }
            return funckaWykonana;
        }
    }
}
