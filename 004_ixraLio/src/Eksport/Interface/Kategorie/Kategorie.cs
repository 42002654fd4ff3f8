/*
 * Data types that the category exporters share. Kategoria carries one category into Wejscie and
 * back out through Wyjscie, Kat is a flat id, name, parent and level record, and Pomoc turns a
 * name into a number.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Kategorie
{
    public class Pomoc
    {
        /// <summary>
        /// Adds up the UTF-8 byte values of the name. For example, "AB" gives 65+66=131, "BA" also
        /// gives 131, and an empty string gives 0. A null name makes GetBytes throw.
        /// </summary>
        public static int GetIdFromName(string nazwa)
        {
            int i = 0;
            foreach (byte c in System.Text.Encoding.UTF8.GetBytes(nazwa))
            {
                i += Convert.ToInt32(c);
            }
            return i;
        }
    }
    public class Kat
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Rodzic { get; set; }
        public int Poziom { get; set; }
        public Kat()
        {

        }
    }


    public class Kategoria
    {
        public string IdKategorii { get; set; }
        public string IdKategoriiSklepowej { get; set; }
        public long IdRodzicaKategoriiSklepowej { get; set; }
        public string RodzicSklepowy { get; set; }
        public string OpisKategorii { get; set; }
        public string NazwaKategorii { get; set; }
        public List<ixraLio.ERP.web.CategoryLangHelper> Languages { get; set; }

        /// <summary>
        /// ID kategorii rodzica
        /// </summary>
        public string RodzicKategorii { get; set; }
        public string RodzicKategoriiName { get; set; }
        public string dbName { get; set; } //Name in DB for this category!

        /// <summary>
        /// źródło z którego pobralismy rekord (sqlserver/mysql/webservice)
        /// </summary>
        public string Zrodlo { get; set; }

        /// <summary>
        /// Klucz obcy parenta
        /// </summary>
        public string KluczObcy { get; set; }

        public bool NewWay { get; set; }

        #region Constructor
        /// <summary>
        /// The ids and RodzicSklepowy start as "0" and most strings start empty. Languages and
        /// OpisKategorii stay null, IdRodzicaKategoriiSklepowej is 0 and NewWay is false, so
        /// IAIShop sends no parent until IdRodzicaKategoriiSklepowej is set.
        /// </summary>
        public Kategoria()
        {
            this.IdKategorii = "0";
            this.IdKategoriiSklepowej = "0";
            this.RodzicSklepowy = "0";
            this.NazwaKategorii = string.Empty;
            this.RodzicKategorii = string.Empty;
            this.RodzicKategoriiName = string.Empty;
            this.dbName = string.Empty;
            this.Zrodlo = string.Empty;
            this.KluczObcy = string.Empty;
        }
        #endregion
    }
}
