using System;
using System.Collections.Generic;
using System.Data;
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
