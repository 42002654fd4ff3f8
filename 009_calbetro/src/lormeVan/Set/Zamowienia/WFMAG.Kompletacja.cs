using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace lormeVan.Set.Zamowienia
{
    public static partial class WFMAG
    {
        /// <summary>
        /// One product an order needs from a WAPRO MAG warehouse: the article (Towar, its
        /// ID_ARTYKULU in that warehouse, 0 when not found there), its SKU and EAN, and the
        /// quantity.
        /// </summary>
        public class CheckTowar
        {
            public int Towar { get; set; }

            public string SKU { get; set; } = string.Empty;

            public string EAN { get; set; } = string.Empty;

            public decimal Qty { get; set; }
        }

        /// <summary>
        /// Whether the warehouse can complete the order (Complete) and, when not, what it lacks:
        /// one WarehouseReceipt line per product with the missing quantity.
        /// </summary>
        public class CompleteOrder
        {
            public bool Complete { get; set; }

            public List<DropShippingOrder> WarehouseReceipt { get; set; } = new List<DropShippingOrder>();
        }

        /// <summary>
        /// Checks the stock of a WAPRO MAG warehouse for an order: the lines of the saved order
        /// idZamowienia (what is ordered and not yet realised), or, for idZamowienia 0, the products
        /// in items. A product counts as available with its stock (STAN); when the settings
        /// reserve stock (reservationType above 0) the quantities reserved (ZAREZERWOWANO) are
        /// taken off, except what the order itself has reserved. The connection is used when
        /// given (opened for the check when closed), otherwise one is opened on connStr. magazyn
        /// is the order's warehouse (OrderWarehouse of the lines lacking), magazynId the one
        /// checked; no caller sets opcja1, opcja2 or opis and the check doesn't read them.
        /// </summary>
        public static CompleteOrder KompletacjaZamowienia(int idZamowienia, int reservationType, bool opcja1, bool opcja2, int magazyn, string opis,
            int magazynId, List<CheckTowar> items, SqlConnection conn, SqlTransaction trans, string connStr)
        {
            SqlConnection connection = conn ?? new SqlConnection(connStr);
            bool opened = false;
            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    opened = true;
                }
                List<StanPozycji> pozycje = idZamowienia > 0
                    ? PozycjeZamowienia(connection, trans, idZamowienia)
                    : PozycjeTowarow(connection, trans, items ?? new List<CheckTowar>());
                return Kompletacja(pozycje, reservationType, magazyn, magazynId);
            }
            finally
            {
                if (opened)
                    connection.Close();
                if (conn == null)
                    connection.Dispose();
            }
        }

        /// <summary>
        /// One product of the check: what is needed, the warehouse's stock and reservations, and
        /// what the order itself has reserved.
        /// </summary>
        public class StanPozycji
        {
            public int Towar { get; set; }
            public string SKU { get; set; } = string.Empty;
            public decimal Potrzeba { get; set; }
            public decimal Stan { get; set; }
            public decimal Zarezerwowano { get; set; }
            public decimal RezerwacjaZamowienia { get; set; }
        }

        /// <summary>
        /// The rule of the check: a product not found (Towar 0) lacks its whole quantity, any
        /// other lacks what its available stock does not cover.
        /// </summary>
        public static CompleteOrder Kompletacja(List<StanPozycji> pozycje, int reservationType, int magazyn, int magazynId)
        {
            CompleteOrder result = new CompleteOrder();
            foreach (StanPozycji p in pozycje)
            {
                decimal dostepne = p.Towar == 0 ? 0m : p.Stan;
                if (p.Towar != 0 && reservationType > 0)
                    dostepne -= p.Zarezerwowano - p.RezerwacjaZamowienia;
                decimal brak = p.Potrzeba - Math.Max(dostepne, 0m);
                if (brak > 0m)
                {
                    result.WarehouseReceipt.Add(new DropShippingOrder
                    {
                        SKU = p.SKU,
                        Item = p.Towar,
                        Qty = brak,
                        Warehouse = magazynId,
                        OrderWarehouse = magazyn
                    });
                }
            }
            result.Complete = result.WarehouseReceipt.Count == 0;
            return result;
        }

        private static List<StanPozycji> PozycjeZamowienia(SqlConnection conn, SqlTransaction trans, int idZamowienia)
        {
            List<StanPozycji> result = new List<StanPozycji>();
            using (SqlCommand cmd = new SqlCommand(@"SELECT P.ID_ARTYKULU, A.INDEKS_KATALOGOWY, P.ZAMOWIONO - P.ZREALIZOWANO, ISNULL(A.STAN, 0), ISNULL(A.ZAREZERWOWANO, 0), P.ZAREZERWOWANO
FROM POZYCJA_ZAMOWIENIA P INNER JOIN ARTYKUL A ON A.ID_ARTYKULU = P.ID_ARTYKULU
WHERE P.ID_ZAMOWIENIA = @id", conn, trans))
            {
                cmd.Parameters.AddWithValue("@id", idZamowienia);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        result.Add(new StanPozycji
                        {
                            Towar = Convert.ToInt32(dr.GetValue(0)),
                            SKU = dr.IsDBNull(1) ? string.Empty : dr.GetString(1),
                            Potrzeba = Convert.ToDecimal(dr.GetValue(2)),
                            Stan = Convert.ToDecimal(dr.GetValue(3)),
                            Zarezerwowano = Convert.ToDecimal(dr.GetValue(4)),
                            RezerwacjaZamowienia = Convert.ToDecimal(dr.GetValue(5))
                        });
                    }
                }
            }
            return result;
        }

        private static List<StanPozycji> PozycjeTowarow(SqlConnection conn, SqlTransaction trans, List<CheckTowar> items)
        {
            List<StanPozycji> result = new List<StanPozycji>();
            foreach (CheckTowar item in items)
            {
                StanPozycji p = new StanPozycji { Towar = item.Towar, SKU = item.SKU, Potrzeba = item.Qty };
                if (item.Towar != 0)
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT ISNULL(STAN, 0), ISNULL(ZAREZERWOWANO, 0) FROM ARTYKUL WHERE ID_ARTYKULU = @id", conn, trans))
                    {
                        cmd.Parameters.AddWithValue("@id", item.Towar);
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                p.Stan = Convert.ToDecimal(dr.GetValue(0));
                                p.Zarezerwowano = Convert.ToDecimal(dr.GetValue(1));
                            }
                            else
                            {
                                p.Towar = 0;
                            }
                        }
                    }
                }
                result.Add(p);
            }
            return result;
        }
    }
}
