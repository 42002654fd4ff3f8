/*
 * Turns downloaded supplier files into lists of objects. PrzetworzDuzy reads a tab-separated
 * export through the CSV helper into DuzyCSV items, and PrzetworzCeneoXML deserializes the offer
 * XML saved by online.GetFile into loadOffersOffer entries.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.KQS.CeneoXML;
using CsvHelper;
using CsvHelper.Configuration;
using ixraLio.objekty.online.KQS.DuzyCSV;
using ixraLio.TranformtionHelper;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

namespace ixraLio.objekty.online.KQS
{
    class KQSConnector
    {
        /// <summary>
        /// Reads the whole file into memory and converts it with the helper configured for the
        /// DuzyCSV map. It returns null on any exception, including an unreadable file or a result
        /// element that is not an Item.
        /// </summary>
        public List<Item> PrzetworzDuzy(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");

                csv.DefineEncoding("UTF-8");
                csv.DefineDelimiter("\t");
                csv.DefineNamespace("ixraLio.objekty.online.KQS.DuzyCSV");

                string inputText = File.ReadAllText(_file);

                TranformtionHelper.ReturnObject result = csv.GetTransformatedObject(inputText);

                return result.XMLObject.Cast<DuzyCSV.Item>().ToList<Item>();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Has no catch, so a missing file, a root that is not loadOffers, or an absent offers
        /// wrapper that leaves the array null surfaces as an exception to the caller.
        /// </summary>
        public List<loadOffersOffer> PrzetworzCeneoXML(string _file)
        {
            XmlSerializer serializator = new XmlSerializer(typeof(loadOffers));
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                var xml = (loadOffers)serializator.Deserialize(fileStream);
                return xml.offers.ToList<loadOffersOffer>();
            }

        }
    }

}
