/*
 * Imports one shop product row into the Wapro database, using the connection and transaction the
 * caller supplies, and records the outcome in a report. DodajProdukt fills the passed product
 * object from the row and resolves the producer, creating it with an address if needed. It then
 * inserts the product when no item matches the symbol, or updates it when updates are enabled.
 * After that it links the producer, adds an EAN barcode, writes the retail price level and, when a
 * wholesale level is set, a second price. Failed steps add errors to the report entry instead of
 * stopping. The entry is appended to the report at the end. Warehouse, company, group, price-level
 * and update-flag class fields steer each step.
 */
namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty
    {
        #region MOJE PROCEDURY

        /// <summary>
        /// The caller owns trans, Conn, prod, cena and newProducent, and this method changes them.
        /// One cena instance serves both price levels, so for the wholesale write its fields 3 to 9
        /// still hold the retail values.
        /// </summary>
        private void DodajProdukt(System.Data.SqlClient.SqlTransaction trans, ixraLio.raport.subiekt.Raport rap, System.Data.SqlClient.SqlConnection Conn, erp_api.wapro.produkt.produkty prod, erp_api.wapro.produkt.PriceRecords cena, erp_api.wapro.kontrahenci.kontrahent newProducent, bralaVik.web.ProduktyPomoc.Produkty dr)
        {
            ixraLio.raport.subiekt.Produkt dp = new ixraLio.raport.subiekt.Produkt();
            // The rate is looked up once, and the resulting id serves as both the sales and the
            // purchase VAT id below.
            int VatWapro = (int)erp_api.wapro.sys.znajdzVAT(dr.StawkaVAT, Conn, trans);
            // A positive result marks an existing item in this warehouse. It later chooses between
            // insert and update and becomes the price's item id.
            int ProduktID = erp_api.wapro.sys.znajdzTowar(symbolProduktu, dr.Symbol, idMagazynu, Conn, trans, false);
            // Kategoria arrives as text and is parsed to the numeric shop group used for the
            // category mapping below.
            int IdGrupySklepu = bralaVik.Helpers.IntHelper.ParseString(dr.Kategoria);           

            dp.Nazwa = dr.Nazwa;
            dp.Symbol = dr.Symbol;

            // Existing items keep their id and new ones take the next value from IdentityTw. It is
            // set before Dodaj, Zmien and the barcode call, which all use prod.Tw_id.
            prod.Tw_id = ProduktID > 0 ? ProduktID : erp_api.wapro.sys.IdentityTw(Conn, trans);
            prod.Tw_IdProd = System.Convert.ToDecimal(erp_api.wapro.sys.IdentityTwProd(Conn, trans));
            prod.Tw_dostsymbol = dr.Symbol;
            prod.Tw_symbol = dr.Symbol;
            prod.Tw_opis = dr.Nazwa;
            prod.Tw_charakter = dr.Opis;
            prod.Tw_masa = dr.Waga;
            prod.Tw_sklepinternet = true;
            prod.Tw_nazwa = dr.Nazwa;
            // All three unit names are fixed to "szt.", and the matching unit id is looked up for
            // the company.
            prod.Tw_jednmiary = "szt.";
            prod.Tw_jednmiarysprz = "szt.";
            prod.Tw_jednmiaryzak = "szt.";
            prod.Tw_IdJednostki = erp_api.wapro.sys.znajdzJednostke(FirmaId, "szt.", Conn, trans);
            prod.Tw_rodzaj = 1;
            // A nonzero mapped category wins. For example, shop group 15 with no mapping gives 0,
            // so the default category from GetKat is used instead.
            prod.Tw_IdKategoriiTree = GetKatWapro(IdGrupySklepu, IdUstawienia) == 0 ? erp_api.wapro.sys.GetKat(FirmaId, idMagazynu, Conn, trans) : GetKatWapro(IdGrupySklepu, IdUstawienia);
            prod.Tw_IdKategorii = idGrupy; 
            prod.Tw_IdMagazynu = idMagazynu;
            prod.Tw_ProducentNazwa = dr.Producent;
            prod.Tw_IdCenyDom = idGrupy;
            prod.Tw_pkwiu = dr.PKWIU;
            prod.Tw_idvatsp = VatWapro;
            prod.Tw_idvatzak = VatWapro;
            prod.Tw_RodziajSlownie = "Towar";

            decimal cenaZakupu = dr.CenaZakup;
            prod.Tw_cena_zakupu_netto = cenaZakupu;
            // With a 23% rate: 100 net becomes 100 * 1.23 = 123 gross, in any culture.
            prod.Tw_cena_zakupu_brutto = prod.Tw_cena_zakupu_netto * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100);

            // The producer name is used as the contractor key for the search.
            long _producent = erp_api.wapro.sys.ZnajdzKontrahenta(dr.Producent, string.Empty, FirmaId, Conn, trans);

            // A positive id reuses the existing contractor. Otherwise a new contractor flagged as
            // producer is built in newProducent.
            if (_producent > 0)
            {
                prod.Tw_idproducenta = System.Convert.ToInt32(_producent);
            }
            else
            {
                newProducent.Kh_IdFirmy = FirmaId;
                newProducent.Kh_Symbol = dr.Producent;

                newProducent.Kh_Rodzaj = 0;
                // The id is reserved before Dodaj so that the address below can reference it.
                newProducent.Kh_Id = erp_api.wapro.sys.IdentityKh(Conn, trans);
                newProducent.Kh_Producent = true;

                if (!newProducent.Dodaj())
                {
                    dp.AddError("Dodanie kontrahenta dla dokumentu 'NAKLADNA/FAKTURA'", newProducent.ErrMsg);
                }
                else
                {
                    prod.Tw_idproducenta = newProducent.Kh_Id;
                }
                
                // The address id and object id are both the new contractor's id, with address type
                // 1.
                erp_api.wapro.kontrahenci.adres nowyadr = new erp_api.wapro.kontrahenci.adres(Conn, trans);
                nowyadr.Adr_Id = newProducent.Kh_Id;
                nowyadr.Adr_IdObiektu = newProducent.Kh_Id;
                nowyadr.Adr_Nazwa = dr.Producent;
                nowyadr.Adr_NazwaPelna = nowyadr.Adr_Nazwa;
                nowyadr.Adr_TypAdresu = 1;

                if (!nowyadr.Dodaj())
                {
                    dp.AddError("Dodanie adresu kontrahenta dla dokumentu 'NAKLADNA/FAKTURA'", nowyadr.ErrMsg);
                }
            }

            // Insert path: after a successful Dodaj, ProduktID takes the id stored in prod, so the
            // prices below point at it.
            if (ProduktID < 1)
            {
                dp.Nowy = true;
                if (prod.Dodaj() == false)
                {
                    dp.AddError("Wapro: dodawanie produktu", prod.ErrMsg);
                }
                else
                {
                    ProduktID = prod.Tw_id;
                }
            }
            else if (ProduktID > 0)
            {
                dp.Nowy = false;
                // aktBezCenyZakupu is passed through to Zmien.
                if (aktProdukty)
                {
                    if (!prod.Zmien(aktBezCenyZakupu))
                    {
                        dp.AddError("Wapro: aktualizacja produktu ", prod.ErrMsg);
                    }
                }
                else
                {
                    // With updates off, an existing product only gets this error. The producer,
                    // EAN and price steps still run for it.
                    dp.AddError("Wapro: wyszukiwanie produktu ", "Produkt o symbolu: " + dr.Symbol + " istnieje a nie wybrano aktualizacja istniejących produktów");
                }

            }

            // OWC tells SetProducent whether the TowaryProducenci table has a Tw_IdProducenta
            // column.
            bool OWC = prod.CheckColumn("Tw_IdProducenta", "TowaryProducenci");

            // The producer is linked only when prod holds a positive producer id at this point.
            if (prod.Tw_idproducenta > 0)
            {
                if (!prod.SetProducent(prod.Tw_idproducenta, idMagazynu, prod.Tw_ProducentNazwa, OWC))
                {
                    ixraLio.raport.subiekt.Error proErr = new ixraLio.raport.subiekt.Error();
                    proErr.Miejsce = "Przypisanie producenta do produktu '" + dp.Symbol + "'";
                    proErr.Opis = prod.ErrMsg;
                    dp.Bledy.Add(proErr);
                    proErr = null;
                }
            }

            
            // An empty EAN skips the barcode step. A failure is added to dp.Bledy directly rather
            // than through AddError.
            if (dr.EAN != string.Empty)
            {
                if (!prod.A2sGTDodajKodKreskowy(dr.EAN, idMagazynu, prod.Tw_id)) 
                {
                    ixraLio.raport.subiekt.Error EANErr = new ixraLio.raport.subiekt.Error();
                    EANErr.Miejsce = "Dodanie kodu EAN dla '" + dp.Symbol + "'";
                    EANErr.Opis = prod.ErrMsg;
                    dp.Bledy.Add(EANErr);
                    EANErr = null;
                }
            }
            // All ten net levels get the same retail net price, and each gross value is net times
            // (1 + rate/100). For example, a net price of 50 at rate 8 gives a gross price of 54.
            cena.Tc_cenanetto0 = System.Convert.ToDecimal(dr.CenaNetto);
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

            cena.Tc_cenabrutto0 = (cena.Tc_cenanetto0 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto1 = (cena.Tc_cenanetto1 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto2 = (cena.Tc_cenanetto2 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto3 = (cena.Tc_cenanetto3 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto4 = (cena.Tc_cenanetto4 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto5 = (cena.Tc_cenanetto5 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto6 = (cena.Tc_cenanetto6 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto7 = (cena.Tc_cenanetto7 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto8 = (cena.Tc_cenanetto8 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_cenabrutto9 = (cena.Tc_cenanetto9 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
            cena.Tc_walutaid = "PLN";

            // The price row is tied to the product and to price level poziomCeny. When idGrupy is
            // 0, the category falls back to the tree category chosen above.
            cena.Tc_idtowar = ProduktID;
            cena.CategoryId = idGrupy;
            cena.IdCeny = poziomCeny;

            if (cena.CategoryId == 0)
                cena.CategoryId = System.Convert.ToInt32(prod.Tw_IdKategoriiTree);

            // If Sprawdz is true, the price already exists and is changed only when aktCeny is
            // set; otherwise an error is logged. If it is false, a new price id is reserved and
            // the row is inserted.
            if (cena.Sprawdz())
            {
                if (aktCeny)
                {
                    if (cena.Zmien())
                    {
                        dp.Cena = true;
                    }
                    else
                    {
                        dp.Cena = false;
                        dp.AddError("Wapro: aktualizacja ceny", cena.ErrMsg);
                    }
                }
                else
                {
                    dp.Cena = false;
                    dp.AddError("Wapro: wyszukiwanie ceny", cena.ErrMsg);
                }
            }
            else
            {
                cena.Tc_id = erp_api.wapro.sys.IdentityCena(Conn, trans);
                if (cena.Dodaj())
                {
                    dp.Cena = true;
                }
                else
                {
                    dp.Cena = false;
                    dp.AddError("Wapro: dodawanie ceny", cena.ErrMsg);
                }
            }


            // A zero cenaHurtowa means no wholesale price is written. Otherwise only levels 0 to 2
            // are overwritten with CenaHurt and saved under that price level.
            if (cenaHurtowa != 0)
            {
                cena.Tc_cenanetto0 = System.Convert.ToDecimal(dr.CenaHurt);
                cena.Tc_cenanetto1 = cena.Tc_cenanetto0;
                cena.Tc_cenanetto2 = cena.Tc_cenanetto0;
                cena.Tc_cenabrutto0 = (cena.Tc_cenanetto0 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
                cena.Tc_cenabrutto1 = (cena.Tc_cenanetto1 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
                cena.Tc_cenabrutto2 = (cena.Tc_cenanetto2 * (System.Convert.ToDecimal("1") + dr.StawkaVAT / 100));
                cena.Tc_walutaid = "PLN";
                cena.Tc_idtowar = ProduktID;
                cena.CategoryId = idGrupy;
                cena.IdCeny = cenaHurtowa;

                if (cena.CategoryId == 0)
                    cena.CategoryId = System.Convert.ToInt32(prod.Tw_IdKategoriiTree);

                // The exists, update or insert rule here is the same as for the retail price.
                if (cena.Sprawdz())
                {
                    if (aktCeny)
                    {
                        if (cena.Zmien())
                        {
                            dp.Cena = true;
                        }
                        else
                        {
                            dp.Cena = false;
                            dp.AddError("Wapro: aktualizacja ceny", cena.ErrMsg);
                        }
                    }
                    else
                    {
                        dp.Cena = false;
                        dp.AddError("Wapro: wyszukiwanie ceny", cena.ErrMsg);
                    }
                }
                else
                {
                    cena.Tc_id = erp_api.wapro.sys.IdentityCena(Conn, trans);
                    if (cena.Dodaj())
                    {
                        dp.Cena = true;
                    }
                    else
                    {
                        dp.Cena = false;
                        dp.AddError("Wapro: dodawanie ceny", cena.ErrMsg);
                    }
                }
            }
            // dp.Cena holds the result of the last price step that ran, so with a wholesale level
            // it reflects the wholesale write. The entry is added whether or not errors were
            // recorded.
            rap.Produkty.Add(dp);

            dp = null;
        }
        #endregion
    }
}
