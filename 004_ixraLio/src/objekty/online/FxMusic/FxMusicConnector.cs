/*
 * Loads a supplier XML file from disk with XmlSerializer and returns its product entries as a
 * list. The DuzyXML and MalyXML methods differ only in the model type they deserialize into.
 */
using Chilkat;
using ixraLio.Helpers;
using ixraLio.objekty.online.FxMusic.DuzyXML;
using ixraLio.objekty.online.FxMusic.MalyXML;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;


using HtmlAgilityPack;

namespace ixraLio.objekty.online.FxMusic
{
    class FxMusicConnector
    {

        /// <summary>
        /// The file is opened with FileMode.Open, so a missing file throws, and any IO or XML error
        /// reaches the caller. ToList copies the entries before the using block closes the stream.
        /// </summary>
        public List<DuzyXML.offerProductsProduct> PrzetworzProduktyDuzyXML(String _file)
        {
            XmlSerializer xss = new XmlSerializer(typeof(DuzyXML.offer));
            using (FileStream fsSource = new FileStream(_file, FileMode.Open))
            {


                return ((DuzyXML.offer)(xss.Deserialize(fsSource))).products.product.ToList();
            }
        }

        public List<MalyXML.offerProductsProduct> PrzetworzProduktyMalyXML(String _file)
        {
            XmlSerializer xss = new XmlSerializer(typeof(MalyXML.offer));
            using (FileStream fsSource = new FileStream(_file, FileMode.Open))
            {


                return ((MalyXML.offer)(xss.Deserialize(fsSource))).products.product.ToList();
            }
        }



    }
}
