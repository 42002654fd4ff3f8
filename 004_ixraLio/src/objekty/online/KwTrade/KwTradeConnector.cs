/*
 * Turns the supplier's downloaded data into usable values. PrzetworzProduktyDuzyXML deserializes
 * the feed into products, and KwTradeCategoryParser builds a slash-joined path from a product's
 * categories. GetContentXml reads the content.xml entry of a zip archive as UTF-8 text.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.KwTrade.DuzyXML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.KwTrade
{
    public class KwTradeConnector
    {
        
        /// <summary>
        /// Has no catch, so a failed conversion or a null result surfaces as an exception to the
        /// caller.
        /// </summary>
        public List<productsProduct> PrzetworzProduktyDuzyXML(string file)
        {
            DuzyXML.products xml;

            
            xml = ConversionHelper.XMLToObject<DuzyXML.products>(file);

                return xml.product.ToList<productsProduct>();
           
                      
        }

        /// <summary>
        /// Joins categories with '/' but leaves out the last one. For [A, B, C], A adds "A/", B is
        /// second-to-last and adds "B" without a slash, and C is last and skipped, giving "A/B". A
        /// single category or none gives an empty string.
        /// </summary>
        public static string KwTradeCategoryParser(DuzyXML.productsProduct item)
        {
            string convertedCategory = string.Empty;

            if (item.category != null)
            {
                foreach (DuzyXML.productsProductCategory category in item.category)
                {
                    if (item.category.Length > 1 && category == item.category[item.category.Length - 2])
                    {
                        convertedCategory += category.item;
                    }
                    else
                    {
                        if (category != item.category.Last())
                        {
                            convertedCategory = convertedCategory + category.item + "/";

                        }
                    }
                }
            }
            return convertedCategory;
        }

        /// <summary>
        /// Reads only the first entry whose file name is content.xml, in any folder and in any
        /// letter case. If there is no such entry, bytes stays null and Encoding.GetString throws.
        /// </summary>
        public static string GetContentXml(string fileStream)
        {
            using (var file = File.Open(fileStream, FileMode.Open))
            {
                var xml = "";
                byte[] bytes = null;
                using (var zip = new System.IO.Compression.ZipArchive(file))
                {
                    foreach (System.IO.Compression.ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.Name.ToLower() == "content.xml")
                        {
                            Stream strm = entry.Open();

                            using (MemoryStream ms = new MemoryStream())
                            {
                                strm.CopyTo(ms);
                                bytes = ms.ToArray();
                                break;
                            }
                        }
                    }

                    xml = System.Text.Encoding.UTF8.GetString(bytes);
                    
                
                }
                return xml;
            }
        }


    }
}
