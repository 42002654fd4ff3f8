/*
 * Adds or updates one product variant in the ERP tables inside the caller's SQL transaction, and
 * records the outcome as one entry in a report. DodajProdukt works in a fixed order. It first
 * finds the variant's item, or creates its feature records and builds its symbol. It then fills
 * the passed product object and inserts or updates it, finds or creates the producer contractor,
 * and finally writes one net price copied to every price level. GetKatWapro maps a shop category
 * to an ERP category through a separate connection and feeds the category choice. Failures are
 * collected as errors on the report entry rather than stopping the run.
 */
using System;
using System.Data;
using System.Windows.Forms;

using bralaVik;
using bralaVik.Helpers;
using bralaVik.web.ProduktyPomoc;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty : RadForm
    {
        /// <summary>
        /// dr is the product row and dr2 the variant row with up to two feature name/value pairs.
        /// The prod, cena and newProducent objects are filled and saved here using Conn and trans.
        /// The only result is the entry appended to rap.Produkty.
        /// </summary>
        private void DodajProdukt(System.Data.SqlClient.SqlTransaction trans, ixraLio.raport.subiekt.Raport rap, System.Data.SqlClient.SqlConnection Conn, erp_api.wapro.produkt.produkty prod, erp_api.wapro.produkt.PriceRecords cena, erp_api.wapro.kontrahenci.kontrahent newProducent, Produkty dr, Wariant dr2)
        {
            ixraLio.raport.subiekt.Produkt produkt = new ixraLio.raport.subiekt.Produkt();

            // Copied from the settings so that the later prod.Zmien call uses the current
            // purchase-price option.
            aktBezCenyZakupu = uProdukty.bezCenyZakupu;

            // Zero means no existing item was found; idTowarCecha holds the match found by
            // features, which takes precedence over a match by symbol.
            int idTowar = 0;
            int idTowarCecha = 0;

            // Holds feature text such as "Kolor/Czerwony;Rozmiar/M"; it is used for both the item
            // description and Tw_Wyroznki.
            string ExtTw = "";

            string symbol = "";

            string c1 = dr2.Cecha;
            string c2 = dr2.Cecha2;
            string w1 = dr2.Wartosc;
            string w2 = dr2.Wartosc2;

            // When the product has a symbol, the variant is first looked up by its own symbol. The
            // final branch is taken whenever the first value is empty, even if the second is empty
            // too.
            if (!string.IsNullOrWhiteSpace(dr.Symbol))
            {
                idTowarCecha = idTowar = erp_api.wapro.sys.znajdzTowar(symbolProduktu, dr2.Symbol, idMagazynu, Conn, trans, false);
                symbol = dr2.Symbol;
                if (w1 != string.Empty && w2 != string.Empty)
                {
                    ExtTw = string.Format("{0}/{1};{2}/{3}", dr2.Cecha, dr2.Wartosc, dr2.Cecha2, dr2.Wartosc2);
                }
                else if (w1 != string.Empty && w2 == string.Empty)
                {
                    ExtTw = string.Format("{0}/{1}", dr2.Cecha, dr2.Wartosc);
                }
                else
                {
                    ExtTw = string.Format("{0}/{1}", dr2.Cecha2, dr2.Wartosc2);
                }
            }

            // Only when no item was found are feature records created and a symbol built.
            if (idTowar == 0)
            {
                int _idCech1 = 0;
                int _idCech2 = 0;

                // The database name is saved because Tw_DodajCecha is called in the "gt" database.
                // The name is restored after the feature calls so that the later lookups and
                // inserts run against the original database.
                string _bd = Conn.Database;

                Conn.ChangeDatabase("gt");

                if (w1 != string.Empty && w2 != string.Empty)
                {
                    // Adds the feature name with its value as the short form and returns the new
                    // id in @cechaId. A DBNull, or an id outside the int range, makes TryParse
                    // leave 0.
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Tw_DodajCecha", Conn) { CommandType = CommandType.StoredProcedure, Transaction = trans })
                    {
                        cmd.Parameters.Add("@cechaNazwa", SqlDbType.NVarChar, 50).Value = c1;
                        cmd.Parameters.Add("@cechaSkrot", SqlDbType.NVarChar, 50).Value = w1;
                        cmd.Parameters.Add("@fkObiektTyp", SqlDbType.Int).Value = IdUstawienia;
                        cmd.Parameters.Add("@cechaId", SqlDbType.BigInt).Value = null;
                        cmd.Parameters["@cechaId"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        int.TryParse(cmd.Parameters["@cechaId"].Value.ToString(), out _idCech1);
                    }
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Tw_DodajCecha", Conn) { CommandType = CommandType.StoredProcedure, Transaction = trans })
                    {
                        cmd.Parameters.Add("@cechaNazwa", SqlDbType.NVarChar, 50).Value = c2;
                        cmd.Parameters.Add("@cechaSkrot", SqlDbType.NVarChar, 50).Value = w2;
                        cmd.Parameters.Add("@fkObiektTyp", SqlDbType.Int).Value = IdUstawienia;
                        cmd.Parameters.Add("@cechaId", SqlDbType.BigInt).Value = null;
                        cmd.Parameters["@cechaId"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        int.TryParse(cmd.Parameters["@cechaId"].Value.ToString(), out _idCech2);
                    }

                    // A variant symbol wins. Otherwise the symbol is the product symbol joined
                    // with both feature ids; for example "ABC", 12, 34 and separator "-" give
                    // "ABC-12-34".
                    if (!string.IsNullOrWhiteSpace(dr2.Symbol))
                    {
                        symbol = dr2.Symbol;
                    }
                    else
                    {
                        symbol = string.Format("{0}{3}{1}{3}{2}", dr.Symbol, _idCech1, _idCech2, separatorAtrybutu);
                    }

                    ExtTw = string.Format("{0}/{1};{2}/{3}", dr2.Cecha, dr2.Wartosc, dr2.Cecha2, dr2.Wartosc2);
                }
                else if (w1 != string.Empty && w2 == string.Empty)
                {
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Tw_DodajCecha", Conn) { CommandType = CommandType.StoredProcedure, Transaction = trans })
                    {
                        cmd.Parameters.Add("@cechaNazwa", SqlDbType.NVarChar, 50).Value = c1;
                        cmd.Parameters.Add("@cechaSkrot", SqlDbType.NVarChar, 50).Value = w1;
                        cmd.Parameters.Add("@fkObiektTyp", SqlDbType.Int).Value = IdUstawienia;
                        cmd.Parameters.Add("@cechaId", SqlDbType.BigInt).Value = null;
                        cmd.Parameters["@cechaId"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        int.TryParse(cmd.Parameters["@cechaId"].Value.ToString(), out _idCech1);
                    }

                    if (!string.IsNullOrWhiteSpace(dr2.Symbol))
                    {
                        symbol = dr2.Symbol;
                    }
                    else
                    {
                        // With one feature the symbol has a single id part, for example "ABC-12".
                        symbol = string.Format("{0}{2}{1}", dr.Symbol, _idCech1, separatorAtrybutu);
                    }

                    ExtTw = string.Format("{0}/{1}", dr2.Cecha, dr2.Wartosc);
                }
                else
                {
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Tw_DodajCecha", Conn) { CommandType = CommandType.StoredProcedure, Transaction = trans })
                    {
                        cmd.Parameters.Add("@cechaNazwa", SqlDbType.NVarChar, 50).Value = c2;
                        cmd.Parameters.Add("@cechaSkrot", SqlDbType.NVarChar, 50).Value = w2;
                        cmd.Parameters.Add("@fkObiektTyp", SqlDbType.Int).Value = IdUstawienia;
                        cmd.Parameters.Add("@cechaId", SqlDbType.BigInt).Value = null;
                        cmd.Parameters["@cechaId"].Direction = ParameterDirection.Output;
                        cmd.ExecuteNonQuery();
                        int.TryParse(cmd.Parameters["@cechaId"].Value.ToString(), out _idCech2);
                    }

                    if (!string.IsNullOrWhiteSpace(dr2.Symbol))
                    {
                        symbol = dr2.Symbol;
                    }
                    else
                    {

                        symbol = string.Format("{0}{2}{1}", dr.Symbol, _idCech2, separatorAtrybutu);
                    }

                    ExtTw = string.Format("{0}/{1}", dr2.Cecha2, dr2.Wartosc2);
                }
                Conn.ChangeDatabase(_bd);

                // Looks up an item by the symbol just built, whether it came from the variant or
                // was generated.
                idTowar = erp_api.wapro.sys.znajdzTowar(symbolProduktu, symbol, idMagazynu, Conn, trans, false);

                //sprawdzam czy oznaczyc towar jako towar z cechami czy nie
                if (_idCech1 > 0 && _idCech2 > 0)
                {
                    //towar ma dwie cechy wiec szukam towaru o dokładnych dwóch cechach
                    idTowarCecha = erp_api.wapro.sys.znajdzTowarCecha(symbolProduktu, dr.Symbol, string.Format("{0}/{1}", dr2.Cecha, dr2.Wartosc), string.Format("{0}/{1}", dr2.Cecha2, dr2.Wartosc2), idMagazynu, Conn, trans);
                }
                else if (_idCech1 > 0 && _idCech2 == 0)
                {
                    //towar ma jedną cechę wiec szukam towaru o jednej cesze
                    idTowarCecha = erp_api.wapro.sys.znajdzTowarCecha(symbolProduktu, dr.Symbol, string.Format("{0}/{1}", dr2.Cecha, dr2.Wartosc), idMagazynu, Conn, trans);
                }
                else
                {
                    //towar ma jedną cechę wiec szukam towaru o jednej cesze
                    idTowarCecha = erp_api.wapro.sys.znajdzTowarCecha(symbolProduktu, dr.Symbol, string.Format("{0}/{1}", dr2.Cecha2, dr2.Wartosc2), idMagazynu, Conn, trans);
                }


                // nr is the numeric suffix used to make a clashing symbol distinct.
                int nr = 0;

                if (idTowarCecha > 0)
                {
                    idTowar = idTowarCecha;
                }
                // The symbol belongs to an item that lacks these features, so the symbol is
                // altered.
                if (idTowar > 0 && idTowarCecha <= 0)
                {
                    // Symbols of 20 or more characters are not lengthened. Their last character
                    // becomes (digit + 1) % 10, so "…7" becomes "…8" and "…9" becomes "…0"; a
                    // non-digit last character parses as 0 and becomes 1. The resulting symbol is
                    // not checked for use.
                    if (symbol.Length >= 20)
                    {
                        int start = symbol.Length;
                        int.TryParse(symbol.Substring(start - 1), out nr);
                        nr = (nr + 1) % 10;
                        symbol = symbol.Substring(0, (start - 1)) + nr.ToString();
                    }
                    else
                    {
                        // Shorter symbols get the smallest suffix from 0 upward that is not found
                        // in the warehouse. For example, if "ABC0" exists and "ABC1" does not, the
                        // result is "ABC1".
                        bool kontynuacja = true;

                        while (kontynuacja)
                        {
                            if (prod.znajdzTowar(symbol + nr.ToString(), idMagazynu) > 0)
                            {
                                nr++;
                            }
                            else
                            {
                                kontynuacja = false;
                            }
                        }
                        symbol += nr.ToString();
                    }
                }
            }
            #region Produkt
            produkt.Nazwa = dr.Nazwa;
            produkt.Symbol = symbol;

            int _kategoria = 0;
            int.TryParse(dr.Kategoria, out _kategoria);

            // An existing item keeps its id; otherwise a fresh identity is taken from the
            // database.
            prod.Tw_id = idTowar > 0 ? idTowar : erp_api.wapro.sys.IdentityTw(Conn, trans);
            prod.Tw_dostsymbol = symbol;
            prod.Tw_IdProd = erp_api.wapro.sys.IdentityTwProd(Conn, trans);
            prod.Tw_symbol = symbol;
            // The description is the name, then an empty h1 element, then the feature text.
            prod.Tw_opis = string.Format("{0}<h1></h1>{1}", dr.Nazwa, ExtTw);
            prod.Tw_charakter = dr.Opis;
            // The shop category is mapped first; a result of 0 falls back to the default from
            // GetKat. When the mapping is non-zero, GetKatWapro runs twice.
            prod.Tw_IdKategoriiTree = GetKatWapro(_kategoria, IdUstawienia) == 0 ? erp_api.wapro.sys.GetKat(FirmaId, idMagazynu, Conn, trans) : GetKatWapro(_kategoria, IdUstawienia);
            prod.Tw_IdKategorii = idGrupy;
            prod.Tw_IdMagazynu = idMagazynu;
            prod.Tw_IdCenyDom = poziomCeny;
            prod.Tw_Wyroznki = ExtTw;
            prod.Tw_ProducentNazwa = dr.Producent;

            decimal masa = dr.Waga;
            prod.Tw_masa = masa;
            prod.Tw_sklepinternet = true;

            prod.Tw_nazwa = dr.Nazwa;
            // Every unit field is fixed to pieces, and the unit id is looked up by the same text.
            prod.Tw_jednmiary = "szt.";
            prod.Tw_jednmiarysprz = "szt.";
            prod.Tw_jednmiaryzak = "szt.";
            prod.Tw_IdJednostki = erp_api.wapro.sys.znajdzJednostke(FirmaId, "szt.", Conn, trans);
            prod.Tw_rodzaj = 0x1;

            // One VAT id found from the rate serves both sales and purchase.
            int IdVat = (int)erp_api.wapro.sys.znajdzVAT(dr.StawkaVAT, Conn, trans);
            prod.Tw_idvatsp = IdVat;
            prod.Tw_idvatzak = IdVat;
            prod.Tw_RodziajSlownie = "towar";

            prod.Tw_cena_zakupu_netto = Convert.ToDecimal(dr.CenaNetto);
            // Gross purchase price is net multiplied by one plus the VAT rate taken as a
            // percentage.
            prod.Tw_cena_zakupu_brutto = prod.Tw_cena_zakupu_netto *(1 + dr.StawkaVAT/100);

            // The producer contractor is searched by name alone.
            long idKontrPod = erp_api.wapro.sys.ZnajdzKontrahenta(dr.Producent, string.Empty, FirmaId, Conn, trans);

            if (idKontrPod > 0)
            {
                prod.Tw_idproducenta = Convert.ToInt32(idKontrPod);
            }
            else
            {
                // A missing producer is created as a contractor flagged as producer, with a new
                // identity id. The address record reuses that id as both its own id and the object
                // id. The address insert is attempted whichever way the contractor insert ended,
                // and each failure is recorded separately.
                newProducent.Kh_Symbol = dr.Producent;
                newProducent.Kh_Rodzaj = 0x0;
                newProducent.Kh_Id = erp_api.wapro.sys.IdentityKh(Conn, trans);
                newProducent.Kh_Producent = true;
                if (!newProducent.Dodaj())
                {
                    produkt.AddError("Produkty", newProducent.ErrMsg);
                }
                else
                {
                    prod.Tw_idproducenta = newProducent.Kh_Id;
                }
                erp_api.wapro.kontrahenci.adres newAdresP = new erp_api.wapro.kontrahenci.adres(Conn, trans);
                newAdresP.Adr_Id = newProducent.Kh_Id;
                newAdresP.Adr_IdObiektu = newProducent.Kh_Id;
                newAdresP.Adr_Nazwa = dr.Producent;
                newAdresP.Adr_NazwaPelna = newAdresP.Adr_Nazwa;
                newAdresP.Adr_TypAdresu = 0x1;
                if (!newAdresP.Dodaj())
                {
                    produkt.AddError("Produkty", newAdresP.ErrMsg);
                }
            }

            // On a successful insert the new Tw_id is taken so the price links to it; on failure
            // idTowar stays 0.
            if (idTowar < 1)
            {
                produkt.Nowy = true;
                if (!prod.Dodaj())
                {
                    produkt.AddError("Produkty", prod.ErrMsg);
                }
                else
                {
                    idTowar = prod.Tw_id;
                }
            }
            else if (idTowar > 0)
            {
                produkt.Nowy = false;
                // Updates run only when aktProdukty is set. When it is off, nothing is saved and
                // an error message explains why.
                if (aktProdukty && !prod.Zmien(aktBezCenyZakupu))
                {
                    produkt.AddError("Produkty", prod.ErrMsg);
                }
                else if (!aktProdukty)
                {
                    produkt.AddError("Produkty", "Aktualizacja produktów wyłączona");
                }

            }
            #endregion
            #region Ceny
            // A positive variant price overrides the product's net price.
            decimal _cena = dr.CenaNetto;
            decimal _cenaW = dr2.Cena;

            if (_cenaW > 0)
            {
                cena.Tc_cenanetto0 = _cenaW;
            }
            else
            {
                cena.Tc_cenanetto0 = _cena;
            }

            // Every net level from 0 to 9 receives the same value.
            cena.Tc_cenanetto1 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto2 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto3 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto4 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto5 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto6 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto7 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto8 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto9 = cena.Tc_cenanetto0;
            cena.Tc_cenanetto9 = cena.Tc_cenanetto0;

            // Each gross level is its net level multiplied by one plus the VAT rate as a
            // percentage; the currency is fixed to PLN.
            cena.Tc_cenabrutto0 = cena.Tc_cenanetto0 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto1 = cena.Tc_cenanetto1 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto2 = cena.Tc_cenanetto2 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto3 = cena.Tc_cenanetto3 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto4 = cena.Tc_cenanetto4 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto5 = cena.Tc_cenanetto5 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto6 = cena.Tc_cenanetto6 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto7 = cena.Tc_cenanetto7 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto8 = cena.Tc_cenanetto8 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_cenabrutto9 = cena.Tc_cenanetto9 * (Convert.ToDecimal("1") + (dr.StawkaVAT / 100));
            cena.Tc_walutaid = "PLN";

            // Links the price to the item id found, inserted or left at 0.
            cena.Tc_idtowar = idTowar;
            cena.CategoryId = idGrupy;
            cena.IdCeny = poziomCeny;

            // Without a group the price takes the item's category tree id.
            if (cena.CategoryId == 0)
            {
                cena.CategoryId = (int)prod.Tw_IdKategoriiTree;
            }
            // When Sprawdz reports an existing price row, it is updated only if aktCeny is set.
            // Otherwise a new row is inserted with a new identity id. produkt.Cena reports which
            // of these succeeded.
            if (cena.Sprawdz())
            {
                if (aktCeny && cena.Zmien())
                {
                    produkt.Cena = true;
                }
                else if (!aktCeny)
                {
                    produkt.Cena = false;
                    produkt.AddError("Ceny", "Cena nie została zmieniona. Zapis zmian w cenach wyłączony!");
                }
                else
                {
                    produkt.Cena = false;
                    produkt.AddError("Ceny", cena.ErrMsg);
                }
            }
            else
            {
                cena.Tc_id = erp_api.wapro.sys.IdentityCena(Conn, trans);
                if (cena.Dodaj())
                {
                    produkt.Cena = true;
                }
                else
                {
                    produkt.Cena = false;
                    produkt.AddError("Ceny", cena.ErrMsg);
                }
            }
            #endregion
            // The entry is added on every path, carrying whatever errors were collected.
            rap.Produkty.Add(produkt);
            produkt = null;
        }

        /// <summary>
        /// Maps a shop category and shop id to an ERP category id using the
        /// sklep_KategoriaPobierzWapro procedure on ConnEmo, outside the caller's transaction. A
        /// result of 0 means no mapping.
        /// </summary>
        private int GetKatWapro(int _kategoria, int _sklep)
        {
            int _idKat = 0;

            try
            {
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("sklep_KategoriaPobierzWapro", ConnEmo) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.Add("@mkIdKategoria", SqlDbType.Int).Value = _kategoria;
                    cmd.Parameters.Add("@mkIdSklepu", SqlDbType.Int).Value = _sklep;
                    cmd.Parameters.Add("@idKategoriiWapro", SqlDbType.Int).Value = 0;
                    cmd.Parameters["@idKategoriiWapro"].Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    // A DBNull output becomes an empty string, which TryParse rejects, leaving 0.
                    int.TryParse(cmd.Parameters["@idKategoriiWapro"].Value.ToString(), out _idKat);
                }
            }
            catch (Exception)
            {
                
            }

            return _idKat;
        }

        /// <summary>
        /// Tells the user, in a modal box owned by this form, that no default product image is set
        /// for the shop.
        /// </summary>
        private void ds_img_MessageBox()
        {
            MessageBox.Show(this, "Brak ustawionego domyślnego obrazka dla produktów w sklepie !", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

    }
}
