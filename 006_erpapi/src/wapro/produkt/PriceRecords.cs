/*
 * Creates, updates and checks per-article price rows in the CENA_ARTYKULU table. The price values,
 * article id, currency and running row id come from the inherited Tc_* members. The connection and
 * the caller's transaction are given at construction, and each instance method builds a fresh
 * WaproDataContext on that connection with the transaction attached, so writes join the caller's
 * unit of work and the caller commits or rolls them back. Dodaj takes its price kinds from a
 * category with markup, Dodaj2 from a company's price kind, and Zmien and UpdateForWarehouse
 * change the row picked by IdCeny. Caught failures surface as a false result plus ErrMsg, and the
 * static Przypisz fills a PriceRecords from cena rows by matching column names to property names.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public class PriceRecords : subiekt_api.pro.Ceny
    {
        /// <summary>
        /// Price kind id that Dodaj2, Zmien and UpdateForWarehouse use to pick rows; the
        /// constructor sets it to 1 until the caller assigns another.
        /// </summary>
        private decimal idCeny;

        public decimal IdCeny
        {
            get { return idCeny; }
            set { idCeny = value; }
        }

        /// <summary>
        /// Message of the most recent caught exception; no method clears it on success, so check
        /// the bool result first.
        /// </summary>
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Category whose CENA_KATEGORII rows Dodaj turns into one price row each; exposed as
        /// CategoryId.
        /// </summary>
        private int tc_ZamKat;

        public int CategoryId
        {
            get { return tc_ZamKat; }
            set { tc_ZamKat = value; }
        }

        private SqlConnection conn;
        private SqlTransaction trans;

        /// <summary>The caller's transaction the price rows are written under.</summary>
        public SqlTransaction Transaction
        {
            get { return trans; }
            set { trans = value; }
        }

        /// <summary>
        /// Both arguments are kept as given and reused by every instance method, so the connection
        /// must be the one the transaction belongs to.
        /// </summary>
        public PriceRecords(SqlConnection conn, SqlTransaction trans)
        {
            this.idCeny = 1;
            this.conn = conn;
            this.trans = trans;
        }

        /// <summary>
        /// Inserts one CENA_ARTYKULU row per CENA_KATEGORII row of the category, with the first net
        /// and gross prices raised by that row's DOMYSLNY_NARZUT. A failing insert sets ErrMsg and
        /// makes the result false, but the loop goes on with the next kind, so a false result can
        /// still leave other rows written in the transaction.
        /// </summary>
        public override bool Dodaj()
        {
            bool b = true;
            using (WaproDataContext _db = new WaproDataContext(conn))
            {
                _db.Transaction = trans;
                // The query runs when foreach enumerates it; a category with no rows inserts
                // nothing and the result stays true.
                var zestaw = _db.CENA_KATEGORIIs.Where(x => x.ID_KATEGORII == this.tc_ZamKat);
                foreach (var item in zestaw)
                {
                    CENA_ARTYKULU c = new CENA_ARTYKULU();
                    c.ID_CENY = item.ID_CENY;
                    // A zero exchange rate is stored as 1, so a price in the home currency
                    // converts unchanged.
                    c.PRZELICZNIK_WAL = this.Tc_walutakurs == 0 ? 1 : this.Tc_walutakurs;
                    // Markup is a fraction: net 100 with DOMYSLNY_NARZUT 0.25 gives 100 + 25 =
                    // 125.
                    c.CENA_NETTO = this.Tc_cenanetto0 + (this.Tc_cenanetto0 * item.DOMYSLNY_NARZUT);
                    // The gross price takes the same markup, so it keeps the VAT rate of the net
                    // one. For example, gross 123 with markup 0.25 gives 153.75.
                    c.CENA_BRUTTO = this.Tc_cenabrutto0 + (this.Tc_cenabrutto0 * item.DOMYSLNY_NARZUT);
                    // Each row takes the current Tc_id, which advances only after its submit
                    // succeeds, so saved kinds get consecutive ids starting from the value the
                    // caller set.
                    c.ID_CENA_ARTYKULU = this.Tc_id;
                    c.ID_ARTYKULU = (decimal)this.Tc_idtowar;
                    c.OBL_WG_CEN_ZAK = (byte?)0;
                    c.AKT_CEN_PRZY_DOSTAWIE = (byte?)1;
                    c.SYM_WAL = this.Tc_walutajedn;
                    try
                    {
                        _db.CENA_ARTYKULUs.InsertOnSubmit(c);
                        // Submitting inside the loop writes each row on its own, so rows already
                        // written are not held back by a later failing kind.
                        _db.SubmitChanges();
                        this.Tc_id++;
                    }
                    catch (Exception ex)
                    {
                        this.ErrMsg = ex.Message;
                        b = false;
                    }
                    finally
                    { }
                }
            }
            return b;
        }

        private int idFirmy;

        public int IdFirmy
        {
            get { return idFirmy; }
            set { idFirmy = value; }
        }

        /// <summary>
        /// Inserts price rows for each CENA row whose company is IdFirmy and whose kind is IdCeny,
        /// copying the second price set (Tc_cenanetto1, Tc_cenabrutto1) without markup. CENA rows
        /// with no company never match.
        /// </summary>
        public bool Dodaj2(int _magazyn)
        {
            bool b = true;
            using (WaproDataContext _db = new WaproDataContext(conn))
            {
                _db.Transaction = trans;
                var zestaw =
                        _db.CENAs.Where(c => c.ID_FIRMY.HasValue && (int)c.ID_FIRMY.Value == this.IdFirmy)
                            .Where(c => c.ID_CENY == this.IdCeny);

                foreach (var item in zestaw)
                {
                    CENA_ARTYKULU c = new CENA_ARTYKULU();
                    c.ID_CENY = item.ID_CENY;
                    c.PRZELICZNIK_WAL = this.Tc_walutakurs == 0 ? 1 : this.Tc_walutakurs;
                    c.CENA_NETTO = this.Tc_cenanetto1;
                    c.CENA_BRUTTO = this.Tc_cenabrutto1;
                    c.ID_CENA_ARTYKULU = this.Tc_id;
                    c.ID_ARTYKULU = (decimal)this.Tc_idtowar;
                    c.OBL_WG_CEN_ZAK = (byte?)0;
                    c.AKT_CEN_PRZY_DOSTAWIE = (byte?)1;
                    c.SYM_WAL = this.Tc_walutajedn;
                    _db.CENA_ARTYKULUs.InsertOnSubmit(c);
                    // Unlike Dodaj, the row id advances before the submit, so it moves on even
                    // when that row fails to save.
                    this.Tc_id++;
                    try
                    {
                        _db.SubmitChanges();
                    }
                    catch (Exception ex)
                    {
                        this.ErrMsg = ex.Message;
                        b = false;
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// Overwrites net and gross of the row for this article and IdCeny with the first price
        /// set. Single throws when there is no such row or more than one; that is caught, ErrMsg is
        /// set, false is returned and nothing changes.
        /// </summary>
        public override bool Zmien()
        {
            bool b = true;
            try
            {
                using (WaproDataContext _db = new WaproDataContext(conn))
                {
                    _db.Transaction = trans;
                    var e = _db.CENA_ARTYKULUs.Single(c => c.ID_ARTYKULU == this.Tc_idtowar &&
                        c.ID_CENY == this.idCeny);
                    e.CENA_NETTO = this.Tc_cenanetto0;
                    e.CENA_BRUTTO = this.Tc_cenabrutto0;
                    _db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Upsert of the row for this article and IdCeny using the second price set. An existing
        /// row gets only net and gross changed, keeping its rate and currency, while a missing row
        /// is inserted with every field filled; FirstOrDefault takes the first match if several
        /// exist.
        /// </summary>
        public bool UpdateForWarehouse(int _magazyn)
        {
            bool b = false;
            try
            {
                using (WaproDataContext _db = new WaproDataContext(conn))
                {
                    _db.Transaction = trans;
                    CENA_ARTYKULU e = _db.CENA_ARTYKULUs
                        .Where(c => c.ID_ARTYKULU == this.Tc_idtowar && c.ID_CENY == this.idCeny)
                        .FirstOrDefault();
                    if (e != null)
                    {
                        e.CENA_NETTO = this.Tc_cenanetto1;
                        e.CENA_BRUTTO = this.Tc_cenabrutto1;
                    }
                    else
                    {
                        CENA_ARTYKULU c = new CENA_ARTYKULU();
                        c.ID_CENY = this.IdCeny;
                        c.PRZELICZNIK_WAL = this.Tc_walutakurs == 0 ? 1 : this.Tc_walutakurs;
                        c.CENA_NETTO = this.Tc_cenanetto1;
                        c.CENA_BRUTTO = this.Tc_cenabrutto1;
                        c.ID_CENA_ARTYKULU = this.Tc_id;
                        c.ID_ARTYKULU = (decimal)this.Tc_idtowar;
                        c.OBL_WG_CEN_ZAK = (byte?)0;
                        c.AKT_CEN_PRZY_DOSTAWIE = (byte?)1;
                        c.SYM_WAL = this.Tc_walutajedn;
                        _db.CENA_ARTYKULUs.InsertOnSubmit(c);
                    }
                    _db.SubmitChanges();
                    // True is set only after the submit returns, so any exception leaves the
                    // result false.
                    b = true;
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Reports whether the article has at least one price row. Any exception also gives false
        /// without setting ErrMsg, so false cannot tell an empty result from a failed query.
        /// </summary>
        public override bool Sprawdz()
        {
            bool b = true;
            try
            {
                using (WaproDataContext _db = new WaproDataContext(conn))
                {
                    _db.Transaction = trans;
                    if (_db.CENA_ARTYKULUs.Where(c => c.ID_ARTYKULU == this.Tc_idtowar).Count() > 0)
                    {
                        b = true;
                    }
                    else
                    {
                        b = false;
                    }
                }
            }
            catch
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Fills _cena from the cena rows whose id_ceny equals _id, matching each column to a
        /// public property of PriceRecords by name and converting the value's text by the
        /// property's type. Columns without a matching property, and properties of other types, are
        /// left alone; with several rows later ones overwrite earlier ones, and with none nothing
        /// changes.
        /// </summary>
        public static void Przypisz(int _id, PriceRecords _cena,
            SqlConnection _conn, SqlTransaction _trans, string _ErrMsg)
        {
            try
            {
                DataSet zestaw = new DataSet();
                SqlCommand cmd = new SqlCommand("select * from cena where id_ceny=@id", _conn);
                cmd.Transaction = _trans;
                // The id goes in as a typed parameter, and the command carries _trans because
                // SqlClient refuses commands on a connection with a pending transaction unless
                // they are enlisted in it.
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = _id;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(zestaw, "cena");
                Type _t = typeof(PriceRecords);
                foreach (DataRow row in zestaw.Tables["cena"].Rows)
                {
                    foreach (DataColumn item in zestaw.Tables["cena"].Columns)
                    {
                        System.Reflection.PropertyInfo[] pr = _t.GetProperties();
                        if (pr != null)
                        {
                            foreach (var item_p in pr)
                            {
                                // Lower-casing both names makes the match ignore case, so a column
                                // named ERRMSG would set ErrMsg.
                                if (item_p.Name.ToLower() == item.ColumnName.ToLower())
                                {
                                    switch (item_p.PropertyType.Name)
                                    {
                                        case "Int16":
                                        case "Int32":
                                        case "Int64":
                                            int _out_int = 0;
                                            // The value is read through its text; text that does
                                            // not parse leaves 0, so a NULL column, whose text is
                                            // empty, becomes 0.
                                            int.TryParse(row[item.ColumnName].ToString(), out _out_int);
                                            item_p.SetValue(_cena, _out_int, null);
                                            break;
                                        case "bool":
                                        case "Boolean":
                                            bool _out_bool = false;
                                            // bool.TryParse accepts only True or False text, which
                                            // is what a bit column prints; anything else, NULL
                                            // included, gives false.
                                            bool.TryParse(row[item.ColumnName].ToString(), out _out_bool);
                                            item_p.SetValue(_cena, _out_bool, null);
                                            break;
                                        case "Decimal":
                                            decimal _out_decimal = 0;
                                            decimal.TryParse(row[item.ColumnName].ToString(), out _out_decimal);
                                            item_p.SetValue(_cena, _out_decimal, null);
                                            break;
                                        case "String":
                                            item_p.SetValue(_cena, row[item.ColumnName].ToString(), null);
                                            break;
                                        case "DateTime":
                                            DateTime _out_data = DateTime.Parse("1899-12-30");
                                            DateTime.TryParse(row[item.ColumnName].ToString(), out _out_data);
                                            item_p.SetValue(_cena, _out_data, null);
                                            break;
                                        case "Byte[]":
                                            // A NULL column arrives as DBNull, whose text is
                                            // empty, so the property is set to null instead of
                                            // failing the byte array cast.
                                            if (row[item.ColumnName] != null &&
                                                row[item.ColumnName].ToString() != string.Empty)
                                            {
                                                byte[] photo = (byte[])row[item.ColumnName];
                                                item_p.SetValue(_cena, photo, null);
                                            }
                                            else
                                            {
                                                item_p.SetValue(_cena, null, null);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    // Stops at the first matching property, so each column sets at
                                    // most one property.
                                    break;
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // The message reaches the caller through _cena.ErrMsg when an object was given;
                // properties set before the failure keep their new values.
                _ErrMsg = ex.Message;
                if (_cena != null)
                {
                    _cena.ErrMsg = ex.Message;
                }
                return;
            }
            finally
            { }
        }

        /// <summary>
        /// Reports whether the article has any price row by running a raw select; ExecuteQuery
        /// sends the {0} placeholder as a SQL parameter rather than pasting the id into the text.
        /// As in Sprawdz, any exception yields false without setting ErrMsg.
        /// </summary>
        public bool SeltatorGTSprawdzCzySaCeny()
        {
            bool b = true;
            try
            {
                using (WaproDataContext _db = new WaproDataContext(conn))
                {
                    _db.Transaction = trans;
                    int _licznik = _db.CENA_ARTYKULUs.Where(c => c.ID_ARTYKULU == this.Tc_idtowar).Count();
                    string _prosteZapytanie = @"select * from cena_artykulu where id_artykulu={0} ";
                    var _wynik = _db.ExecuteQuery<CENA_ARTYKULU>(_prosteZapytanie, this.Tc_idtowar).ToList();
                    if (_wynik != null && _wynik.Count() > 0)
                    {
                        b = true;
                    }
                    else
                    {
                        b = false;
                    }
                }
            }
            catch
            {
                b = false;
            }
            return b;
        }

    }

}
