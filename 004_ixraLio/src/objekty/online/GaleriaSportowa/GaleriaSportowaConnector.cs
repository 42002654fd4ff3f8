/*
 * Turns downloaded XML files into model objects by passing each path to
 * ConversionHelper.XMLToObject with the matching root type.
 */
using Chilkat;
using ixraLio.Helpers;
using ixraLio.objekty.online.GaleriaSportowa.DuzyOdziezXML;
using ixraLio.objekty.online.GaleriaSportowa.DuzyXML;
using ixraLio.objekty.online.GaleriaSportowa.StanyXML;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;


using HtmlAgilityPack;
using Newtonsoft.Json.Converters;

namespace ixraLio.objekty.online.GaleriaSportowa
{
    class GaleriaSportowaConnector
    {
        public DuzyXML.root PrzetworzDuzyXML(String file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.root>(file);
        }
        /// <summary>
        /// Reads the clothing file with the same DuzyXML.root model that PrzetworzDuzyXML uses, so
        /// callers get one product shape for both files.
        /// </summary>
        public DuzyXML.root PrzetworzDuzyOdziezXML(String file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.root>(file);
        }

        public StanyXML.root PrzetworzStanyXML(String file)
        {
            return ConversionHelper.XMLToObject<StanyXML.root>(file);
        }
    }
}
