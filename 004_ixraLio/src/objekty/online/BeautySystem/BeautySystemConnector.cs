/*
 * Reads a product file's bytes, decodes them as windows-1250, turns the text into a Plik through
 * ConversionHelper.XMLStringToObject and returns that object's Towary entries as a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.BeautySystem.DuzyXML;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ixraLio.objekty.online.BeautySystem
{
    internal class BeautySystemConnector
    {
        public List<PlikTowar> SerializeProductsDuzyXML(string file)
        {
            byte[] allBytes = System.IO.File.ReadAllBytes(file);
            Encoding encoding = Encoding.GetEncoding("windows-1250");
            string content = encoding.GetString(allBytes);
            var plik = ConversionHelper.XMLStringToObject<Plik>(content);
            return plik.Towary.ToList();
        }
    }
}
