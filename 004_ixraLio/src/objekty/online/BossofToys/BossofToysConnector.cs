/*
 * Turns the supplier's XML feeds into lists. The product feed's file argument goes straight to
 * ConversionHelper.XMLToObject as Products.Root. The image feed is read from disk first and parsed
 * as Images.root. Each method returns the root's array as a new List.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.BossofToys.Products;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.BossofToys {
  internal class BossofToysConnector {

    #region produkty

    public List<Products.RootRecord> PrzetworzDuzyXML(string file) {
      Root objectRoot = Helpers.ConversionHelper.XMLToObject<Root>(file);
      return objectRoot.Data.ToList();
    }

    #endregion produkty

    #region Zdjęcia

    public List<ixraLio.objekty.online.BossofToys.Images.RootTowar> PrzetworzZdjeciaXML(string file) {
      // File.ReadAllText loads the whole file into memory before parsing, so a missing path throws
      // here before any XML work starts.
      ixraLio.objekty.online.BossofToys.Images.root xmlRoot = ixraLio.Helpers.ConversionHelper.XMLStringToObjectWithNameSpace<ixraLio.objekty.online.BossofToys.Images.root>(System.IO.File.ReadAllText(file));
      return xmlRoot.Towar.ToList();
    }

    #endregion Zdjęcia
  }
}
