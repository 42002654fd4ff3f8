/*
 * Builds a multi-line remarks text for a shop from key/value rows returned by the TworzUwagi
 * stored procedure. Each key is translated through a caller-built list of slownik_uwag entries.
 * DodajElement must fill that list before Stworz runs, because Linia drops every row whose key has
 * no single matching entry. Errors in Stworz are written to the event log under the app source and
 * reported through ErrMsg rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ixraLio.ERP
{
    public class uwagi
    {
        /// <summary>
        /// Key-to-text entries consulted by Linia. Duplicate keys are accepted, but a duplicated
        /// key produces no line.
        /// </summary>
        List<slownik_uwag> UwagiLista;

        string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        int sklepId;

        public int SklepId
        {
            get { return sklepId; }
            set { sklepId = value; }
        }
        string soft;

        private readonly SqlConnection Conn;
        private readonly string app;

        /// <summary>
        /// Conn is used as given, so it must already be open when Stworz runs.
        /// </summary>
        public uwagi(string soft, SqlConnection Conn, string app)
        {
            UwagiLista = new List<slownik_uwag>();
            this.soft = string.Empty;
            this.soft = soft;
            this.Conn = Conn;
            this.app = app;
            UwagiLista = new List<slownik_uwag>();
        }

        /// <summary>
        /// Appends one line per result row, in row order. On failure it returns whatever text was
        /// built before the exception.
        /// </summary>
        public string Stworz(int sklepId)
        {
            string uwagi = string.Empty;
            try
            {
                using (var command = new SqlCommand("TworzUwagi", Conn))
                {
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add("@SkepId", SqlDbType.Int).Value = sklepId;
                    command.ExecuteNonQuery();
                    using (var select = new SqlDataAdapter(command))
                    {
                        using (DataTable dt = new DataTable())
                        {
                            select.Fill(dt);
                            foreach (DataRow row in dt.Rows)
                            {
                                uwagi += Linia(row["klucz"].ToString(), row["WartoscKlucza"].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ixraLio.objekty.EventLog log = new objekty.EventLog(Conn) { Source = app };
                log.WriteEntry("Stworz(int sklepId) " + ex.Message, EventLogEntryType.Error);
                errMsg = ex.Message;
            }
            finally
            {

            }

            return uwagi;
        }

        /// <summary>
        /// Returns the row value, " - ", the entry text, a space and a newline when exactly one
        /// entry has this key and its text is not empty; otherwise returns an empty string. For
        /// example, entry ("A", "pcs") with row ("A", "5") gives "5 - pcs " followed by a newline.
        /// </summary>
        private string Linia(string _klucz, string _value)
        {
            string linia = string.Empty;
            slownik_uwag uwaga = null;
            if (UwagiLista.Where(u => u.klucz == _klucz).Count() == 1)
            {
                uwaga = UwagiLista.Where(u => u.klucz == _klucz).Single();
            }

            if (uwaga is object)
            {
                linia = uwaga.wartosc != string.Empty ? string.Format("{0} - {1} {2}", _value, uwaga.wartosc, Environment.NewLine) : string.Empty;
            }
            else
            {
                linia = string.Empty;
            }
            return linia;
        }
        public void DodajElement(string key, string value)
        {
            slownik_uwag uwaga = new slownik_uwag();
            uwaga.klucz = key;
            uwaga.wartosc = value;
            UwagiLista.Add(uwaga);
        }
    }

    /// <summary>
    /// Plain key/text pair stored by DodajElement and looked up by Linia.
    /// </summary>
    public class slownik_uwag
    {
        private string m_klucz;

        private string m_wartosc;

        public string klucz
        {
            get
            {
                return m_klucz;
            }
            set
            {
                m_klucz = value;
            }
        }

        public string wartosc
        {
            get
            {
                return m_wartosc;
            }
            set
            {
                m_wartosc = value;
            }
        }
    }
}
