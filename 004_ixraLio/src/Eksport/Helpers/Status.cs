using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using ixraLio.Eksport.Interface.Status;

namespace ixraLio.Eksport.Helpers
{
    /// <summary>Statuses kept in a catalogue table, for the settings screens' lookups.</summary>
    public static class Status
    {
        /// <summary>
        /// The statuses of kind typ in the catalogue table tabela (named with its database, as
        /// DBControl resolves it): opwo_status_id as Id, opwo_tresc as Name. Read on the program's
        /// configured connection (ELRALINModel), which reaches the named database on the same
        /// server; errors are left to the caller.
        /// </summary>
        public static IEnumerable<ShopStatus> Pobierz(string tabela, int typ)
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["ELRALINModel"].ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT opwo_status_id, opwo_tresc FROM " + tabela + " WHERE opwo_typ = @typ ORDER BY opwo_tresc", conn))
            {
                cmd.Parameters.AddWithValue("@typ", typ);
                conn.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                        lista.Add(new ShopStatus() { Id = Convert.ToInt32(r[0]), Name = r.IsDBNull(1) ? string.Empty : r.GetValue(1).ToString() });
                }
            }
            return lista;
        }
    }
}
