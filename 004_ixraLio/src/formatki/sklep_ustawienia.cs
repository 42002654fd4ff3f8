/*
 * Loads stored shop and product settings into this form's controls and handles the menu actions
 * that update, add and delete shop configurations. Zaladuj first copies each value from uProdukty
 * and uUstawienia into a checkbox, text box, numeric box or radio button, then opens a SQL
 * connection. For "Action2osCommerce" it fills the language and currency combos from the BazaEMO
 * database. For "Action2sGT" it switches to BazaERP and fills the warehouse, price list, custom
 * field and flag combos, with queries chosen by the Aplikacja value of the current configuration.
 * The add and delete handlers change which configuration is active and rewrite the MDI parent's
 * title to show its name.
 */
using ixraLio.ERP;
using ixraLio.ERP.baza;
using ixraLio.formatki;
using ixraLio.objekty;
using ixraLio.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static ixraLio.emo;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

namespace ixraLio.formatki
{
    public partial class sklep_ustawienia : Telerik.WinControls.UI.RadForm
    {
        #region Metody
        /// <summary>
        /// Only reads settings into controls and saves nothing. The plain settings are copied
        /// before any database work, so they are already on the form if opening the connection
        /// throws. That exception is not caught here and goes to the caller.
        /// </summary>
        private void Zaladuj()
        {
            // The two strings must match the combo's items exactly, because the selection is made
            // by item text.
            if (uProdukty.VATEU)
                cbVATEU.SelectedItem = "Zastosuj stawkę 0, dla towarów (VAT EU)";
            else
                cbVATEU.SelectedItem = "Doliczaj podatek do ceny towarów";

            chkSzukajTylkoPoSymbolu.Checked = uProdukty.SzukajTylkoPoSymbolu;
            chkRemoveNotExistsProducts.Checked = uProdukty.RemoveNotExistsProducts;
            chkEnableUrlEncode.Checked = uProdukty.EnableUrlEncode;
            chkNoInfiniteRequest.Checked = uProdukty.NoInfiniteRequest;
            chkDostepnosc.Checked = uProdukty.Dostepnosc;
            chkAtrybutZero.Checked = uProdukty.AtrybutZero;
            chkWidokUkryty.Checked = uProdukty.WidokZero;
            chkWysprzedaz.Checked = uProdukty.Wyprzedaz;
            chkUkryjAkt.Checked = uProdukty.Niezaktualizowane;
            chkZaokraglij.Checked = uProdukty.Zaokraglij;
            // FiltrCeny is assigned to the numeric box as it is stored, with no conversion.
            nUDcena.Value = uProdukty.FiltrCeny;
            chkFiltrujZakupPerDystrybutor.Checked = uProdukty.FiltrujZakupPerDystrybutor;
            chkFiltrujStanPerDystrybutor.Checked = uProdukty.FiltrujStanPerDystrybutor;
            chkGrosik.Checked = uProdukty.Grosik;
            chkGrosiczek.Checked = uProdukty.Grosiczek;
            chkWykluczeniaSymbol.Checked = uProdukty.WykluczeniaSymbolu;

            chkGabaryty.Checked = uProdukty.OplataLarge;
            chkNieNaliczajMarz.Checked = uProdukty.NieNaliczajMarz;
            chkParametrOpis.Checked = uProdukty.OpisParametr;
            chkParametrEksport.Checked = uProdukty.EksportParametr;

            chkPorownaj.Checked = uProdukty.PorownajCeny;
            chkTylkoZaktualizowane.Checked = uProdukty.TylkoZaktualizowane;
            chkTylkoNowe.Checked = uProdukty.AddOnlyNewProduct;
            chkNazwa2opis.Checked = uProdukty.Nazwa2opis; // Nazwa > Opis

            chkerrSystem.Checked = uProdukty.errSystem;
            chkerrDB.Checked = uProdukty.errDB;

            chkGwarancja.Checked = uProdukty.OpisGwarancja;
            chkParametrMojaKonfiguracja.Checked = uProdukty.OpisParametrMojaKonfiguracja;
            chkOpisW2S.Checked = uProdukty.OpisW2S;
            cBstanCena.Checked = uProdukty.StanCena;
            // The count is shown as text, so the text box gets its string form.
            mTxtIleSzybka.Text = uProdukty.IleSzybka.ToString();
            chkKatDystrybutor.Checked = uProdukty.KatDystrybutor;
            chkNieAktProdWBazie.Checked = uProdukty.NieAktProdWBazie;
            // The box shows NieZbierzRozmiary as it is, with no negation between the stored flag
            // and the check state.
            chkZbierzRozmiary.Checked = uProdukty.NieZbierzRozmiary;
            chkMapowaniePriorytet.Checked = uProdukty.MapowanieKategoriiPriorytet;

            chkZamUpdate.Checked = uProdukty.ZamUpdate;
            chkTylkoStan.Checked = uProdukty.SklepTylkoStan;
            // StanMini is converted to decimal for the numeric control.
            nUDStanMini.Value = (decimal)uProdukty.StanMini;
            chkZerujStanNaWirtualnym.Checked = uProdukty.ZerujWirtualny;
            chkWysylajSrp.Checked = uProdukty.WyslijSrp;
            chkCenaZakupu.Checked = uProdukty.TylkoCenaZakupu;
            chkCenaZakupuNarzut.Checked = uProdukty.TylkoCenaZakupuNarzut;
            

            // The link and description modes are compared as text below, so both are turned into
            // strings first. An empty string counts the same as "0".
            string Howtolink = uProdukty.Link.ToString();
            string Howtoopis = uProdukty.Opis.ToString();

            // All three buttons are cleared first. If Aktualizacja is not 1, 2 or 3, none of them
            // stays checked.
            rBprzyrost.Checked = false;
            rBSzybka.Checked = false;
            rBdokladna.Checked = false;

            // Mapping: 1 checks rBdokladna, 2 checks rBSzybka and 3 checks rBprzyrost. For
            // example, a stored 2 leaves only rBSzybka checked.
            if (uProdukty.Aktualizacja == 1)
                rBdokladna.Checked = true;
            else if (uProdukty.Aktualizacja == 2)
                rBSzybka.Checked = true;
            else if (uProdukty.Aktualizacja == 3)
                rBprzyrost.Checked = true;

            // Same pattern for the link mode: "0" or empty checks rBlink0, "1" checks rBlink1 and
            // "2" checks rBlink2. Any other text leaves all three unchecked.
            rBlink0.Checked = false;
            rBlink1.Checked = false;
            rBlink2.Checked = false;

            if (Howtolink == "0" || Howtolink == string.Empty)
                rBlink0.Checked = true;
            else if (Howtolink == "1")
                rBlink1.Checked = true;
            else if (Howtolink == "2")
                rBlink2.Checked = true;

            // These two buttons are not cleared first. "0" or empty checks rBopisLI and "1" checks
            // rBopisTAB. Any other value leaves them as they already were.
            if (Howtoopis == "0" || Howtoopis == string.Empty)
                rBopisLI.Checked = true;
            else if (Howtoopis == "1")
                rBopisTAB.Checked = true;

            // From here most values come from uUstawienia rather than uProdukty. Several lines
            // below mix the two sources.
            chWagaKat.Checked = uUstawienia.WagapoKategorii;
            txtCzas.Text = uUstawienia.Czas;
            chkNowainstalacja.Checked = uUstawienia.CzyNowaInstalacja;
            chkZero.Checked = uUstawienia.CenaZero;
            txtNowaNazwa.Text = uUstawienia.NowaNazwa;
            chkImgNadpisz.Checked = uUstawienia.ImgNadpisz;
            chkKategoriaProducent.Checked = uUstawienia.KategoriaProducent;
            chkProduktyZmien.Checked = uUstawienia.ZmienProdukt;
            chkUpdateVat.Checked = uUstawienia.ZmienVatProdukt;
            chkEANZmien.Checked = uUstawienia.ZmienEAN;
            chkEANZmien2.Checked = uUstawienia.ZmienEAN2; // Aktualizuj produkty bez symbolu o kodu kreskowym
            chkAzymutNoweKat.Checked = uUstawienia.AzymutNoweKat; // Aktualizuj produkty o nowych kategoriach
            chkSendEAN.Checked = uUstawienia.SENDTylkozEAN; // Eksportuj tylko produkty z kodem kreskowym
            chkBezKategorii.Checked = uUstawienia.bezKategorii; // Eksportuj produkty bez kategorii
            chkAutorToProducent.Checked = uUstawienia.AutorToProducent; // Pole Autor dla produktu przypisz do Producent
            chkNieUkrywajJezeliStan.Checked = uUstawienia.NieUkrywajJezeliStan; // Nie ukrywaj produktów w sklepie, gdy produkt na stanie
            chkShoperHide.Checked = uProdukty.ShoperHide;
            // ShoperHideDays is assigned straight to the numeric control with no conversion.
            nUDShoperDays.Value = uProdukty.ShoperHideDays;
            noweWyslijParametryCheckBox.Checked = uProdukty.NowaMetodaEksportuParametrow;
            chkUsunZdjeciaMagazyn.Checked = uProdukty.UsunZdjeciaProduktuMagazyn;
            chkDoNotAddPrefixToSymbol.Checked = uProdukty.NieDodawajPrefiksuDoSymboluOdDystrybutora;
            chkSymbolNaKreskowy.Checked = uProdukty.ZamienSymbolNaKodKreskowy;
            chkBruttoNaNetto.Checked = uProdukty.PrzeliczBruttoNaNetto;
            chkWithOutMargin.Checked = uProdukty.WithOutMargin;
            chkCzyCenaSRPBrutto.Checked = uProdukty.CzyCenaSRPBrutto;
            chkEksportBrutto.Checked = uProdukty.SklepEksportBrutto;
            chkProducerAsSupplier.Checked = uProdukty.ProducentTowaruJakoDostawca;
            chkTurnOffParametersInFeatures.Checked = uProdukty.BezParametrowJakoCech;
            chkSendAdditionalCodes.Checked = uProdukty.WyslijDodatkoweKodyDoProduktu;
            chkDostawcaJakoCecha.Checked = uProdukty.DostawcaJakoCecha;
            chkProducentJakoGrupa.Checked = uProdukty.ProducentGrupa;
            chkGreaterThan20Char.Checked = uProdukty.GreaterThan20Char;
            chkCzyCena.Checked = uProdukty.CzyCena;
            chkCzyCenaSRP.Checked = uProdukty.CzyCenaSRP;
            chkCzyCzasDostepnosci.Checked = uProdukty.CzyCzasDostepnosci;
            chkCzyDostepnosci.Checked = uProdukty.CzyDostepnosc;
            chkCzyEAN.Checked = uProdukty.CzyEAN;
            chkCzyJM.Checked = uProdukty.CzyJM;
            chkCzyKategoria.Checked = uProdukty.CzyKategoria;
            chkCzyKrotkiOpis.Checked = uProdukty.CzyKrotkiOpis;
            chkCzyNazwa.Checked = uProdukty.CzyNazwa;
            chkCzyOpis.Checked = uProdukty.CzyOpis;
            chkCzyProducent.Checked = uProdukty.CzyProducent;
            chkCzySEO.Checked = uProdukty.CzySEO;
            chkCzyStan.Checked = uProdukty.CzyStan;
            chkCzyWaga.Checked = uProdukty.CzyWaga;
            chkCzyWidok.Checked = uProdukty.CzyWidocznosc;
            chkCzyVAT.Checked = uProdukty.CzyVAT;
            chkCzyPriorytety.Checked = uProdukty.CzyPriorytety;
            chkCzyWymiary.Checked = uProdukty.CzyWymiary;
            chkCzyDodatkoweOpcjeProduktu.Checked = uProdukty.CzyDodatkoweOpcjeProduktu;
            chkCzyVATSzybka.Checked = uProdukty.CzyVATSzybka;
            chkCzyCenaSzybka.Checked = uProdukty.CzyCenaSzybka;
            chkCzySRPSzybka.Checked = uProdukty.CzySRPSzybka;
            chkCzyStanSzybka.Checked = uProdukty.CzyStanSzybka;
            chkCzyWidokSzybka.Checked = uProdukty.CzyWidokSzybka;
            chkCzyStatusSzybka.Checked = uProdukty.CzyStatusSzybka;
            chkCzyCzasSzybka.Checked = uProdukty.CzyCzasSzybka;
            chkCzyPolecany.Checked = uProdukty.CzyPolecany;

            // Webserwis is compared by exact text. For these three values, five options that were
            // just loaded are unchecked and disabled. The form then shows false, but this code
            // does not change the stored settings.
            if (Webserwis == "PrestaShop 1.6" || Webserwis == "PrestaShop 8.x" || Webserwis == "PrestaShop 9.x")
            {
                chkCzySRPSzybka.Enabled = false;
                chkCzySRPSzybka.Checked = false;
                chkCzyPolecany.Enabled = false;
                chkCzyPolecany.Checked = false;
                chkCzyDodatkoweOpcjeProduktu.Checked = false;
                chkCzyDodatkoweOpcjeProduktu.Enabled = false;
                chkCzyCenaSRP.Enabled = false;
                chkCzyCenaSRP.Checked = false;
                chkCzyPriorytety.Enabled = false;
                chkCzyPriorytety.Checked = false;
            }

            // These options apply to every service and app, so they are set after the PrestaShop
            // overrides.
            chkSzukajPoKodzieKreskowym.Checked = uProdukty.szukajPoKodzieEAN;
            chkZamienSymbolWariantuNaRzeczywisty.Checked = uProdukty.ZamienSymbolWariantuNaWlasciwy;
            chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.Checked = uProdukty.ZamienSymbolWariantuNaWlasciwyBezWartosci;
            chkEksportDoPlikuZmiastSklep.Checked = uProdukty.EksportujDoPlikuZamiastDoSklepu;
            chkBuildDescWithShortDesc.Checked = uUstawienia.ZbudujOpisWithKrotkiOpis;
            chkDisableDescription.Checked = uProdukty.DisableDescription;
            chkUpdatePriceWarehoseZero.Checked = uProdukty.UpdatePriceWarehoseZero;
            chkPriceZeroWarehouseZero.Checked = uProdukty.PriceZeroWarehouseZero;
            chkEksportujDystrybutoraJakoDostawce.Checked = uProdukty.DystrybutorJakoDostawca;
            chkSendMailRaport.Checked = uProdukty.SendMailRaport;
            
            // The alternative file export is a flag plus a target path kept in the text box.
            chkEksportDoPlikuZmiastSklepAlternatywa.Checked = uProdukty.EksportujDoPlikuZamiastDoSklepuAlternatywa;
            txtEksportPlikSciezka.Text = uProdukty.EksportujDoPlikuZamiastDoSklepuAlternatywaSciezka;

            // A new connection is opened on each load and disposed by the using block, even when
            // an exception leaves the block early.
            using (SqlConnection conn = new SqlConnection(ConnStr))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    // The language and currency tables are read from the BazaEMO database, so it
                    // is selected before either branch runs.
                    conn.ChangeDatabase(BazaEMO);
                    // Runs only for "Action2osCommerce". Any failure in this block is shown in a
                    // message box, and the rest of the load goes on.
                    if (app == "Action2osCommerce")
                    {
                        try
                        {
                            // A new DataSet is made on each load. It holds two tables, "language"
                            // and "kurs", which back the two combos.
                            ds_jezyk = new DataSet();

                            using (SqlCommand cmd = new SqlCommand("Select lang_Id, lang_Nazwa from dbo.language", conn))
                            {
                                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                {
                                    sda.Fill(ds_jezyk, "language");
                                }
                            }

                            // The combo is bound to the table's DefaultView. It shows lang_Nazwa
                            // and keeps lang_Id as the value.
                            cbJezyk.DataSource = ds_jezyk.Tables["language"].DefaultView;
                            cbJezyk.DisplayMember = "lang_Nazwa";
                            cbJezyk.ValueMember = "lang_Id";

                            var jezyk = uProdukty.Jezyk;
                            var waluta = uProdukty.WalutaSklep;

                            // If no language is stored, the combo selects value "1".
                            cbJezyk.SelectedValue = jezyk == string.Empty ? "1" : jezyk;

                            // The UNION adds a row with id 0 and code 'PLN' to the currency rows.
                            // ORDER BY 2 sorts all rows by the ISO code, so the PLN row is placed
                            // alphabetically rather than forced to the top.
                            using (SqlCommand cmd = new SqlCommand("Select 0 as kurs_Id, 'PLN' as kurs_ISO UNION Select kurs_Id, kurs_ISO from dbo.kurs Order by 2", conn))
                            {
                                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                {
                                    sda.Fill(ds_jezyk, "kurs");
                                }
                            }

                            cbWaluta.DataSource = ds_jezyk.Tables["kurs"].DefaultView;
                            cbWaluta.DisplayMember = "kurs_ISO";
                            cbWaluta.ValueMember = "kurs_Id";

                            // If no shop currency is stored, value "0" is selected, which is the
                            // added PLN row.
                            cbWaluta.SelectedValue = waluta == string.Empty ? "0" : waluta;
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(this, "Opis:" + err.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Runs only for "Action2sGT". The settings are read into locals before the
                    // switch to the ERP database, and every query after that runs against BazaERP.
                    if (app == "Action2sGT")
                    {
                        try
                        {
                            // The numeric ids are turned into strings so they can be tested
                            // against string.Empty and used as combo values.
                            var IdMagazyn = uUstawienia.SubMagazyn.ToString();
                            var IdCennikSprzedazy = uUstawienia.CenySprzedazy.ToString();
                            var field1 = uUstawienia.poleDostepnosc;
                            var field2 = uUstawienia.poleZakupMinimalny;
                            var UkryjPoWapro = uUstawienia.UkryjPoWapro;

                            // The connection stays on the ERP database until it is closed at the
                            // end of Zaladuj.
                            conn.ChangeDatabase(BazaERP);


                            // ds_mag collects up to six tables: sl_Magazyn, cenySprzedazy,
                            // polaWlasne, zakupMinimalny, flagi and pole.
                            ds_mag = new DataSet();

                            var query = "Select mag_Id, mag_Nazwa from sl_Magazyn";
                            // firstRow is the warehouse selected when none is stored. It is "1" by
                            // default and "0" for Aplikacja 3, which matches that case's single
                            // placeholder row.
                            var firstRow = "1";

                            // The Aplikacja value picks the query. For 2, warehouses come from
                            // MAGAZYN for the configuration's firm. For 3, a single '-nie
                            // dotyczy-' row is used. Any other value reads sl_Magazyn.
                            var elem = GetAplikacja(IdUstawienia);
                            if (elem.Aplikacja == 2)
                            {
                                query = "Select ID_MAGAZYNU as mag_Id , NAZWA as mag_Nazwa from MAGAZYN Where ID_FIRMY=@IdFirmy";
                            }
                            else if (elem.Aplikacja == 3)
                            {
                                firstRow = "0";
                                query = "Select 0 as mag_Id , '-nie dotyczy-' as mag_Nazwa";
                            }

                            // Ładowanie magazynów
                            using (SqlCommand cmd = new SqlCommand(query, conn))
                            {
                                // The @IdFirmy parameter is added only when the query contains it,
                                // which is the Aplikacja 2 case.
                                if (elem.Aplikacja == 2)
                                    cmd.Parameters.AddWithValue("@IdFirmy", elem.Firma);

                                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                {
                                    sda.Fill(ds_mag, "sl_Magazyn");
                                }
                            }

                            // Tables[0] is the warehouse table because it is the first table
                            // filled into the new DataSet.
                            cbMagazyn.DataSource = ds_mag.Tables[0].DefaultView;
                            cbMagazyn.DisplayMember = "mag_Nazwa";
                            cbMagazyn.ValueMember = "mag_Id";

                            // For example, with no stored warehouse and Aplikacja 3, value "0" is
                            // selected, which is the '-nie dotyczy-' row.
                            cbMagazyn.SelectedValue = IdMagazyn == string.Empty ? firstRow : IdMagazyn;

                            // Only Aplikacja 2 shows the price list controls and loads price lists
                            // from CENA for the firm. If no price list is stored, value "1" is
                            // selected.
                            if (elem.Aplikacja == 2)
                            {
                                chkOpisW2S.Visible = true;
                                lbCenaAktualizacji.Visible = true;
                                cbCenaAktualizacji.Visible = true;

                                query = "Select ID_CENY as Id , NAZWA as Nazwa from CENA Where ID_FIRMY=@IdFirmy";

                                using (SqlCommand cmd = new SqlCommand(query, conn))
                                {
                                    cmd.Parameters.AddWithValue("@IdFirmy", elem.Firma);

                                    using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                    {
                                        sda.Fill(ds_mag, "cenySprzedazy");
                                    }
                                }

                                cbCenaAktualizacji.DataSource = ds_mag.Tables["cenySprzedazy"].DefaultView;
                                cbCenaAktualizacji.DisplayMember = "Nazwa";
                                cbCenaAktualizacji.ValueMember = "Id";
                                cbCenaAktualizacji.SelectedValue = IdCennikSprzedazy == string.Empty ? "1" : IdCennikSprzedazy;
                            }

                            // The availability field combo is shown for every Aplikacja value in
                            // this branch.
                            cbPoleDostepnosc.Visible = true;
                            lbDostepnosc.Visible = true;

                            // The custom-field queries come from app.config, and ToString() throws
                            // if the key is missing. This branch's catch shows that error in a
                            // message, and the remaining controls are left unset.
                            query = System.Configuration.ConfigurationManager.AppSettings["polaWlasneSubiekt"].ToString();

                            // The polaWlasneSubiekt key is read before this choice. It must
                            // therefore exist in app.config even when Aplikacja is 2 or 3 and its
                            // query is replaced here.
                            if (elem.Aplikacja == 2)
                            {
                                query = System.Configuration.ConfigurationManager.AppSettings["polaWlasneWFMAG"].ToString();
                            }
                            else if (elem.Aplikacja == 3)
                            {
                                // Aplikacja 3 has no configured query. It gets a single "0"/"Brak"
                                // row instead.
                                query = "Select '0' as id, 'Brak' as nazwa  ";
                            }

                            using (SqlCommand cmd = new SqlCommand(query, conn))
                            {
                                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                {
                                    sda.Fill(ds_mag, "polaWlasne");
                                }
                            }

                            // The configured query must return columns named id and nazwa. They
                            // are used as the value and display text here. If no field is stored,
                            // "0" is selected.
                            cbPoleDostepnosc.DataSource = ds_mag.Tables["polaWlasne"].DefaultView;
                            cbPoleDostepnosc.DisplayMember = "nazwa";
                            cbPoleDostepnosc.ValueMember = "id";
                            cbPoleDostepnosc.SelectedValue = field1 == string.Empty ? "0" : field1;

                            // Only Aplikacja 2 fills the minimum-purchase combo. It runs the same
                            // WFMAG query again into its own table, so the two combos have
                            // separate lists and separate selections.
                            if (elem.Aplikacja == 2)
                            {
                                cbZakupMinimalny.Visible = true;
                                lbZakupMinimalny.Visible = true;

                                query = System.Configuration.ConfigurationManager.AppSettings["polaWlasneWFMAG"].ToString();

                                using (SqlCommand cmd = new SqlCommand(query, conn))
                                {
                                    using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                    {
                                        sda.Fill(ds_mag, "zakupMinimalny");
                                    }
                                }

                              

                                cbZakupMinimalny.DataSource = ds_mag.Tables["zakupMinimalny"].DefaultView;
                                cbZakupMinimalny.DisplayMember = "nazwa";
                                cbZakupMinimalny.ValueMember = "id";
                                cbZakupMinimalny.SelectedValue = field2 == string.Empty ? "0" : field2;

                                // Fixed options keyed 1 to 3. The stored UkryjPoWapro value refers
                                // to these keys.
                                List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
                                list.Add(new KeyValuePair<int, string>(1, "ID Artykułu"));
                                list.Add(new KeyValuePair<int, string>(2, "Indeks Katalogowy"));
                                list.Add(new KeyValuePair<int, string>(3, "Indeks Handlowy"));

                                
                                cbUkryjPoWapro.Visible = true;
                                lbUkryjPoWapro.Visible = true;
                                cbUkryjPoWapro.DataSource = new BindingSource(list, null);
                                cbUkryjPoWapro.DisplayMember = "Value";
                                cbUkryjPoWapro.ValueMember = "Key";
                                // The stored value is 1-based, while SelectedIndex is 0-based. A
                                // value of 0 or 1 selects index 0, 2 selects index 1 and 3 selects
                                // index 2. The decrement changes only the local copy.
                                cbUkryjPoWapro.SelectedIndex = UkryjPoWapro == 0 ? 0 : UkryjPoWapro-=1;

                                // For Aplikacja 2 the stock-based option is shown and the Shoper
                                // hiding controls are hidden.
                                chkNieUkrywajJezeliStan.Visible = true;

                                chkShoperHide.Visible = false;
                                nUDShoperDays.Visible = false;
                                lbShoperDays.Visible = false;
                            }

                            // Both queries start with a placeholder row with ID 0 and 'Brak
                            // ustawienia'. Only Aplikacja 3 extends or replaces them.
                            query = "Select 0 as ID, 'Brak ustawienia' as Nazwa ";
                            var query2 = "Select 0 as ID, 'Brak ustawienia' as Nazwa ";

                            if (elem.Aplikacja == 3)
                            {
                                // Adds the custom flags whose Domena is null or 0 to the
                                // placeholder row.
                                query += "Union Select Id as ID, Nazwa from ModelDanychContainer.FlagiWlasne Where ISNULL(Domena, 0) = 0";
                                // For Aplikacja 3, query2 builds a table variable that starts with
                                // '0'/'Brak'. Only when the Asortymenty_PolaWlasneAsortyment_Adv2
                                // table exists does it add extension properties with EntityId -1
                                // and TypeId 6. Their value is 'pa.B' followed by the placeholder
                                // index, for example PlaceholderIndex 4 gives 'pa.B4'.
                                query2 = @"DECLARE @PolaTable TABLE (wartosc nvarchar(255), nazwa nvarchar(255));
                                            INSERT INTO @PolaTable VALUES ('0', 'Brak');
                                            if exists(Select 1 from sys.tables Where name='Asortymenty_PolaWlasneAsortyment_Adv2')
                                            Begin
                                            INSERT INTO @PolaTable (wartosc, nazwa)
                                            Select case when p.TypeId = 7 then 'pa.L' + Cast(p.[PlaceholderIndex] as nvarchar(50))
                                            when p.TypeId = 3 then 'pa.S' + Cast(p.[PlaceholderIndex] as nvarchar(50)) 
                                            when p.TypeId = 1 then 'pa.I' + Cast(p.[PlaceholderIndex] as nvarchar(50)) 
                                            when p.TypeId = 6 then 'pa.B' + Cast(p.[PlaceholderIndex] as nvarchar(50)) 
                                            else '0' end as  wartosc, 
                                            p.Name as nazwa
                                            from DataExtensions.CurrentExtensionProperties p
                                            Where p.EntityId = -1 and p.TypeId in (6)End
                                            Select * from @PolaTable ";
                            }

                            // The flag list goes into table "flagi" and the field list into table
                            // "pole". The combos below bind to these tables by name.
                            using (SqlCommand cmd = new SqlCommand(query, conn))
                            {
                                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                {
                                    sda.Fill(ds_mag, "flagi");
                                }
                            }

                            using (SqlCommand cmd = new SqlCommand(query2, conn))
                            {
                                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                                {
                                    sda.Fill(ds_mag, "pole");
                                }
                            }

                            // Each view is wrapped in a BindingSource. The stored ids are assigned
                            // directly, with no fallback for an empty value.
                            cbFlagNew.DataSource = new BindingSource(ds_mag.Tables["flagi"].DefaultView, null);
                            cbFlagNew.DisplayMember = "Nazwa";
                            cbFlagNew.ValueMember = "ID";
                            cbFlagNew.SelectedValue = uUstawienia.ProductFlagForNewProduct;

                            cbCurrentFlag.DataSource = new BindingSource(ds_mag.Tables["pole"].DefaultView, null);
                            cbCurrentFlag.DisplayMember = "nazwa";
                            cbCurrentFlag.ValueMember = "wartosc";
                            cbCurrentFlag.SelectedValue = uUstawienia.ProductFieldForPriceList;

                            // These last settings are set only if every query above succeeded.
                            // After an earlier exception they keep whatever value they already
                            // had.
                            txtProductSuffix.Text = uUstawienia.ProductSuffix;
                            chkWithOutSfera.Checked = uUstawienia.WithOutSfera;
                            chkEANinplaceofSymbol.Checked = uUstawienia.SKUinplaceofSKUDistributor;
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(this, "Opis:" + err.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            
                        }
                    }

                    // The flag tab is removed from the tab control for every app except
                    // "Action2sGT", so its controls are never shown there.
                    if(app!= "Action2sGT")
                    {
                       tCMain.Controls.Remove(tabFlag);
                    }

                    // Closing here is explicit. The using block would also close the connection
                    // when it is disposed.
                    conn.Close();
                }
            }
        }
    
        /// <summary>
        /// Works only when exactly one grid row is selected; any other count shows the selection
        /// error. After the user confirms, the row's Id is parsed, and a non-numeric Id leaves id
        /// at 0.
        /// </summary>
        private void aktualizujUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dGsklepy.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow eow in dGsklepy.SelectedRows)
                {
                    if (MessageBox.Show(this, string.Format("Czy napewno chcesz aktualizować ustawienia dla:{0}?", eow.Cells["Nazwa"].Value.ToString()), "Aktualizacja ustawień", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string err = string.Empty;
                        int id = 0;
                        int.TryParse(eow.Cells["Id"].Value.ToString(), out id);
                        if (err != string.Empty)
                        {
                            MessageBox.Show(this, err, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(this, "Konfiguracja została uaktualniona.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "W celu aktualizacji konfiguracji należy ją zaznaczyć", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the new-configuration dialog modally and passes it the connection data. Once it
        /// closes, its Nazwa and ChangeIdUstawienia are read no matter how the dialog was closed.
        /// </summary>
        private void dodajNoweUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sklep_ust f = new sklep_ust(ConnStr);
            f.App = app;
            f.EmoBaza = BazaEMO;
            f.ErpBaza = BazaERP;
            f.ConnStrBazaERP = ConnStrBazaERP;
            f.ShowDialog();
            // The title is cut at the first '[' and the old bracketed suffix is replaced. For
            // example, "Program [Ustawienia dla:A]" becomes "Program [Ustawienia dla:B]". A title
            // with no '[' is kept whole. MdiParent must be set, or this line throws.
            var t2 = MdiParent.Text.Split(Convert.ToChar("["));
            string naz = string.Format("{0}:{1}", "Ustawienia dla", f.Nazwa);
            MdiParent.Text = string.Format("{0} [{1}]", t2[0].ToString().Trim(), naz);
            // The dialog's configuration id is passed on through this form's ChangeIdUstawienia.
            ChangeIdUstawienia = f.ChangeIdUstawienia;
            MessageBox.Show(this, "Konfiguracja została załadowana. Okno musi zostać zamknięte, prosimy pozamykać wszytkie wcześniej otwarte okna w programie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Every other MDI child is closed, matched by Name. This form is closed last, so the
            // program is left with no open child windows.
            foreach (Form childr in MdiParent.MdiChildren)
            {
                if (childr.Name != "sklep_ustawienia")
                {
                    childr.Close();
                }
            }
            this.Close();
        }

        /// <summary>
        /// del records whether a deletion succeeded. It decides below whether the active
        /// configuration and the title change.
        /// </summary>
        private void usuńUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool del = false;
            // Only a single selected row can be deleted, and any other count shows the selection
            // error.
            if (dGsklepy.SelectedRows.Count == 1)
            {
                try
                {
                    foreach (DataGridViewRow eow in dGsklepy.SelectedRows)
                    {
                        if (MessageBox.Show(this, string.Format("Czy napewno chcesz usunąć ustawienia dla:{0}?", eow.Cells["Nazwa"].Value.ToString()), "Usuwanie ustawień", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            int id = 0;
                            int.TryParse(eow.Cells["Id"].Value.ToString(), out id);
                            // A non-numeric Id parses to 0 and is passed to the delete. On
                            // failure, Usun's result is false and ErrMsg is shown.
                            sklepy kon = new sklepy(ConnStr);
                            kon.Id = id;
                            if (kon.Usun())
                            {
                                del = true;
                                MessageBox.Show(this, "Konfiguracja została usunięta.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(this, kon.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                    // ZaladujUstawienia is called after the loop whether or not anything was
                    // deleted, and before the grid rows are read below.
                    ZaladujUstawienia();

                    // After a successful delete, the first remaining row becomes the active
                    // configuration and its name goes into the title. The break stops after that
                    // one row.
                    if (del && dGsklepy.Rows.Count > 0)
                    {
                        foreach (DataGridViewRow ro in dGsklepy.Rows)
                        {
                            int id = 0;
                            int.TryParse(ro.Cells["Id"].Value.ToString(), out id);
                            ChangeIdUstawienia = id;
                            var spl = MdiParent.Text.Split(Convert.ToChar("["));
                            var con = string.Format("{0}:{1}", "Ustawienia dla", ro.Cells["Nazwa"].Value.ToString());
                            MdiParent.Text = string.Format("{0} [{1}]", spl[0].ToString().Trim(), con);
                            break;
                        }
                    }
                    else if (del)
                    {
                        ChangeIdUstawienia = 0;
                        var spl = MdiParent.Text.Split(Convert.ToChar("["));
                        var con = string.Format("{0}:{1}", "Ustawienia dla", "Domyślne z rejestrów");
                        MdiParent.Text = string.Format("{0} [{1}]", spl[0].ToString().Trim(), con);
                    }
                }
                catch (Exception er)
                {
                    // Any exception from the delete, the reload or the title update ends up here
                    // and is shown in a message box.
                    MessageBox.Show(this, er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "W celu usunięcia konfiguracji należy ją zaznaczyć.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
