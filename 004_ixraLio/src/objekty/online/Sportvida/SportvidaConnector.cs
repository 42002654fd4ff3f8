/*
 * Reads the Sportvida feed file through ConversionHelper.XMLToObject and returns the sportvida
 * root object itself, not a list.
 */
using ixraLio.Helpers;
using ixraLio.TranformtionHelper;
using System.Xml.Serialization;
using ixraLio.objekty.online.Sportvida.DuzyXML;

namespace ixraLio.objekty.online.Sportvida
{
    class SportvidaConnector
    {
        public sportvida PrzetworzDuzyXML(string file)
        {            
            return ConversionHelper.XMLToObject<sportvida>(file);
        }
    }
}
