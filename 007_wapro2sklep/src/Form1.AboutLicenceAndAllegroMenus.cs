using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        private void licencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fm = new ixraLio.formatki.firma_licencja(GetConnStr("13", 10)) { MdiParent = this, HelpSubiekt = true, Soft_ID = 13, uLicencja = uLicencja, uWebserwis = uWebserwis };
            fm.FormClosed += Okno_FormClosed;
            fm.Show();
        }

        private void Okno_FormClosed(object sender, FormClosedEventArgs e)
        {
            OdpalUstawienia();
            IsLicense = CheckLicense().IsLicense;
        }

        private void wersjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fm = new wapro2sklep.Formatki.OFirmie.o_wersja
            {
                MdiParent = this,
                IdUstawienia = SklepId,
                IdProgramu = GetProgram()
            }; fm.Show();
        }

        private void oFirmieToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            var fm = new ixraLio.formatki.firma_kontakt()
            {
                MdiParent = this
            }; fm.Show();
        }

        private void pomocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Instrukcja.chm");
        }

        /// <summary>
        /// Parsuje datę licencji. Obsługuje oba formaty:
        /// - yyyy-MM-dd   (nowe)
        /// - dd.MM.yyyy   (stare - pozostawione w bazach klientów z regionalnym formatem)
        /// </summary>
        public static DateTime ParseLicenseDate(string date)
        {
            if (string.IsNullOrWhiteSpace(date))
                return DateTime.MinValue;

            string[] formats = { "yyyy-MM-dd", "dd.MM.yyyy", "yyyy-MM-dd HH:mm:ss", "dd.MM.yyyy HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy.MM.dd" };
            DateTime parsed;
            if (DateTime.TryParseExact(date, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
                return parsed.Date;
            if (DateTime.TryParse(date, out parsed))
                return parsed.Date;
            return DateTime.MinValue;
        }

        public ResultLicense CheckLicense2()
        {
            var result = new ResultLicense();
            try
            {
                if (string.IsNullOrEmpty(uLicencja.Data))
                    uLicencja.Data = DateTime.Now.AddDays(-1).ToShortDateString();

                var date = Convert.ToDateTime(uLicencja.Data);
                var data = ixraLio.objekty.licencje.GetDate(13, uLicencja);

                if (date >= data)
                {
                    result.IsLicense = true;
                    result.Url = uLicencja.Webserwis;
                    return result;
                }

                var l = new ixraLio.objekty.licencje(uLicencja);
                l.User = uLicencja.User;
                l.Pwd = uLicencja.Pwd;
                l.Pobierz(2);
                uLicencja.Data = l.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                uLicencja.Webserwis = l.WebSerwis;
                uWebserwis.Serwis = l.WebSerwis;
                uWebserwis.Save();
                uLicencja.Save();

                if (l.Date >= data)
                {
                    result.IsLicense = true;
                    result.Url = l.WebSerwis;
                }
                else
                {
                    result.IsLicense = false;
                }
            }
            catch (Exception)
            {
                result.IsLicense = false;
            }
            return result;
        }

        public ResultLicense CheckLicense()
        {
            var result = new ResultLicense();
            try
            {
                if (string.IsNullOrEmpty(uLicencja.Data))
                    uLicencja.Data = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

                var date = ParseLicenseDate(uLicencja.Data);
                var data = ixraLio.objekty.licencje.GetDate(13, uLicencja);

                if (date >= data.Date)
                {
                    result.IsLicense = true;
                    result.Url = uLicencja.Webserwis;
                    return result;
                }

                var l = new ixraLio.objekty.licencje(uLicencja);
                l.User = uLicencja.User;
                l.Pwd = uLicencja.Pwd;
                l.Pobierz(13);
                uLicencja.Data = l.Date.ToString("yyyy-MM-dd");
                uLicencja.Webserwis = l.WebSerwis;
                uWebserwis.Serwis = l.WebSerwis;
                uWebserwis.Save();
                uLicencja.Save();

                if (l.Date.Date >= data.Date)
                {
                    result.IsLicense = true;
                    result.Url = l.WebSerwis;
                }
                else
                {
                    result.IsLicense = false;
                }
            }
            catch (Exception)
            {
                result.IsLicense = false;
            }
            return result;
        }

        private void aukcjeSparowaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();
            if (IsLicense && result)
                new allegro_api.Formatki.Allegro.a_zmapowane(GetConnStr("13", 10))
                { SklepId = Form1.SklepId, MdiParent = this, KolumnaNazwa = uProdukty.SklepNazwaProduktu }
                .Show();
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void aukcjePobraneDoSubiektaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();
            if (IsLicense && result)
                new allegro_api.Formatki.Allegro.a_zamowienia_pobrane(GetConnStr(10), GetConnStr("13", 10), "13")
                {
                    IdUstawienia = SklepId,
                    IdProgramu = GetProgram(),
                    evLog = this.evLog(),
                    MdiParent = this
                }
                .Show();
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void parowanieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();
            if (IsLicense & result)
            {
                bool NotExists = false;
                if (parametryLiniiPolecen.SKUs.Count == 0)
                {
                    if (MessageBox.Show(this, "Czy program ma wysyłać tylko niesparowane?", "Wysyłać tylko niesparowane produkty?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        NotExists = true;
                    }
                    if (MessageBox.Show(this, "Czy synchornizować stany i ceny?", "Synchornizować stany i ceny?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        uAllegro.DownloadEnded = true;
                    }
                    else
                        uAllegro.DownloadEnded = false;
                    uAllegro.Save();
                }

                new allegro_api.Formatki.Allegro.a_parowanie(GetConnStr(10), GetConnStr("13", 10), "13",
                    GetERPDatabase(), erpNazwaPlatnosci)
                {
                    IdUstawienia = SklepId,
                    SKUs = parametryLiniiPolecen.SKUs,
                    NotExists = NotExists,
                    czyAsortymentowe = uProdukty.MapKatAsort,
                    FirmaId = Form1.FirmaId,
                    MagazynId = GetMagazynId(),
                    IdProgramu = GetProgram(),
                    evLog = this.evLog(),
                    uAllegro = this.uAllegro,
                    MdiParent = this
                }
                .Show();
            }
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void produktyWKategoriachToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();
            if (IsLicense & result)
                new allegro_api.Formatki.Allegro.a_kategorie_produkty(GetConnStr(10), GetConnStr("13", 10), "13", erpNazwaPlatnosci)
                {
                    uAllegro = this.uAllegro,
                    evLog = this.evLog(),
                    IdUstawienia = SklepId,
                    MagazynId = GetMagazynId(),
                    IdProgramu = GetProgram(),
                    FirmaId = Form1.FirmaId,
                    MdiParent = this
                }
                .Show();
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private int GetMagazynId()
        {
            return uProdukty.MagDoSklepu;
        }

        private void tsmiSendWithERP_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();
            if (IsLicense && result)
                new allegro_api.Formatki.Allegro.a_paczka(GetConnStr(0), GetConnStr("13", 0), "13", GetERPDatabase(), erpNazwaPlatnosci, null)
                {
                    IdProgramu = GetProgram(),
                    IdUstawienia = SklepId,
                    uAllegro = this.uAllegro,
                    uProdukty = this.uProdukty,
                    evLog = this.evLog(),
                    IdFirmy = 0,
                    MdiParent = this
                }
                .Show();
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsmiWayBills_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();
            if (IsLicense && result)
                new allegro_api.Formatki.Allegro.WayBills(GetConnStr("13", 0), Form1.SklepId, erpNazwaPlatnosci, GetERPDatabase())
                {
                    IdProgramu = GetProgram(),
                    uAllegro = this.uAllegro,
                    uProdukty = this.uProdukty,
                    evLog = this.evLog(),
                    MdiParent = this
                }
                .Show();
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void paczkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool result = checkAllegroConnection();

            if (IsLicense && result)
            {
                var DbConfig = new DbConfigParameters();
                var fmPaczki = new allegro_api.Formatki.Allegro.a_przesylki(DbConfig, GetConnStr(0), GetConnStr("13", 0), "13", GetERPDatabase(), string.Empty, false);
                fmPaczki.IdFirmy = Form1.FirmaId;
#if DEBUG
                fmPaczki.EmoProgramName = "wapro2sklep_dev";
#else
                fmPaczki.EmoProgramName = "wapro2sklep";
#endif
                fmPaczki.QueryItem = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), "WybStan");
                fmPaczki.AppName = "Import paczek";
                fmPaczki.IdProgramu = GetProgram();
                fmPaczki.IdUstawienia = SklepId;
                fmPaczki.uAllegro = this.uAllegro;
                fmPaczki.uProdukty = this.uProdukty;
                fmPaczki.evLog = this.evLog();
                fmPaczki.IdFirmy = Form1.FirmaId;
                fmPaczki.IdMagazynu = GetMagazynId();
                fmPaczki.MdiParent = this;
                fmPaczki.Show();
            }
            else
            {
                if (!result)
                    MessageBox.Show("Nie można połączyć się do webservice-a wAllegro, proszę sprawdzić ustawienia profilu!", "Brak połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Proszę podać poprawny klucz webservice-a wAllegro!", "Błedny klucz webserwis-a.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bWliniaPolecen_DoWork(object sender, DoWorkEventArgs e)
        {
            DeleteRequest();
            if (uProdukty.RaportUsunPo3Dni)
            {
                UsunLogi();
            }
            DeleteEventLogs();
        }

        private void SetText()
        {
            this.Text = string.Format("wAPro2Sklep (Oprogramowanie wymiany Danych Wapro2Allegro) - wersja {0}, konfiguracja: {1}", MyVersion, SklepKonfiguracja);
        }

        public static string GetAction(parametryLiniiPolecen.Polecenia polecenie)
        {
            string val = string.Empty;
            foreach (parametryLiniiPolecen.Polecenia item in Enum.GetValues(typeof(parametryLiniiPolecen.Polecenia)))
            {
                if (polecenie == item)
                {
                    val = Enum.GetName(typeof(parametryLiniiPolecen.Polecenia), item);
                    break;
                }
            }
            return val;
        }


        public static string HostName()
        {
            string strNazwa = Dns.GetHostName();
            if (!string.IsNullOrEmpty(strNazwa))
                return strNazwa;
            return System.Environment.MachineName;
        }

        public static string GetAppVersion()
        {
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            return string.Format("{0}.{1}.{2}.{3}", version.Major.ToString(), version.Minor.ToString(), version.Build.ToString(), version.Revision.ToString());
        }
    }
}
