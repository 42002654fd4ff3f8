/*
 * Turns the supplier's semicolon-separated UTF-8 CSV files into typed items grouped into sublists.
 * Each method reads the whole file into memory and passes it to the CSV transformation helper with
 * an ItemMap root and Item elements. It then casts the results to the large or small feed's Item
 * type and splits the list with ChunkBy using the chunk argument. Any failure returns null instead
 * of throwing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Merkury
{
    class MerkuryConnector
    {
        public List<List<DuzyCSV.Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                string csv = string.Empty;
                TranformtionHelper.CSV t = new TranformtionHelper.CSV();
                t.DefineRootElement("ItemMap");
                t.DefineItemElement("Item");
                t.DefineEncoding("UTF-8");
                t.DefineDelimiter(";");
                // The namespace must agree with the type in the Cast below; otherwise Cast throws
                // and the method returns null.
                t.DefineNamespace("ixraLio.objekty.online.Merkury.DuzyCSV");
                using (StreamReader reader = File.OpenText(_file))
                {
                    csv = reader.ReadToEnd().ToString();
                }
                return (t.GetTransformatedObject(csv).XMLObject.Cast<DuzyCSV.Item>().ToList()).ChunkBy(chunk);
            }
            catch
            {
                return null;
            }
        }

        public List<List<MalyCSV.Item>> PrzetworzMalyCSV(string _file, int chunk)
        {
            try
            {
                string csv = string.Empty;
                TranformtionHelper.CSV t = new TranformtionHelper.CSV();
                t.DefineRootElement("ItemMap");
                t.DefineItemElement("Item");
                t.DefineEncoding("UTF-8");
                t.DefineDelimiter(";");
                t.DefineNamespace("ixraLio.objekty.online.Merkury.MalyCSV");
                using (StreamReader reader = File.OpenText(_file))
                {
                    csv = reader.ReadToEnd().ToString();
                }
                return (t.GetTransformatedObject(csv).XMLObject.Cast<MalyCSV.Item>().ToList()).ChunkBy(chunk);
            }
            catch
            {
                return null;
            }
        }
    }
}
