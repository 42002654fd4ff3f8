using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace ixraLio.objekty.baza.action
{
    /// <summary>
    /// Collects the batch of statements written for one product (MakePN finds the product by its
    /// PN in the shop, the other action classes add lines that use @IdProdukt) and runs it with
    /// Wykonaj in the caller's connection and transaction. Values go to the server as SQL
    /// parameters: Parametr hands out a name for a value, and Wykonaj passes each name its text
    /// holds.
    /// </summary>
    public class produkty
    {
        private static readonly Dictionary<string, object> wartosci = new Dictionary<string, object>();
        private static long numer = 0;

        private SqlConnection conn = new SqlConnection();
        private SqlTransaction transaction;
        private string queries = string.Empty;
        private string p_pn = string.Empty;
        private int p_sklep = 0;
        private int dystrybutor = 0;

        public SqlConnection Conn { get { return conn; } set { conn = value; } }
        public SqlTransaction Transaction { get { return transaction; } set { transaction = value; } }
        public string Queries { get { return queries; } set { queries = value; } }
        public string P_pn { get { return p_pn; } set { p_pn = value; } }
        public int p_Sklep { get { return p_sklep; } set { p_sklep = value; } }
        public int Dystrybutor { get { return dystrybutor; } set { dystrybutor = value; } }

        /// <summary>
        /// Keeps the value under a new parameter name (@w1, @w2 …) and returns that name.
        /// </summary>
        internal static string Parametr(object value)
        {
            lock (wartosci)
            {
                string name = "@w" + (++numer);
                wartosci[name] = value ?? DBNull.Value;
                return name;
            }
        }

        /// <summary>
        /// Looks the product up by PN in the shop; among several, the one with a price of the
        /// distributor comes first.
        /// </summary>
        public void MakePN()
        {
            queries += string.Format("set @IdProdukt = (select top 1 p_Id from produkty where p_PN = {0} and p_Sklep = {1} order by case when exists (select 1 from produkty_Ceny where pc_Produkt = p_Id and pc_Dystrybutor = {2}) then 0 else 1 end);{3}",
                Parametr(p_pn), Parametr(p_sklep), Parametr(dystrybutor), Environment.NewLine);
        }

        /// <summary>
        /// Runs the queued statements; an error of the server is thrown to the caller.
        /// </summary>
        public void Wykonaj()
        {
            if (string.IsNullOrWhiteSpace(queries))
                return;
            using (SqlCommand cmd = new SqlCommand("declare @IdProdukt bigint;" + Environment.NewLine + queries, conn, transaction))
            {
                lock (wartosci)
                {
                    foreach (Match m in Regex.Matches(queries, @"@w\d+\b"))
                    {
                        object value;
                        if (!cmd.Parameters.Contains(m.Value) && wartosci.TryGetValue(m.Value, out value))
                        {
                            cmd.Parameters.AddWithValue(m.Value, value);
                            wartosci.Remove(m.Value);
                        }
                    }
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Empties the queue and drops the values its statements named.
        /// </summary>
        public void Reset()
        {
            lock (wartosci)
            {
                foreach (Match m in Regex.Matches(queries ?? string.Empty, @"@w\d+\b"))
                    wartosci.Remove(m.Value);
            }
            queries = string.Empty;
        }
    }
}
