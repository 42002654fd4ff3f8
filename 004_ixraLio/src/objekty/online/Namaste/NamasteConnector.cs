/*
 * Deserializes a Namaste feed file as a MercatumExporter root via ConversionHelper.XMLToObject and
 * returns its products array copied into a list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Namaste;

internal class NamasteConnector
{
    public List<MercatumExporterProduct> PrzetworzDuzyXML(string file)
    {
        return ConversionHelper.XMLToObject<MercatumExporter>(file).products.ToList();
    }
}
