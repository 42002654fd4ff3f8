using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using lormeVan.Get.Ustawienia;

namespace Settings.DataAccess
{
    internal partial class SettingsRepository
    {
        /// <summary>
        /// The currencies as records: Id and the code as Name and SKU.
        /// </summary>
        public List<Record> LadowanieWalut()
        {
            return Rekordy(LadowanieWalut("Waluty"), "ID", "CODE", "CODE");
        }

        /// <summary>
        /// The price levels as records: Id, Name and the level's reference as SKU.
        /// </summary>
        public List<Record> LadowaniePoziomowCen(bool automatyczny)
        {
            return Rekordy(LadowaniePoziomowCen("PoziomyCen", automatyczny), "ID", "NAME", "REFERENCE");
        }

        /// <summary>
        /// The warehouses of the company firma (WAPRO MAG's MAGAZYN) as records.
        /// </summary>
        public List<Record> LadowanieMagazynow(int firma)
        {
            List<SqlParameter> p = new List<SqlParameter>() { new SqlParameter("@firma", SqlDbType.Int) { Value = firma } };
            return Rekordy(Ladowanie("Magazyny", "SELECT ID_MAGAZYNU AS ID, NAZWA AS NAME FROM MAGAZYN WHERE ID_FIRMY = @firma ORDER BY NAZWA", p), "ID", "NAME", "NAME");
        }

        /// <summary>
        /// The units of measure of the company IdFirmy (WAPRO MAG's JEDNOSTKA) as records.
        /// </summary>
        public List<Record> DefaultUnits()
        {
            List<SqlParameter> p = new List<SqlParameter>() { new SqlParameter("@firma", SqlDbType.Int) { Value = IdFirmy } };
            return Rekordy(Ladowanie("Jednostki", "SELECT ID_JEDNOSTKI AS ID, SKROT FROM JEDNOSTKA WHERE ID_FIRMY = @firma ORDER BY SKROT", p), "ID", "SKROT", "SKROT");
        }

        /// <summary>
        /// The open companies of the WAPRO MAG database (FIRMY) as records.
        /// </summary>
        public List<Record> Companies()
        {
            return Rekordy(Ladowanie("Firmy", "SELECT ID_FIRMY AS ID, NAZWA AS NAME FROM FIRMY WHERE DATA_ZAMKNIECIA IS NULL ORDER BY NAZWA"), "ID", "NAME", "NAME");
        }

        /// <summary>
        /// The customer groups of the company IdFirmy (WAPRO MAG's STA_GRUPA_KONTRAHENT) as records.
        /// </summary>
        public List<Record> LadowanieGrupyKh()
        {
            List<SqlParameter> p = new List<SqlParameter>() { new SqlParameter("@firma", SqlDbType.Int) { Value = IdFirmy } };
            return Rekordy(Ladowanie("GrupyKontrahentow", "SELECT ID_GRUPY AS ID, NAZWA AS NAME FROM STA_GRUPA_KONTRAHENT WHERE ID_FIRMY = @firma ORDER BY NAZWA", p), "ID", "NAME", "NAME");
        }

        /// <summary>
        /// The connection stays the caller's: it is only let go.
        /// </summary>
        public void Dispose()
        {
            Conn = null;
        }

        /// <summary>
        /// The rows of a dictionary as records, from the named id, name and key columns.
        /// </summary>
        private static List<Record> Rekordy(DataTable dt, string id, string nazwa, string sku)
        {
            List<Record> lista = new List<Record>();
            foreach (DataRow r in dt.Rows)
            {
                lista.Add(new Record()
                {
                    Id = r.IsNull(id) ? (int?)null : Convert.ToInt32(r[id]),
                    Name = r.IsNull(nazwa) ? string.Empty : r[nazwa].ToString(),
                    SKU = r.IsNull(sku) ? string.Empty : r[sku].ToString()
                });
            }
            return lista;
        }
    }
}
