/*
 * Deserializes the `file` argument into a `root` object through `ConversionHelper.XMLToObject`,
 * then returns that object's `item` array copied into a `List` of `rootItem`.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.MKsystem.DuzyXML;
namespace ixraLio.objekty.online.MKsystem
{
    internal class MKsystemConnector
    {
        public List<rootItem> PrzetworzDuzyXML(string file)
        {
            root tmp = ConversionHelper.XMLToObject<root>(file);
            return tmp.item.ToList<rootItem>();
        }
    }
}
