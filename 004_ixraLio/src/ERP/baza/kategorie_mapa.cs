/*
 * Maintains rows of the Kategorie_Mapa table, which pair a category id (km_kategoria) with a
 * km_Grupasubiekt value and either a km_Cecha or a km_Asortyment value. Callers fill the
 * properties and then call one method. Dodaj, Usun and Sprawdz work on the category-group-Cecha
 * triple, Dodaj2, Usun2 and Sprawdz2 work on the category-Asortyment pair, and Zmien rewrites the
 * group for a whole category. The GetMapa overloads take their filters as arguments and resolve a
 * category by joining to Kategorie. All commands share Conn and Transaction; failures return false
 * or -1 and leave the message in ErrMsg.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ixraLio.ERP.baza
{
    public class kategorie_mapa
    {
        /// <summary>
        /// Must be an open connection before any call; the constructor only creates an empty,
        /// unopened one.
        /// </summary>
        SqlConnection conn;
        public SqlConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }

        /// <summary>
        /// Given to each command so the work joins the caller's transaction; it has to belong to
        /// Conn.
        /// </summary>
        SqlTransaction transaction;
        public SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        /// <summary>
        /// Message of the most recent failure; successful calls do not reset it.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
        }

        /// <summary>
        /// Category id written to km_kategoria and used as the first filter of every delete, check
        /// and update.
        /// </summary>
        private int km_kategoria;

        public int Km_kategoria
        {
            get { return km_kategoria; }
            set { km_kategoria = value; }
        }

        /// <summary>
        /// Stored in km_Grupasubiekt by Dodaj, Dodaj2 and Zmien, and matched by Usun and Sprawdz.
        /// </summary>
        private int kat_grupasubiekt;

        public int Kat_grupasubiekt
        {
            get { return kat_grupasubiekt; }
            set { kat_grupasubiekt = value; }
        }

        /// <summary>
        /// Used only by the triple methods Dodaj, Usun and Sprawdz.
        /// </summary>
        private int km_Cecha;

        public int Km_Cecha
        {
            get { return km_Cecha; }
            set { km_Cecha = value; }
        }
        /// <summary>
        /// Used only by the pair methods Dodaj2, Usun2 and Sprawdz2.
        /// </summary>
        private int kat_asortyment;

        public int Kat_asortyment
        {
            get { return kat_asortyment; }
            set { kat_asortyment = value; }
        }

        /// <summary>
        /// Inserts one row with no existence check, so calling it twice stores the triple twice
        /// unless the table forbids it. Sprawdz reports whether the triple is already present.
        /// km_Asortyment is left to the table default.
        /// </summary>
        public bool Dodaj()
        {
            bool b = true;
            string com = "INSERT INTO Kategorie_mapa (km_kategoria, km_Grupasubiekt, km_Cecha) VALUES (@kategoria, @mglayout, @Cecha)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@mglayout", SqlDbType.Int).Value = kat_grupasubiekt;
                command.Parameters.Add("@Cecha", SqlDbType.Int).Value = km_Cecha;
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            finally
            {
            }
            return b;
        }
        /// <summary>
        /// Affects every row whose km_kategoria equals Km_kategoria, whatever its Cecha or
        /// Asortyment. It still returns true when no row matches.
        /// </summary>
        public bool Zmien()
        {
            bool b = true;
            // Sets the accounting group on every mapping row of this category.
            string com = "UPDATE Kategorie_Mapa SET km_Grupasubiekt = @mgl WHERE (km_kategoria = @kat)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@kat", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@mgl", SqlDbType.Int).Value = kat_grupasubiekt;
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            finally
            {
            }
            return b;
        }
        /// <summary>
        /// Removes every row that matches all three values, and returns true even when none
        /// matched.
        /// </summary>
        public bool Usun()
        {
            bool b = true;
            string com = "DELETE FROM Kategorie_Mapa WHERE (km_kategoria = @kategoria) AND (km_Grupasubiekt = @grupa) AND (km_Cecha = @cecha)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@grupa", SqlDbType.Int).Value = kat_grupasubiekt;
                command.Parameters.Add("@cecha", SqlDbType.Int).Value = km_Cecha;
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            finally
            {
            }
            return b;
        }
        /// <summary>
        /// Counts rows holding this exact triple: 0 when absent, 1 or more when present, -1 on
        /// error. COUNT(*) always returns one row, so the null branch only guards the conversion.
        /// </summary>
        public int Sprawdz()
        {
            int i = 0;
            string com = "SELECT COUNT(*) FROM Kategorie_Mapa WHERE (km_kategoria = @kategoria) AND (km_Grupasubiekt = @grupa) AND (km_Cecha = @cecha)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@grupa", SqlDbType.Int).Value = kat_grupasubiekt;
                command.Parameters.Add("@cecha", SqlDbType.Int).Value = km_Cecha;
                object o = command.ExecuteScalar();
                if (o != null)
                {
                    int.TryParse(o.ToString(), out i);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                i = -1;
            }
            finally
            {

            }
            return i;
        }
        /// <summary>
        /// Finds a category for a shop and group by keeping mapping rows whose km_kategoria equals
        /// a Kategorie.kat_Wapro of shop _sklep. The value returned is therefore a kat_Wapro value,
        /// not Kategorie.kat_id. TOP 1 has no ORDER BY, so when several rows match, which one is
        /// returned is not fixed. Returns 0 when nothing matches and -1 on error.
        /// </summary>
        public int GetMapa(int _grupa, int _sklep)
        {
            int i = 0;
            string com = "SELECT TOP 1 Kategorie_Mapa.km_kategoria FROM Kategorie INNER JOIN Kategorie_Mapa ON Kategorie.kat_Wapro = Kategorie_Mapa.km_kategoria WHERE (Kategorie.kat_SklepId = @SklepId) AND (Kategorie_Mapa.km_Grupasubiekt = @grupa)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = _sklep;
                command.Parameters.Add("@Grupa", SqlDbType.Int).Value = _grupa;
                object o = command.ExecuteScalar();
                if (o != null)
                {
                    int.TryParse(o.ToString(), out i);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                i = -1;
            }
            finally
            {

            }
            return i;
        }
        /// <summary>
        /// Performs the same lookup narrowed by km_Cecha = _cecha. Note the argument order: group,
        /// Cecha, shop.
        /// </summary>
        public int GetMapa(int _grupa, int _cecha, int _sklep)
        {
            int i = 0;
            string com = "SELECT TOP (1) Kategorie_Mapa.km_kategoria FROM Kategorie_Mapa INNER JOIN Kategorie ON Kategorie_Mapa.km_kategoria = Kategorie.kat_Wapro WHERE (Kategorie.kat_SklepId = @SklepId) AND (Kategorie_Mapa.km_Grupasubiekt = @grupa) AND (Kategorie_Mapa.km_Cecha = @Cecha)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@SklepId", SqlDbType.Int).Value = _sklep;
                command.Parameters.Add("@Grupa", SqlDbType.Int).Value = _grupa;
                command.Parameters.Add("@Cecha", SqlDbType.Int).Value = _cecha;
                int.TryParse(command.ExecuteScalar().ToString(), out i);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                i = -1;
            }
            finally
            {

            }
            return i;
        }
        /// <summary>
        /// Works like Dodaj, but stores Kat_asortyment in km_Asortyment and leaves km_Cecha to the
        /// table default. It makes no duplicate check; Sprawdz2 reports whether the pair already
        /// exists.
        /// </summary>
        public bool Dodaj2()
        {
            bool b = true;
            string com = "INSERT INTO Kategorie_mapa (km_kategoria, km_Grupasubiekt, km_Asortyment) VALUES (@kategoria, @mglayout, @asortyment)";
            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@mglayout", SqlDbType.Int).Value = kat_grupasubiekt;
                command.Parameters.Add("@asortyment", SqlDbType.Int).Value = kat_asortyment;
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            finally
            {
            }
            return b;
        }
        /// <summary>
        /// Deletes all rows with this category and Asortyment, whatever their group value.
        /// </summary>
        public bool Usun2()
        {
            bool b = true;
            string com = "DELETE FROM Kategorie_Mapa WHERE (km_kategoria = @Kategoria) AND (km_Asortyment = @asortyment)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@Kategoria", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@asortyment", SqlDbType.Int).Value = kat_asortyment;
                command.ExecuteNonQuery();
                b = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                b = false;
            }
            finally
            {
            }
            return b;
        }
        /// <summary>
        /// Counts rows with this category and Asortyment, ignoring km_Grupasubiekt: 0 when absent,
        /// -1 on error.
        /// </summary>
        public int Sprawdz2()
        {
            int i = 0;
            string com = "SELECT COUNT(*) FROM Kategorie_Mapa WHERE (km_kategoria = @kategoria) AND (km_Asortyment = @asortyment)";

            try
            {
                SqlCommand command = new SqlCommand(com, Conn);
                command.Transaction = transaction;
                command.Parameters.Add("@kategoria", SqlDbType.Int).Value = km_kategoria;
                command.Parameters.Add("@asortyment", SqlDbType.Int).Value = kat_asortyment;
                object o = command.ExecuteScalar();
                if (o != null)
                {
                    int.TryParse(o.ToString(), out i);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                i = -1;
            }
            finally
            {

            }
            return i;
        }


        /// <summary>
        /// Leaves the four int fields at 0, and 0 is sent as a real value if a caller forgets to
        /// set one.
        /// </summary>
        public kategorie_mapa()
        {
            conn = new SqlConnection();
            errMsg = string.Empty;
        }
    }
}
