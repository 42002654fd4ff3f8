/*
 * Turns each kind of XML export into a list of row objects. Every method hands _file to
 * ConversionHelper.XMLToObject with the matching root type, then copies that root's ROW collection
 * into a new List; for Zdjecia it copies item instead. The class holds no state, so the methods
 * are independent and need no call order. The rows are returned as deserialized, with no filtering
 * or validation.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Hasta
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to this assembly.
    /// </summary>
    class HastaConnector
    {
        /// <summary>
        /// If the deserialized root is null, reading ROW throws NullReferenceException. If ROW
        /// itself is null, ToList throws ArgumentNullException. The same holds for every method
        /// below.
        /// </summary>
        public List<ixraLio.objekty.online.Hasta.Towary.ROWSETROW> PrzetworzTowary(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Towary.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.JM.ROWSETROW> PrzetworzJM(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.JM.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Kategorie.ROWSETROW> PrzetworzKategorie(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Kategorie.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.EAN.ROWSETROW> PrzetworzEAN(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.EAN.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Opisy.ROWSETROW> PrzetworzOpisy(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Opisy.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Stany_Ceny.ROWSETROW> PrzetworzStanyCeny(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Stany_Ceny.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Cech_Wart.ROWSETROW> PrzetworzCechyWartosci(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Cech_Wart.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Grupy.ROWSETROW> PrzetworzGrupy(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Grupy.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Cechy.ROWSETROW> PrzetworzCechy(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Cechy.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Cechy_Kat.ROWSETROW> PrzetworzCechy_Kat(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Cechy_Kat.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Upusty.ROWSETROW> PrzetworzUpusty(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Upusty.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Kody.ROWSETROW> PrzetworzKody(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Kody.ROWSET>(_file).ROW.ToList();
        public List<ixraLio.objekty.online.Hasta.Kody_Wyjasnienie.ROWSETROW> PrzetworzKody_Wyjasnienie(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Kody_Wyjasnienie.ROWSET>(_file).ROW.ToList();
        /// <summary>
        /// This method differs from the others: its root type is itemset and the rows sit in item.
        /// Each itemsetItem carries a nested grafiki object rather than flat columns.
        /// </summary>
        public List<ixraLio.objekty.online.Hasta.Zdjecia.itemsetItem> PrzetworzZdjecia(string _file) => ConversionHelper.XMLToObject<ixraLio.objekty.online.Hasta.Zdjecia.itemset>(_file).item.ToList();
      
    }
}
