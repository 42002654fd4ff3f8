using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using lormeVan.Set.Faktury;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The notes of an ERP document built from an order: the caller adds each value under its key
    /// (DodajElement, the dictionary sl_uwagi.us_Nazwa); the shop's settings (table uwagi) say
    /// which keys go on orders (u_Widok), receipts (u_Paragon), invoices (u_Faktura) or every
    /// document (u_All), in which order, under which label (u_Tekst, left out with u_BezPola) or
    /// into which custom field of the ERP document instead (u_PoleWlasne).
    /// </summary>
    public class Uwagi
    {
        public class Ustawienie
        {
            public int Sklep { get; set; }
            public string Klucz { get; set; } = string.Empty;
            public string Tekst { get; set; } = string.Empty;
            public bool Widok { get; set; }
            public bool Paragon { get; set; }
            public bool Faktura { get; set; }
            public bool BezPola { get; set; }
            public bool All { get; set; }
            public string PoleWlasne { get; set; } = string.Empty;
        }

        /// <summary>
        /// The shop's note settings, in their order.
        /// </summary>
        public List<Ustawienie> Ustawienia { get; set; } = new List<Ustawienie>();

        /// <summary>
        /// The order's additional fields: each is a value under the key SKU.
        /// </summary>
        public List<bralaVik.web.dok.Fields> AdditionalValues { get; set; } = new List<bralaVik.web.dok.Fields>();

        /// <summary>
        /// The custom fields of the document that the last Stworz filled.
        /// </summary>
        public List<UwagiPolaWlasne> UwagiPoleWlasne { get; set; } = new List<UwagiPolaWlasne>();

        private readonly List<KeyValuePair<string, string>> elementy = new List<KeyValuePair<string, string>>();

        public Uwagi()
        {
        }

        /// <summary>
        /// Reads the note settings of the settings IdUstawienia (rodzaj: the kind of settings,
        /// "sklep" for a shop) through the connection to the program's tables.
        /// </summary>
        public Uwagi(SqlConnection conn, SqlTransaction trans, int IdUstawienia, string rodzaj)
        {
            using (SqlCommand cmd = new SqlCommand(@"SELECT u.u_Sklep, s.us_Nazwa, u.u_Tekst, u.u_Widok, u.u_Paragon, u.u_Faktura, u.u_BezPola, u.u_All, u.u_PoleWlasne
                    FROM uwagi u INNER JOIN sl_uwagi s ON s.us_Id = u.u_Klucz
                    WHERE u.u_Sklep = @IdUstawienia ORDER BY u.u_Kolejnosc", conn, trans))
            {
                cmd.Parameters.Add("@IdUstawienia", SqlDbType.Int).Value = IdUstawienia;
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        Ustawienia.Add(new Ustawienie()
                        {
                            Sklep = r.IsDBNull(0) ? 0 : r.GetInt32(0),
                            Klucz = r.IsDBNull(1) ? string.Empty : r.GetString(1),
                            Tekst = r.IsDBNull(2) ? string.Empty : r.GetString(2),
                            Widok = !r.IsDBNull(3) && r.GetBoolean(3),
                            Paragon = !r.IsDBNull(4) && r.GetBoolean(4),
                            Faktura = !r.IsDBNull(5) && r.GetBoolean(5),
                            BezPola = !r.IsDBNull(6) && r.GetBoolean(6),
                            All = !r.IsDBNull(7) && r.GetBoolean(7),
                            PoleWlasne = r.IsDBNull(8) ? string.Empty : r.GetString(8)
                        });
                    }
                }
            }
        }

        /// <summary>
        /// The value of the key; an empty value adds nothing.
        /// </summary>
        public void DodajElement(string klucz, string wartosc)
        {
            if (!string.IsNullOrWhiteSpace(wartosc))
                elementy.Add(new KeyValuePair<string, string>(klucz, wartosc.Trim()));
        }

        /// <summary>
        /// The notes' text for the document kind (an order, a receipt or an invoice): one line a
        /// value, in the settings' order, "label value" or the bare value; a value meant for a
        /// custom field goes to UwagiPoleWlasne instead.
        /// </summary>
        public string Stworz(int IdUstawienia, bool zamowienie, bool paragon, bool faktura)
        {
            UwagiPoleWlasne = new List<UwagiPolaWlasne>();
            List<KeyValuePair<string, string>> wartosci = elementy.ToList();
            foreach (var f in AdditionalValues ?? new List<bralaVik.web.dok.Fields>())
            {
                if (!string.IsNullOrWhiteSpace(f.ValueField))
                    wartosci.Add(new KeyValuePair<string, string>(f.SKU, f.ValueField.Trim()));
            }

            List<string> linie = new List<string>();
            foreach (Ustawienie u in Ustawienia.Where(w => w.Sklep == IdUstawienia))
            {
                if (!(u.All || (zamowienie && u.Widok) || (paragon && u.Paragon) || (faktura && u.Faktura)))
                    continue;
                foreach (var w in wartosci.Where(e => e.Key == u.Klucz))
                {
                    if (!string.IsNullOrWhiteSpace(u.PoleWlasne))
                        UwagiPoleWlasne.Add(new UwagiPolaWlasne() { Nazwa = u.PoleWlasne, Wartosc = w.Value });
                    else
                        linie.Add(u.BezPola || string.IsNullOrWhiteSpace(u.Tekst) ? w.Value : string.Format("{0} {1}", u.Tekst.Trim(), w.Value));
                }
            }
            return string.Join(Environment.NewLine, linie);
        }
    }
}
