namespace ixraLio.formatki
{
    partial class sklep_ustawienia
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_ustawienia));
            this.gBczasoczekiwnaia = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCzas = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpAktualizacja = new System.Windows.Forms.TableLayoutPanel();
            this.chkSzukajTylkoPoSymbolu = new System.Windows.Forms.CheckBox();
            this.gBAktualizacja = new System.Windows.Forms.GroupBox();
            this.rBdokladna = new System.Windows.Forms.RadioButton();
            this.rBprzyrost = new System.Windows.Forms.RadioButton();
            this.rBSzybka = new System.Windows.Forms.RadioButton();
            this.lblMagazyn = new System.Windows.Forms.Label();
            this.chkSzukajPoKodzieKreskowym = new System.Windows.Forms.CheckBox();
            this.mTxtIleSzybka = new System.Windows.Forms.MaskedTextBox();
            this.chkZbierzRozmiary = new System.Windows.Forms.CheckBox();
            this.lblIleSzybka = new System.Windows.Forms.Label();
            this.chkSymbolNaKreskowy = new System.Windows.Forms.CheckBox();
            this.chkNieAktProdWBazie = new System.Windows.Forms.CheckBox();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.chkMapowaniePriorytet = new System.Windows.Forms.CheckBox();
            this.cbVATEU = new System.Windows.Forms.ComboBox();
            this.chkKatDystrybutor = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkTylkoNowe = new System.Windows.Forms.CheckBox();
            this.chkTylkoZaktualizowane = new System.Windows.Forms.CheckBox();
            this.cbWaluta = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cBstanCena = new System.Windows.Forms.CheckBox();
            this.chkPorownaj = new System.Windows.Forms.CheckBox();
            this.chkNazwa2opis = new System.Windows.Forms.CheckBox();
            this.cbJezyk = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPoCzym = new System.Windows.Forms.ComboBox();
            this.lbPoCzym = new System.Windows.Forms.Label();
            this.chkRemoveNotExistsProducts = new System.Windows.Forms.CheckBox();
            this.gbUstawienia = new System.Windows.Forms.GroupBox();
            this.tCMain = new System.Windows.Forms.TabControl();
            this.tabSklepy = new System.Windows.Forms.TabPage();
            this.dGsklepy = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aktualizujUstawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajNoweUstawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuńUstawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.załadujUstawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabOpcjeAktualizacji = new System.Windows.Forms.TabPage();
            this.gBMetodaDokladna = new System.Windows.Forms.GroupBox();
            this.chkCzyWymiary = new System.Windows.Forms.CheckBox();
            this.chkCzyPriorytety = new System.Windows.Forms.CheckBox();
            this.chkCzyCzasDostepnosci = new System.Windows.Forms.CheckBox();
            this.chkCzyDostepnosci = new System.Windows.Forms.CheckBox();
            this.chkCzyWidok = new System.Windows.Forms.CheckBox();
            this.chkCzyEAN = new System.Windows.Forms.CheckBox();
            this.chkCzyWaga = new System.Windows.Forms.CheckBox();
            this.chkCzyStan = new System.Windows.Forms.CheckBox();
            this.chkCzyCenaSRP = new System.Windows.Forms.CheckBox();
            this.chkCzyCena = new System.Windows.Forms.CheckBox();
            this.chkCzyJM = new System.Windows.Forms.CheckBox();
            this.chkCzyVAT = new System.Windows.Forms.CheckBox();
            this.chkCzyKategoria = new System.Windows.Forms.CheckBox();
            this.chkCzyProducent = new System.Windows.Forms.CheckBox();
            this.chkCzySEO = new System.Windows.Forms.CheckBox();
            this.chkCzyKrotkiOpis = new System.Windows.Forms.CheckBox();
            this.chkCzyOpis = new System.Windows.Forms.CheckBox();
            this.chkCzyNazwa = new System.Windows.Forms.CheckBox();
            this.gBMetodaSzybka = new System.Windows.Forms.GroupBox();
            this.chkCzyDodatkoweOpcjeProduktu = new System.Windows.Forms.CheckBox();
            this.chkCzyPolecany = new System.Windows.Forms.CheckBox();
            this.chkCzyCzasSzybka = new System.Windows.Forms.CheckBox();
            this.chkCzyStatusSzybka = new System.Windows.Forms.CheckBox();
            this.chkCzyWidokSzybka = new System.Windows.Forms.CheckBox();
            this.chkCzyStanSzybka = new System.Windows.Forms.CheckBox();
            this.chkCzySRPSzybka = new System.Windows.Forms.CheckBox();
            this.chkCzyCenaSzybka = new System.Windows.Forms.CheckBox();
            this.chkCzyVATSzybka = new System.Windows.Forms.CheckBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.tabDostepnosc = new System.Windows.Forms.TabPage();
            this.tlpDostepnosc = new System.Windows.Forms.TableLayoutPanel();
            this.nUDStanMini = new System.Windows.Forms.NumericUpDown();
            this.nUDShoperDays = new System.Windows.Forms.NumericUpDown();
            this.chkFiltrujStanPerDystrybutor = new System.Windows.Forms.CheckBox();
            this.lbShoperDays = new System.Windows.Forms.Label();
            this.lbDostepnosc = new System.Windows.Forms.Label();
            this.chkShoperHide = new System.Windows.Forms.CheckBox();
            this.cbPoleDostepnosc = new System.Windows.Forms.ComboBox();
            this.chkNieUkrywajJezeliStan = new System.Windows.Forms.CheckBox();
            this.lbZakupMinimalny = new System.Windows.Forms.Label();
            this.cbUkryjPoWapro = new System.Windows.Forms.ComboBox();
            this.cbZakupMinimalny = new System.Windows.Forms.ComboBox();
            this.lbUkryjPoWapro = new System.Windows.Forms.Label();
            this.chkDostepnosc = new System.Windows.Forms.CheckBox();
            this.chkUkryjAkt = new System.Windows.Forms.CheckBox();
            this.chkWysprzedaz = new System.Windows.Forms.CheckBox();
            this.chkWykluczeniaSymbol = new System.Windows.Forms.CheckBox();
            this.chkZerujStanNaWirtualnym = new System.Windows.Forms.CheckBox();
            this.chkAtrybutZero = new System.Windows.Forms.CheckBox();
            this.chkTylkoStan = new System.Windows.Forms.CheckBox();
            this.chkWidokUkryty = new System.Windows.Forms.CheckBox();
            this.lblStanMini = new System.Windows.Forms.Label();
            this.tabProducent = new System.Windows.Forms.TabPage();
            this.gBlinki = new System.Windows.Forms.GroupBox();
            this.rBlink0 = new System.Windows.Forms.RadioButton();
            this.rBlink1 = new System.Windows.Forms.RadioButton();
            this.rBlink2 = new System.Windows.Forms.RadioButton();
            this.tabOpis = new System.Windows.Forms.TabPage();
            this.tlpOpis = new System.Windows.Forms.TableLayoutPanel();
            this.chkDisableDescription = new System.Windows.Forms.CheckBox();
            this.gBOpis = new System.Windows.Forms.GroupBox();
            this.rBopisTAB = new System.Windows.Forms.RadioButton();
            this.rBopisLI = new System.Windows.Forms.RadioButton();
            this.chkParametrOpis = new System.Windows.Forms.CheckBox();
            this.chkBuildDescWithShortDesc = new System.Windows.Forms.CheckBox();
            this.chkParametrEksport = new System.Windows.Forms.CheckBox();
            this.chkTurnOffParametersInFeatures = new System.Windows.Forms.CheckBox();
            this.chkGwarancja = new System.Windows.Forms.CheckBox();
            this.chkOpisW2S = new System.Windows.Forms.CheckBox();
            this.chkParametrMojaKonfiguracja = new System.Windows.Forms.CheckBox();
            this.tabZaokraglij = new System.Windows.Forms.TabPage();
            this.tlpCeny = new System.Windows.Forms.TableLayoutPanel();
            this.chkCzyCenaSRPBrutto = new System.Windows.Forms.CheckBox();
            this.chkPriceZeroWarehouseZero = new System.Windows.Forms.CheckBox();
            this.chkFiltrujZakupPerDystrybutor = new System.Windows.Forms.CheckBox();
            this.chkWithOutMargin = new System.Windows.Forms.CheckBox();
            this.cBcena5 = new System.Windows.Forms.ComboBox();
            this.chkBruttoNaNetto = new System.Windows.Forms.CheckBox();
            this.chkZaokraglij = new System.Windows.Forms.CheckBox();
            this.cBcenaSRP = new System.Windows.Forms.ComboBox();
            this.lbCenaSRP = new System.Windows.Forms.Label();
            this.lbPriceAllegro = new System.Windows.Forms.Label();
            this.lbPriceShopee = new System.Windows.Forms.Label();
            this.cBcena4 = new System.Windows.Forms.ComboBox();
            this.chkGrosiczek = new System.Windows.Forms.CheckBox();
            this.lbPriceShop = new System.Windows.Forms.Label();
            this.chkGrosik = new System.Windows.Forms.CheckBox();
            this.chkGabaryty = new System.Windows.Forms.CheckBox();
            this.chkNieNaliczajMarz = new System.Windows.Forms.CheckBox();
            this.chkWysylajSrp = new System.Windows.Forms.CheckBox();
            this.lbCenaAktualizacji = new System.Windows.Forms.Label();
            this.cbCenaAktualizacji = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nUDcena = new System.Windows.Forms.NumericUpDown();
            this.cBcenaHurt = new System.Windows.Forms.ComboBox();
            this.lbCenaHurt = new System.Windows.Forms.Label();
            this.chkEksportBrutto = new System.Windows.Forms.CheckBox();
            this.cBcenaDetal = new System.Windows.Forms.ComboBox();
            this.chkCenaZakupu = new System.Windows.Forms.CheckBox();
            this.chkCenaZakupuNarzut = new System.Windows.Forms.CheckBox();
            this.lbCenaDetal = new System.Windows.Forms.Label();
            this.cBcena3 = new System.Windows.Forms.ComboBox();
            this.chkUpdatePriceWarehoseZero = new System.Windows.Forms.CheckBox();
            this.tbSMTP = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbPodpisSMTP = new System.Windows.Forms.Label();
            this.txtSignature = new System.Windows.Forms.TextBox();
            this.chkSMTPTLS = new System.Windows.Forms.CheckBox();
            this.chkSMTPSSL = new System.Windows.Forms.CheckBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.butSpr = new System.Windows.Forms.Button();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabError = new System.Windows.Forms.TabPage();
            this.gBerror = new System.Windows.Forms.GroupBox();
            this.chkerrSystem = new System.Windows.Forms.CheckBox();
            this.chkerrDB = new System.Windows.Forms.CheckBox();
            this.tabZam = new System.Windows.Forms.TabPage();
            this.chkZamUpdate = new System.Windows.Forms.CheckBox();
            this.mTxtAktualizuj = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabInne = new System.Windows.Forms.TabPage();
            this.tlpInne = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnableUrlEncode = new System.Windows.Forms.CheckBox();
            this.chkNowainstalacja = new System.Windows.Forms.CheckBox();
            this.chkNoInfiniteRequest = new System.Windows.Forms.CheckBox();
            this.chkZero = new System.Windows.Forms.CheckBox();
            this.chkSendMailRaport = new System.Windows.Forms.CheckBox();
            this.txtEksportPlikSciezka = new System.Windows.Forms.TextBox();
            this.chkEksportujDystrybutoraJakoDostawce = new System.Windows.Forms.CheckBox();
            this.lblEksportPlikSciezka = new System.Windows.Forms.Label();
            this.chkImgNadpisz = new System.Windows.Forms.CheckBox();
            this.chkKategoriaProducent = new System.Windows.Forms.CheckBox();
            this.chkEksportDoPlikuZmiastSklepAlternatywa = new System.Windows.Forms.CheckBox();
            this.chkProduktyZmien = new System.Windows.Forms.CheckBox();
            this.chkAzymutNoweKat = new System.Windows.Forms.CheckBox();
            this.chWagaKat = new System.Windows.Forms.CheckBox();
            this.chkEksportDoPlikuZmiastSklep = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol = new System.Windows.Forms.CheckBox();
            this.txtNowaNazwa = new System.Windows.Forms.TextBox();
            this.chkZamienSymbolWariantuNaRzeczywisty = new System.Windows.Forms.CheckBox();
            this.chkEANZmien = new System.Windows.Forms.CheckBox();
            this.chkGreaterThan20Char = new System.Windows.Forms.CheckBox();
            this.chkEANZmien2 = new System.Windows.Forms.CheckBox();
            this.chkDostawcaJakoCecha = new System.Windows.Forms.CheckBox();
            this.chkSendEAN = new System.Windows.Forms.CheckBox();
            this.chkProducentJakoGrupa = new System.Windows.Forms.CheckBox();
            this.chkBezKategorii = new System.Windows.Forms.CheckBox();
            this.chkSendAdditionalCodes = new System.Windows.Forms.CheckBox();
            this.chkAutorToProducent = new System.Windows.Forms.CheckBox();
            this.chkProducerAsSupplier = new System.Windows.Forms.CheckBox();
            this.chkUpdateVat = new System.Windows.Forms.CheckBox();
            this.chkDoNotAddPrefixToSymbol = new System.Windows.Forms.CheckBox();
            this.noweWyslijParametryCheckBox = new System.Windows.Forms.CheckBox();
            this.chkUsunZdjeciaMagazyn = new System.Windows.Forms.CheckBox();
            this.tabFlag = new System.Windows.Forms.TabPage();
            this.tplFlagi = new System.Windows.Forms.TableLayoutPanel();
            this.lbFlagNew = new System.Windows.Forms.Label();
            this.cbFlagNew = new System.Windows.Forms.ComboBox();
            this.chkWithOutSfera = new System.Windows.Forms.CheckBox();
            this.lbCurrentFlag = new System.Windows.Forms.Label();
            this.txtProductSuffix = new System.Windows.Forms.TextBox();
            this.cbCurrentFlag = new System.Windows.Forms.ComboBox();
            this.lbZnacznik = new System.Windows.Forms.Label();
            this.chkEANinplaceofSymbol = new System.Windows.Forms.CheckBox();
            this.butZapisz = new System.Windows.Forms.Button();
            this.tLPanel = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.fbdZam = new System.Windows.Forms.FolderBrowserDialog();
            this.windows11Theme = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            System.ComponentModel.BackgroundWorker bWdel = new System.ComponentModel.BackgroundWorker();
            var tabPage1 = new System.Windows.Forms.TabPage();
            var tabPage2 = new System.Windows.Forms.TabPage();
            tabPage1.SuspendLayout();
            this.gBczasoczekiwnaia.SuspendLayout();
            tabPage2.SuspendLayout();
            this.tlpAktualizacja.SuspendLayout();
            this.gBAktualizacja.SuspendLayout();
            this.gbUstawienia.SuspendLayout();
            this.tCMain.SuspendLayout();
            this.tabSklepy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGsklepy)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabOpcjeAktualizacji.SuspendLayout();
            this.gBMetodaDokladna.SuspendLayout();
            this.gBMetodaSzybka.SuspendLayout();
            this.tabDostepnosc.SuspendLayout();
            this.tlpDostepnosc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDStanMini)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDShoperDays)).BeginInit();
            this.tabProducent.SuspendLayout();
            this.gBlinki.SuspendLayout();
            this.tabOpis.SuspendLayout();
            this.tlpOpis.SuspendLayout();
            this.gBOpis.SuspendLayout();
            this.tabZaokraglij.SuspendLayout();
            this.tlpCeny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDcena)).BeginInit();
            this.tbSMTP.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabError.SuspendLayout();
            this.gBerror.SuspendLayout();
            this.tabZam.SuspendLayout();
            this.tabInne.SuspendLayout();
            this.tlpInne.SuspendLayout();
            this.tabFlag.SuspendLayout();
            this.tplFlagi.SuspendLayout();
            this.tLPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bWdel
            // 
            bWdel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWdel_DoWork);
            bWdel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWdel_RunWorkerCompleted);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(this.gBczasoczekiwnaia);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabCzasOczekiwania";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1197, 564);
            tabPage1.TabIndex = 6;
            tabPage1.Text = "Czas oczekiwania";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // gBczasoczekiwnaia
            // 
            this.gBczasoczekiwnaia.Controls.Add(this.label2);
            this.gBczasoczekiwnaia.Controls.Add(this.txtCzas);
            this.gBczasoczekiwnaia.Controls.Add(this.label1);
            this.gBczasoczekiwnaia.Location = new System.Drawing.Point(119, 29);
            this.gBczasoczekiwnaia.Name = "gBczasoczekiwnaia";
            this.gBczasoczekiwnaia.Size = new System.Drawing.Size(314, 86);
            this.gBczasoczekiwnaia.TabIndex = 13;
            this.gBczasoczekiwnaia.TabStop = false;
            this.gBczasoczekiwnaia.Text = "Czas oczekiwania";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "[milisekundy]";
            // 
            // txtCzas
            // 
            this.txtCzas.Location = new System.Drawing.Point(103, 23);
            this.txtCzas.Name = "txtCzas";
            this.txtCzas.Size = new System.Drawing.Size(95, 20);
            this.txtCzas.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Czas postoju:";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(this.tlpAktualizacja);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabAktualizacja";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1197, 562);
            tabPage2.TabIndex = 3;
            tabPage2.Text = "Aktualizacja";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tlpAktualizacja
            // 
            this.tlpAktualizacja.AutoScroll = true;
            this.tlpAktualizacja.ColumnCount = 2;
            this.tlpAktualizacja.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAktualizacja.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAktualizacja.Controls.Add(this.chkSzukajTylkoPoSymbolu, 1, 17);
            this.tlpAktualizacja.Controls.Add(this.gBAktualizacja, 1, 1);
            this.tlpAktualizacja.Controls.Add(this.lblMagazyn, 0, 0);
            this.tlpAktualizacja.Controls.Add(this.chkSzukajPoKodzieKreskowym, 1, 16);
            this.tlpAktualizacja.Controls.Add(this.mTxtIleSzybka, 1, 15);
            this.tlpAktualizacja.Controls.Add(this.chkZbierzRozmiary, 1, 14);
            this.tlpAktualizacja.Controls.Add(this.lblIleSzybka, 0, 15);
            this.tlpAktualizacja.Controls.Add(this.chkSymbolNaKreskowy, 1, 11);
            this.tlpAktualizacja.Controls.Add(this.chkNieAktProdWBazie, 1, 13);
            this.tlpAktualizacja.Controls.Add(this.cbMagazyn, 1, 0);
            this.tlpAktualizacja.Controls.Add(this.chkMapowaniePriorytet, 1, 10);
            this.tlpAktualizacja.Controls.Add(this.cbVATEU, 1, 8);
            this.tlpAktualizacja.Controls.Add(this.chkKatDystrybutor, 1, 12);
            this.tlpAktualizacja.Controls.Add(this.label6, 0, 8);
            this.tlpAktualizacja.Controls.Add(this.chkTylkoNowe, 1, 3);
            this.tlpAktualizacja.Controls.Add(this.chkTylkoZaktualizowane, 1, 2);
            this.tlpAktualizacja.Controls.Add(this.cbWaluta, 1, 7);
            this.tlpAktualizacja.Controls.Add(this.label5, 0, 7);
            this.tlpAktualizacja.Controls.Add(this.cBstanCena, 1, 9);
            this.tlpAktualizacja.Controls.Add(this.chkPorownaj, 1, 4);
            this.tlpAktualizacja.Controls.Add(this.chkNazwa2opis, 1, 5);
            this.tlpAktualizacja.Controls.Add(this.cbJezyk, 1, 6);
            this.tlpAktualizacja.Controls.Add(this.label4, 0, 6);
            this.tlpAktualizacja.Controls.Add(this.cbPoCzym, 1, 18);
            this.tlpAktualizacja.Controls.Add(this.lbPoCzym, 0, 18);
            this.tlpAktualizacja.Controls.Add(this.chkRemoveNotExistsProducts, 1, 19);
            this.tlpAktualizacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAktualizacja.Location = new System.Drawing.Point(3, 3);
            this.tlpAktualizacja.Name = "tlpAktualizacja";
            this.tlpAktualizacja.RowCount = 21;
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpAktualizacja.Size = new System.Drawing.Size(1191, 556);
            this.tlpAktualizacja.TabIndex = 34;
            // 
            // chkSzukajTylkoPoSymbolu
            // 
            this.chkSzukajTylkoPoSymbolu.AutoSize = true;
            this.chkSzukajTylkoPoSymbolu.Location = new System.Drawing.Point(597, 582);
            this.chkSzukajTylkoPoSymbolu.Margin = new System.Windows.Forms.Padding(2);
            this.chkSzukajTylkoPoSymbolu.Name = "chkSzukajTylkoPoSymbolu";
            this.chkSzukajTylkoPoSymbolu.Size = new System.Drawing.Size(196, 17);
            this.chkSzukajTylkoPoSymbolu.TabIndex = 40;
            this.chkSzukajTylkoPoSymbolu.Text = "Szukaj tylko po symbolu (Shoper)";
            this.chkSzukajTylkoPoSymbolu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSzukajTylkoPoSymbolu.UseVisualStyleBackColor = true;
            // 
            // gBAktualizacja
            // 
            this.gBAktualizacja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBAktualizacja.Controls.Add(this.rBdokladna);
            this.gBAktualizacja.Controls.Add(this.rBprzyrost);
            this.gBAktualizacja.Controls.Add(this.rBSzybka);
            this.gBAktualizacja.Location = new System.Drawing.Point(598, 33);
            this.gBAktualizacja.Name = "gBAktualizacja";
            this.gBAktualizacja.Size = new System.Drawing.Size(590, 94);
            this.gBAktualizacja.TabIndex = 12;
            this.gBAktualizacja.TabStop = false;
            this.gBAktualizacja.Text = "Metody aktualizacji produktów";
            // 
            // rBdokladna
            // 
            this.rBdokladna.AutoSize = true;
            this.rBdokladna.Location = new System.Drawing.Point(15, 66);
            this.rBdokladna.Name = "rBdokladna";
            this.rBdokladna.Size = new System.Drawing.Size(75, 17);
            this.rBdokladna.TabIndex = 2;
            this.rBdokladna.TabStop = true;
            this.rBdokladna.Text = "Dokładna";
            this.rBdokladna.UseVisualStyleBackColor = true;
            // 
            // rBprzyrost
            // 
            this.rBprzyrost.AutoSize = true;
            this.rBprzyrost.Location = new System.Drawing.Point(15, 43);
            this.rBprzyrost.Name = "rBprzyrost";
            this.rBprzyrost.Size = new System.Drawing.Size(131, 17);
            this.rBprzyrost.TabIndex = 1;
            this.rBprzyrost.TabStop = true;
            this.rBprzyrost.Text = "Metoda przyrostowa";
            this.rBprzyrost.UseVisualStyleBackColor = true;
            // 
            // rBSzybka
            // 
            this.rBSzybka.AutoSize = true;
            this.rBSzybka.Location = new System.Drawing.Point(15, 20);
            this.rBSzybka.Name = "rBSzybka";
            this.rBSzybka.Size = new System.Drawing.Size(60, 17);
            this.rBSzybka.TabIndex = 0;
            this.rBSzybka.TabStop = true;
            this.rBSzybka.Text = "Szybka";
            this.rBSzybka.UseVisualStyleBackColor = true;
            // 
            // lblMagazyn
            // 
            this.lblMagazyn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMagazyn.AutoSize = true;
            this.lblMagazyn.Location = new System.Drawing.Point(536, 8);
            this.lblMagazyn.Name = "lblMagazyn";
            this.lblMagazyn.Size = new System.Drawing.Size(56, 13);
            this.lblMagazyn.TabIndex = 25;
            this.lblMagazyn.Text = "Magazyn ";
            // 
            // chkSzukajPoKodzieKreskowym
            // 
            this.chkSzukajPoKodzieKreskowym.Location = new System.Drawing.Point(598, 552);
            this.chkSzukajPoKodzieKreskowym.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSzukajPoKodzieKreskowym.Name = "chkSzukajPoKodzieKreskowym";
            this.chkSzukajPoKodzieKreskowym.Size = new System.Drawing.Size(204, 25);
            this.chkSzukajPoKodzieKreskowym.TabIndex = 38;
            this.chkSzukajPoKodzieKreskowym.Text = "Szukaj po kodzie kreskowym (EAN)";
            // 
            // mTxtIleSzybka
            // 
            this.mTxtIleSzybka.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTxtIleSzybka.Location = new System.Drawing.Point(598, 523);
            this.mTxtIleSzybka.Mask = "000";
            this.mTxtIleSzybka.Name = "mTxtIleSzybka";
            this.mTxtIleSzybka.Size = new System.Drawing.Size(590, 20);
            this.mTxtIleSzybka.TabIndex = 29;
            // 
            // chkZbierzRozmiary
            // 
            this.chkZbierzRozmiary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkZbierzRozmiary.AutoSize = true;
            this.chkZbierzRozmiary.Location = new System.Drawing.Point(598, 493);
            this.chkZbierzRozmiary.Name = "chkZbierzRozmiary";
            this.chkZbierzRozmiary.Size = new System.Drawing.Size(590, 24);
            this.chkZbierzRozmiary.TabIndex = 31;
            this.chkZbierzRozmiary.Text = "Nie pobieraj rozmiarów dla produktu";
            this.chkZbierzRozmiary.UseVisualStyleBackColor = true;
            // 
            // lblIleSzybka
            // 
            this.lblIleSzybka.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIleSzybka.AutoSize = true;
            this.lblIleSzybka.Location = new System.Drawing.Point(398, 528);
            this.lblIleSzybka.Name = "lblIleSzybka";
            this.lblIleSzybka.Size = new System.Drawing.Size(194, 13);
            this.lblIleSzybka.TabIndex = 28;
            this.lblIleSzybka.Text = "Ilość linii wysyłanych metodą szybką:";
            // 
            // chkSymbolNaKreskowy
            // 
            this.chkSymbolNaKreskowy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSymbolNaKreskowy.AutoSize = true;
            this.chkSymbolNaKreskowy.Location = new System.Drawing.Point(598, 403);
            this.chkSymbolNaKreskowy.Name = "chkSymbolNaKreskowy";
            this.chkSymbolNaKreskowy.Size = new System.Drawing.Size(590, 24);
            this.chkSymbolNaKreskowy.TabIndex = 33;
            this.chkSymbolNaKreskowy.Text = "Zamień symbol na kod kreskowy";
            this.chkSymbolNaKreskowy.UseVisualStyleBackColor = true;
            // 
            // chkNieAktProdWBazie
            // 
            this.chkNieAktProdWBazie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNieAktProdWBazie.AutoSize = true;
            this.chkNieAktProdWBazie.Location = new System.Drawing.Point(598, 463);
            this.chkNieAktProdWBazie.Name = "chkNieAktProdWBazie";
            this.chkNieAktProdWBazie.Size = new System.Drawing.Size(590, 24);
            this.chkNieAktProdWBazie.TabIndex = 30;
            this.chkNieAktProdWBazie.Text = "Nie aktualizuj produktów w bazie";
            this.chkNieAktProdWBazie.UseVisualStyleBackColor = true;
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(598, 3);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(590, 21);
            this.cbMagazyn.TabIndex = 24;
            // 
            // chkMapowaniePriorytet
            // 
            this.chkMapowaniePriorytet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMapowaniePriorytet.AutoSize = true;
            this.chkMapowaniePriorytet.Location = new System.Drawing.Point(598, 373);
            this.chkMapowaniePriorytet.Name = "chkMapowaniePriorytet";
            this.chkMapowaniePriorytet.Size = new System.Drawing.Size(590, 24);
            this.chkMapowaniePriorytet.TabIndex = 32;
            this.chkMapowaniePriorytet.Text = "Wysyłaj mapowowanie kategorii w pierwszej kolejności";
            this.chkMapowaniePriorytet.UseVisualStyleBackColor = true;
            // 
            // cbVATEU
            // 
            this.cbVATEU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVATEU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVATEU.FormattingEnabled = true;
            this.cbVATEU.Items.AddRange(new object[] {
            "Doliczaj podatek do ceny towarów",
            "Zastosuj stawkę 0, dla towarów (VAT EU)"});
            this.cbVATEU.Location = new System.Drawing.Point(598, 313);
            this.cbVATEU.Name = "cbVATEU";
            this.cbVATEU.Size = new System.Drawing.Size(590, 21);
            this.cbVATEU.TabIndex = 36;
            // 
            // chkKatDystrybutor
            // 
            this.chkKatDystrybutor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKatDystrybutor.AutoSize = true;
            this.chkKatDystrybutor.Location = new System.Drawing.Point(598, 433);
            this.chkKatDystrybutor.Name = "chkKatDystrybutor";
            this.chkKatDystrybutor.Size = new System.Drawing.Size(590, 24);
            this.chkKatDystrybutor.TabIndex = 26;
            this.chkKatDystrybutor.Text = "Wysyłaj dystrybutora jako kategorie główną";
            this.chkKatDystrybutor.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(550, 318);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "VAT EU";
            // 
            // chkTylkoNowe
            // 
            this.chkTylkoNowe.AutoSize = true;
            this.chkTylkoNowe.Location = new System.Drawing.Point(598, 163);
            this.chkTylkoNowe.Name = "chkTylkoNowe";
            this.chkTylkoNowe.Size = new System.Drawing.Size(134, 17);
            this.chkTylkoNowe.TabIndex = 39;
            this.chkTylkoNowe.Text = "Tylko nowe produkty";
            this.chkTylkoNowe.UseVisualStyleBackColor = true;
            this.chkTylkoNowe.CheckedChanged += new System.EventHandler(this.chkTylkoNowe_CheckedChanged);
            // 
            // chkTylkoZaktualizowane
            // 
            this.chkTylkoZaktualizowane.AutoSize = true;
            this.chkTylkoZaktualizowane.Location = new System.Drawing.Point(598, 133);
            this.chkTylkoZaktualizowane.Name = "chkTylkoZaktualizowane";
            this.chkTylkoZaktualizowane.Size = new System.Drawing.Size(135, 17);
            this.chkTylkoZaktualizowane.TabIndex = 5;
            this.chkTylkoZaktualizowane.Text = "Tylko zaktualizowane";
            this.chkTylkoZaktualizowane.UseVisualStyleBackColor = true;
            this.chkTylkoZaktualizowane.CheckedChanged += new System.EventHandler(this.chkTylkoZaktualizowane_CheckedChanged);
            // 
            // cbWaluta
            // 
            this.cbWaluta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWaluta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWaluta.FormattingEnabled = true;
            this.cbWaluta.Location = new System.Drawing.Point(598, 283);
            this.cbWaluta.Name = "cbWaluta";
            this.cbWaluta.Size = new System.Drawing.Size(590, 21);
            this.cbWaluta.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(545, 288);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Waluta:";
            // 
            // cBstanCena
            // 
            this.cBstanCena.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cBstanCena.AutoSize = true;
            this.cBstanCena.Location = new System.Drawing.Point(598, 343);
            this.cBstanCena.Name = "cBstanCena";
            this.cBstanCena.Size = new System.Drawing.Size(590, 24);
            this.cBstanCena.TabIndex = 26;
            this.cBstanCena.Text = "Jeśli stan > 0, to nie aktualizuj cen";
            this.cBstanCena.UseVisualStyleBackColor = true;
            // 
            // chkPorownaj
            // 
            this.chkPorownaj.AutoSize = true;
            this.chkPorownaj.Location = new System.Drawing.Point(598, 193);
            this.chkPorownaj.Name = "chkPorownaj";
            this.chkPorownaj.Size = new System.Drawing.Size(220, 17);
            this.chkPorownaj.TabIndex = 3;
            this.chkPorownaj.Text = "Porównaj ceny dystrybutorów po EAN";
            this.chkPorownaj.UseVisualStyleBackColor = true;
            // 
            // chkNazwa2opis
            // 
            this.chkNazwa2opis.AutoSize = true;
            this.chkNazwa2opis.Location = new System.Drawing.Point(598, 223);
            this.chkNazwa2opis.Name = "chkNazwa2opis";
            this.chkNazwa2opis.Size = new System.Drawing.Size(164, 17);
            this.chkNazwa2opis.TabIndex = 4;
            this.chkNazwa2opis.Text = "Nazwa produktu jako Opis";
            this.chkNazwa2opis.UseVisualStyleBackColor = true;
            // 
            // cbJezyk
            // 
            this.cbJezyk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJezyk.FormattingEnabled = true;
            this.cbJezyk.Location = new System.Drawing.Point(598, 253);
            this.cbJezyk.Name = "cbJezyk";
            this.cbJezyk.Size = new System.Drawing.Size(590, 21);
            this.cbJezyk.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(556, 258);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "Język:";
            // 
            // cbPoCzym
            // 
            this.cbPoCzym.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPoCzym.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPoCzym.FormattingEnabled = true;
            this.cbPoCzym.Items.AddRange(new object[] {
            "Doliczaj podatek do ceny towarów",
            "Zastosuj stawkę 0, dla towarów (VAT EU)"});
            this.cbPoCzym.Location = new System.Drawing.Point(598, 613);
            this.cbPoCzym.Name = "cbPoCzym";
            this.cbPoCzym.Size = new System.Drawing.Size(590, 21);
            this.cbPoCzym.TabIndex = 41;
            this.cbPoCzym.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lbPoCzym
            // 
            this.lbPoCzym.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbPoCzym.AutoSize = true;
            this.lbPoCzym.Location = new System.Drawing.Point(451, 618);
            this.lbPoCzym.Name = "lbPoCzym";
            this.lbPoCzym.Size = new System.Drawing.Size(141, 13);
            this.lbPoCzym.TabIndex = 42;
            this.lbPoCzym.Text = "Wyszukiwanie produktów";
            // 
            // chkRemoveNotExistsProducts
            // 
            this.chkRemoveNotExistsProducts.AutoSize = true;
            this.chkRemoveNotExistsProducts.Location = new System.Drawing.Point(597, 642);
            this.chkRemoveNotExistsProducts.Margin = new System.Windows.Forms.Padding(2);
            this.chkRemoveNotExistsProducts.Name = "chkRemoveNotExistsProducts";
            this.chkRemoveNotExistsProducts.Size = new System.Drawing.Size(292, 17);
            this.chkRemoveNotExistsProducts.TabIndex = 43;
            this.chkRemoveNotExistsProducts.Text = "Usuwa produkty nieistniejące z aktualizacji szybkiej ";
            this.chkRemoveNotExistsProducts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRemoveNotExistsProducts.UseVisualStyleBackColor = true;
            // 
            // gbUstawienia
            // 
            this.gbUstawienia.Controls.Add(this.tCMain);
            this.gbUstawienia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUstawienia.Location = new System.Drawing.Point(3, 3);
            this.gbUstawienia.Name = "gbUstawienia";
            this.gbUstawienia.Padding = new System.Windows.Forms.Padding(10);
            this.gbUstawienia.Size = new System.Drawing.Size(1225, 623);
            this.gbUstawienia.TabIndex = 1;
            this.gbUstawienia.TabStop = false;
            this.gbUstawienia.Text = "Ustawienia";
            // 
            // tCMain
            // 
            this.tCMain.Controls.Add(this.tabSklepy);
            this.tCMain.Controls.Add(tabPage2);
            this.tCMain.Controls.Add(this.tabOpcjeAktualizacji);
            this.tCMain.Controls.Add(this.tabDostepnosc);
            this.tCMain.Controls.Add(this.tabProducent);
            this.tCMain.Controls.Add(this.tabOpis);
            this.tCMain.Controls.Add(this.tabZaokraglij);
            this.tCMain.Controls.Add(tabPage1);
            this.tCMain.Controls.Add(this.tbSMTP);
            this.tCMain.Controls.Add(this.tabError);
            this.tCMain.Controls.Add(this.tabZam);
            this.tCMain.Controls.Add(this.tabInne);
            this.tCMain.Controls.Add(this.tabFlag);
            this.tCMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCMain.Location = new System.Drawing.Point(10, 25);
            this.tCMain.Name = "tCMain";
            this.tCMain.SelectedIndex = 0;
            this.tCMain.Size = new System.Drawing.Size(1205, 588);
            this.tCMain.TabIndex = 13;
            this.tCMain.SelectedIndexChanged += new System.EventHandler(this.tCMain_SelectedIndexChanged);
            // 
            // tabSklepy
            // 
            this.tabSklepy.Controls.Add(this.dGsklepy);
            this.tabSklepy.Location = new System.Drawing.Point(4, 22);
            this.tabSklepy.Name = "tabSklepy";
            this.tabSklepy.Padding = new System.Windows.Forms.Padding(3);
            this.tabSklepy.Size = new System.Drawing.Size(1197, 562);
            this.tabSklepy.TabIndex = 5;
            this.tabSklepy.Text = "Sklepy";
            this.tabSklepy.UseVisualStyleBackColor = true;
            // 
            // dGsklepy
            // 
            this.dGsklepy.AllowUserToAddRows = false;
            this.dGsklepy.AllowUserToDeleteRows = false;
            this.dGsklepy.AllowUserToOrderColumns = true;
            this.dGsklepy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGsklepy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGsklepy.ContextMenuStrip = this.contextMenuStrip1;
            this.dGsklepy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGsklepy.Location = new System.Drawing.Point(3, 3);
            this.dGsklepy.MultiSelect = false;
            this.dGsklepy.Name = "dGsklepy";
            this.dGsklepy.RowHeadersWidth = 51;
            this.dGsklepy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGsklepy.Size = new System.Drawing.Size(1191, 556);
            this.dGsklepy.TabIndex = 0;
            this.dGsklepy.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGsklepy_CellValidating);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktualizujUstawieniaToolStripMenuItem,
            this.dodajNoweUstawieniaToolStripMenuItem,
            this.usuńUstawieniaToolStripMenuItem,
            this.załadujUstawieniaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(201, 108);
            // 
            // aktualizujUstawieniaToolStripMenuItem
            // 
            this.aktualizujUstawieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aktualizujUstawieniaToolStripMenuItem.Image")));
            this.aktualizujUstawieniaToolStripMenuItem.Name = "aktualizujUstawieniaToolStripMenuItem";
            this.aktualizujUstawieniaToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
            this.aktualizujUstawieniaToolStripMenuItem.Text = "Aktualizuj ustawienia";
            this.aktualizujUstawieniaToolStripMenuItem.Visible = false;
            this.aktualizujUstawieniaToolStripMenuItem.Click += new System.EventHandler(this.aktualizujUstawieniaToolStripMenuItem_Click);
            // 
            // dodajNoweUstawieniaToolStripMenuItem
            // 
            this.dodajNoweUstawieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajNoweUstawieniaToolStripMenuItem.Image")));
            this.dodajNoweUstawieniaToolStripMenuItem.Name = "dodajNoweUstawieniaToolStripMenuItem";
            this.dodajNoweUstawieniaToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
            this.dodajNoweUstawieniaToolStripMenuItem.Text = "Dodaj nowe ustawienia";
            this.dodajNoweUstawieniaToolStripMenuItem.Click += new System.EventHandler(this.dodajNoweUstawieniaToolStripMenuItem_Click);
            // 
            // usuńUstawieniaToolStripMenuItem
            // 
            this.usuńUstawieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usuńUstawieniaToolStripMenuItem.Image")));
            this.usuńUstawieniaToolStripMenuItem.Name = "usuńUstawieniaToolStripMenuItem";
            this.usuńUstawieniaToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
            this.usuńUstawieniaToolStripMenuItem.Text = "Usuń ustawienia";
            this.usuńUstawieniaToolStripMenuItem.Click += new System.EventHandler(this.usuńUstawieniaToolStripMenuItem_Click);
            // 
            // załadujUstawieniaToolStripMenuItem
            // 
            this.załadujUstawieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("załadujUstawieniaToolStripMenuItem.Image")));
            this.załadujUstawieniaToolStripMenuItem.Name = "załadujUstawieniaToolStripMenuItem";
            this.załadujUstawieniaToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
            this.załadujUstawieniaToolStripMenuItem.Text = "Załaduj ustawienia";
            this.załadujUstawieniaToolStripMenuItem.Click += new System.EventHandler(this.załadujUstawieniaToolStripMenuItem_Click);
            // 
            // tabOpcjeAktualizacji
            // 
            this.tabOpcjeAktualizacji.Controls.Add(this.gBMetodaDokladna);
            this.tabOpcjeAktualizacji.Controls.Add(this.gBMetodaSzybka);
            this.tabOpcjeAktualizacji.Controls.Add(this.lbInfo);
            this.tabOpcjeAktualizacji.Location = new System.Drawing.Point(4, 22);
            this.tabOpcjeAktualizacji.Name = "tabOpcjeAktualizacji";
            this.tabOpcjeAktualizacji.Padding = new System.Windows.Forms.Padding(3);
            this.tabOpcjeAktualizacji.Size = new System.Drawing.Size(1197, 562);
            this.tabOpcjeAktualizacji.TabIndex = 11;
            this.tabOpcjeAktualizacji.Text = "Opcje aktualizacji";
            this.tabOpcjeAktualizacji.UseVisualStyleBackColor = true;
            // 
            // gBMetodaDokladna
            // 
            this.gBMetodaDokladna.Controls.Add(this.chkCzyWymiary);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyPriorytety);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyCzasDostepnosci);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyDostepnosci);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyWidok);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyEAN);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyWaga);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyStan);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyCenaSRP);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyCena);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyJM);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyVAT);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyKategoria);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyProducent);
            this.gBMetodaDokladna.Controls.Add(this.chkCzySEO);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyKrotkiOpis);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyOpis);
            this.gBMetodaDokladna.Controls.Add(this.chkCzyNazwa);
            this.gBMetodaDokladna.Location = new System.Drawing.Point(416, 58);
            this.gBMetodaDokladna.Name = "gBMetodaDokladna";
            this.gBMetodaDokladna.Size = new System.Drawing.Size(368, 398);
            this.gBMetodaDokladna.TabIndex = 2;
            this.gBMetodaDokladna.TabStop = false;
            this.gBMetodaDokladna.Text = "metoda dokładna";
            // 
            // chkCzyWymiary
            // 
            this.chkCzyWymiary.AutoSize = true;
            this.chkCzyWymiary.Location = new System.Drawing.Point(37, 375);
            this.chkCzyWymiary.Margin = new System.Windows.Forms.Padding(4);
            this.chkCzyWymiary.Name = "chkCzyWymiary";
            this.chkCzyWymiary.Size = new System.Drawing.Size(194, 17);
            this.chkCzyWymiary.TabIndex = 31;
            this.chkCzyWymiary.Text = "Aktualizacja wymiarów produktu";
            this.chkCzyWymiary.UseVisualStyleBackColor = true;
            // 
            // chkCzyPriorytety
            // 
            this.chkCzyPriorytety.AutoSize = true;
            this.chkCzyPriorytety.Location = new System.Drawing.Point(37, 356);
            this.chkCzyPriorytety.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyPriorytety.Name = "chkCzyPriorytety";
            this.chkCzyPriorytety.Size = new System.Drawing.Size(251, 17);
            this.chkCzyPriorytety.TabIndex = 30;
            this.chkCzyPriorytety.Text = "Aktualizacja priorytetów (dokładna i szybka)";
            this.chkCzyPriorytety.UseVisualStyleBackColor = true;
            // 
            // chkCzyCzasDostepnosci
            // 
            this.chkCzyCzasDostepnosci.AutoSize = true;
            this.chkCzyCzasDostepnosci.Location = new System.Drawing.Point(37, 335);
            this.chkCzyCzasDostepnosci.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyCzasDostepnosci.Name = "chkCzyCzasDostepnosci";
            this.chkCzyCzasDostepnosci.Size = new System.Drawing.Size(165, 17);
            this.chkCzyCzasDostepnosci.TabIndex = 29;
            this.chkCzyCzasDostepnosci.Text = "Aktualizacja czasu realizacji";
            this.chkCzyCzasDostepnosci.UseVisualStyleBackColor = true;
            // 
            // chkCzyDostepnosci
            // 
            this.chkCzyDostepnosci.AutoSize = true;
            this.chkCzyDostepnosci.Location = new System.Drawing.Point(37, 314);
            this.chkCzyDostepnosci.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyDostepnosci.Name = "chkCzyDostepnosci";
            this.chkCzyDostepnosci.Size = new System.Drawing.Size(194, 17);
            this.chkCzyDostepnosci.TabIndex = 28;
            this.chkCzyDostepnosci.Text = "Aktualizacja statusu dostępności";
            this.chkCzyDostepnosci.UseVisualStyleBackColor = true;
            // 
            // chkCzyWidok
            // 
            this.chkCzyWidok.AutoSize = true;
            this.chkCzyWidok.Location = new System.Drawing.Point(37, 293);
            this.chkCzyWidok.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyWidok.Name = "chkCzyWidok";
            this.chkCzyWidok.Size = new System.Drawing.Size(153, 17);
            this.chkCzyWidok.TabIndex = 27;
            this.chkCzyWidok.Text = "Aktualizacja widoczności";
            this.chkCzyWidok.UseVisualStyleBackColor = true;
            // 
            // chkCzyEAN
            // 
            this.chkCzyEAN.AutoSize = true;
            this.chkCzyEAN.Location = new System.Drawing.Point(37, 272);
            this.chkCzyEAN.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyEAN.Name = "chkCzyEAN";
            this.chkCzyEAN.Size = new System.Drawing.Size(141, 17);
            this.chkCzyEAN.TabIndex = 26;
            this.chkCzyEAN.Text = "Aktualizacja kodu EAN";
            this.chkCzyEAN.UseVisualStyleBackColor = true;
            // 
            // chkCzyWaga
            // 
            this.chkCzyWaga.AutoSize = true;
            this.chkCzyWaga.Location = new System.Drawing.Point(37, 251);
            this.chkCzyWaga.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyWaga.Name = "chkCzyWaga";
            this.chkCzyWaga.Size = new System.Drawing.Size(115, 17);
            this.chkCzyWaga.TabIndex = 25;
            this.chkCzyWaga.Text = "Aktualizacja wagi";
            this.chkCzyWaga.UseVisualStyleBackColor = true;
            // 
            // chkCzyStan
            // 
            this.chkCzyStan.AutoSize = true;
            this.chkCzyStan.Location = new System.Drawing.Point(37, 230);
            this.chkCzyStan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyStan.Name = "chkCzyStan";
            this.chkCzyStan.Size = new System.Drawing.Size(116, 17);
            this.chkCzyStan.TabIndex = 24;
            this.chkCzyStan.Text = "Aktualizacja ilości";
            this.chkCzyStan.UseVisualStyleBackColor = true;
            // 
            // chkCzyCenaSRP
            // 
            this.chkCzyCenaSRP.AutoSize = true;
            this.chkCzyCenaSRP.Location = new System.Drawing.Point(37, 209);
            this.chkCzyCenaSRP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyCenaSRP.Name = "chkCzyCenaSRP";
            this.chkCzyCenaSRP.Size = new System.Drawing.Size(135, 17);
            this.chkCzyCenaSRP.TabIndex = 23;
            this.chkCzyCenaSRP.Text = "Aktualizacja ceny SRP";
            this.chkCzyCenaSRP.UseVisualStyleBackColor = true;
            // 
            // chkCzyCena
            // 
            this.chkCzyCena.AutoSize = true;
            this.chkCzyCena.Location = new System.Drawing.Point(37, 188);
            this.chkCzyCena.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyCena.Name = "chkCzyCena";
            this.chkCzyCena.Size = new System.Drawing.Size(113, 17);
            this.chkCzyCena.TabIndex = 22;
            this.chkCzyCena.Text = "Aktualizacja ceny";
            this.chkCzyCena.UseVisualStyleBackColor = true;
            // 
            // chkCzyJM
            // 
            this.chkCzyJM.AutoSize = true;
            this.chkCzyJM.Location = new System.Drawing.Point(37, 167);
            this.chkCzyJM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyJM.Name = "chkCzyJM";
            this.chkCzyJM.Size = new System.Drawing.Size(168, 17);
            this.chkCzyJM.TabIndex = 21;
            this.chkCzyJM.Text = "Aktualizacja jednostki miary";
            this.chkCzyJM.UseVisualStyleBackColor = true;
            // 
            // chkCzyVAT
            // 
            this.chkCzyVAT.AutoSize = true;
            this.chkCzyVAT.Location = new System.Drawing.Point(37, 144);
            this.chkCzyVAT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyVAT.Name = "chkCzyVAT";
            this.chkCzyVAT.Size = new System.Drawing.Size(144, 17);
            this.chkCzyVAT.TabIndex = 20;
            this.chkCzyVAT.Text = "Aktualizacja stawki VAT";
            this.chkCzyVAT.UseVisualStyleBackColor = true;
            // 
            // chkCzyKategoria
            // 
            this.chkCzyKategoria.AutoSize = true;
            this.chkCzyKategoria.Location = new System.Drawing.Point(37, 123);
            this.chkCzyKategoria.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyKategoria.Name = "chkCzyKategoria";
            this.chkCzyKategoria.Size = new System.Drawing.Size(136, 17);
            this.chkCzyKategoria.TabIndex = 19;
            this.chkCzyKategoria.Text = "Aktualizacja kategorii";
            this.chkCzyKategoria.UseVisualStyleBackColor = true;
            // 
            // chkCzyProducent
            // 
            this.chkCzyProducent.AutoSize = true;
            this.chkCzyProducent.Location = new System.Drawing.Point(37, 102);
            this.chkCzyProducent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyProducent.Name = "chkCzyProducent";
            this.chkCzyProducent.Size = new System.Drawing.Size(150, 17);
            this.chkCzyProducent.TabIndex = 18;
            this.chkCzyProducent.Text = "Aktualizacja producenta";
            this.chkCzyProducent.UseVisualStyleBackColor = true;
            // 
            // chkCzySEO
            // 
            this.chkCzySEO.AutoSize = true;
            this.chkCzySEO.Location = new System.Drawing.Point(37, 81);
            this.chkCzySEO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzySEO.Name = "chkCzySEO";
            this.chkCzySEO.Size = new System.Drawing.Size(111, 17);
            this.chkCzySEO.TabIndex = 17;
            this.chkCzySEO.Text = "Aktualizacja SEO";
            this.chkCzySEO.UseVisualStyleBackColor = true;
            // 
            // chkCzyKrotkiOpis
            // 
            this.chkCzyKrotkiOpis.AutoSize = true;
            this.chkCzyKrotkiOpis.Location = new System.Drawing.Point(37, 60);
            this.chkCzyKrotkiOpis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyKrotkiOpis.Name = "chkCzyKrotkiOpis";
            this.chkCzyKrotkiOpis.Size = new System.Drawing.Size(172, 17);
            this.chkCzyKrotkiOpis.TabIndex = 16;
            this.chkCzyKrotkiOpis.Text = "Aktualizacja krótkiego opisu";
            this.chkCzyKrotkiOpis.UseVisualStyleBackColor = true;
            // 
            // chkCzyOpis
            // 
            this.chkCzyOpis.AutoSize = true;
            this.chkCzyOpis.Location = new System.Drawing.Point(37, 39);
            this.chkCzyOpis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyOpis.Name = "chkCzyOpis";
            this.chkCzyOpis.Size = new System.Drawing.Size(119, 17);
            this.chkCzyOpis.TabIndex = 2;
            this.chkCzyOpis.Text = "Aktualizacja opisu";
            this.chkCzyOpis.UseVisualStyleBackColor = true;
            // 
            // chkCzyNazwa
            // 
            this.chkCzyNazwa.AutoSize = true;
            this.chkCzyNazwa.Location = new System.Drawing.Point(37, 18);
            this.chkCzyNazwa.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyNazwa.Name = "chkCzyNazwa";
            this.chkCzyNazwa.Size = new System.Drawing.Size(122, 17);
            this.chkCzyNazwa.TabIndex = 1;
            this.chkCzyNazwa.Text = "Aktualizacja nazwy";
            this.chkCzyNazwa.UseVisualStyleBackColor = true;
            // 
            // gBMetodaSzybka
            // 
            this.gBMetodaSzybka.Controls.Add(this.chkCzyDodatkoweOpcjeProduktu);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyPolecany);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyCzasSzybka);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyStatusSzybka);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyWidokSzybka);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyStanSzybka);
            this.gBMetodaSzybka.Controls.Add(this.chkCzySRPSzybka);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyCenaSzybka);
            this.gBMetodaSzybka.Controls.Add(this.chkCzyVATSzybka);
            this.gBMetodaSzybka.Location = new System.Drawing.Point(40, 58);
            this.gBMetodaSzybka.Name = "gBMetodaSzybka";
            this.gBMetodaSzybka.Size = new System.Drawing.Size(354, 398);
            this.gBMetodaSzybka.TabIndex = 1;
            this.gBMetodaSzybka.TabStop = false;
            this.gBMetodaSzybka.Text = "metoda szybka";
            // 
            // chkCzyDodatkoweOpcjeProduktu
            // 
            this.chkCzyDodatkoweOpcjeProduktu.AutoSize = true;
            this.chkCzyDodatkoweOpcjeProduktu.Location = new System.Drawing.Point(42, 191);
            this.chkCzyDodatkoweOpcjeProduktu.Name = "chkCzyDodatkoweOpcjeProduktu";
            this.chkCzyDodatkoweOpcjeProduktu.Size = new System.Drawing.Size(329, 17);
            this.chkCzyDodatkoweOpcjeProduktu.TabIndex = 21;
            this.chkCzyDodatkoweOpcjeProduktu.Text = "Aktualizacja dodatkowych parametrów ( szybka i dokładna)";
            this.chkCzyDodatkoweOpcjeProduktu.UseVisualStyleBackColor = true;
            // 
            // chkCzyPolecany
            // 
            this.chkCzyPolecany.AutoSize = true;
            this.chkCzyPolecany.Location = new System.Drawing.Point(42, 167);
            this.chkCzyPolecany.Margin = new System.Windows.Forms.Padding(4);
            this.chkCzyPolecany.Name = "chkCzyPolecany";
            this.chkCzyPolecany.Size = new System.Drawing.Size(237, 17);
            this.chkCzyPolecany.TabIndex = 20;
            this.chkCzyPolecany.Text = "Aktualizacja polecany (szybka i dokładna)";
            this.chkCzyPolecany.UseVisualStyleBackColor = true;
            // 
            // chkCzyCzasSzybka
            // 
            this.chkCzyCzasSzybka.AutoSize = true;
            this.chkCzyCzasSzybka.Location = new System.Drawing.Point(42, 144);
            this.chkCzyCzasSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyCzasSzybka.Name = "chkCzyCzasSzybka";
            this.chkCzyCzasSzybka.Size = new System.Drawing.Size(165, 17);
            this.chkCzyCzasSzybka.TabIndex = 19;
            this.chkCzyCzasSzybka.Text = "Aktualizacja czasu realizacji";
            this.chkCzyCzasSzybka.UseVisualStyleBackColor = true;
            // 
            // chkCzyStatusSzybka
            // 
            this.chkCzyStatusSzybka.AutoSize = true;
            this.chkCzyStatusSzybka.Location = new System.Drawing.Point(42, 123);
            this.chkCzyStatusSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyStatusSzybka.Name = "chkCzyStatusSzybka";
            this.chkCzyStatusSzybka.Size = new System.Drawing.Size(194, 17);
            this.chkCzyStatusSzybka.TabIndex = 18;
            this.chkCzyStatusSzybka.Text = "Aktualizacja statusu dostępności";
            this.chkCzyStatusSzybka.UseVisualStyleBackColor = true;
            // 
            // chkCzyWidokSzybka
            // 
            this.chkCzyWidokSzybka.AutoSize = true;
            this.chkCzyWidokSzybka.Location = new System.Drawing.Point(42, 102);
            this.chkCzyWidokSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyWidokSzybka.Name = "chkCzyWidokSzybka";
            this.chkCzyWidokSzybka.Size = new System.Drawing.Size(153, 17);
            this.chkCzyWidokSzybka.TabIndex = 17;
            this.chkCzyWidokSzybka.Text = "Aktualizacja widoczności";
            this.chkCzyWidokSzybka.UseVisualStyleBackColor = true;
            // 
            // chkCzyStanSzybka
            // 
            this.chkCzyStanSzybka.AutoSize = true;
            this.chkCzyStanSzybka.Location = new System.Drawing.Point(42, 81);
            this.chkCzyStanSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyStanSzybka.Name = "chkCzyStanSzybka";
            this.chkCzyStanSzybka.Size = new System.Drawing.Size(116, 17);
            this.chkCzyStanSzybka.TabIndex = 16;
            this.chkCzyStanSzybka.Text = "Aktualizacja ilości";
            this.chkCzyStanSzybka.UseVisualStyleBackColor = true;
            // 
            // chkCzySRPSzybka
            // 
            this.chkCzySRPSzybka.AutoSize = true;
            this.chkCzySRPSzybka.Location = new System.Drawing.Point(42, 60);
            this.chkCzySRPSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzySRPSzybka.Name = "chkCzySRPSzybka";
            this.chkCzySRPSzybka.Size = new System.Drawing.Size(135, 17);
            this.chkCzySRPSzybka.TabIndex = 15;
            this.chkCzySRPSzybka.Text = "Aktualizacja ceny SRP";
            this.chkCzySRPSzybka.UseVisualStyleBackColor = true;
            // 
            // chkCzyCenaSzybka
            // 
            this.chkCzyCenaSzybka.AutoSize = true;
            this.chkCzyCenaSzybka.Location = new System.Drawing.Point(42, 39);
            this.chkCzyCenaSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyCenaSzybka.Name = "chkCzyCenaSzybka";
            this.chkCzyCenaSzybka.Size = new System.Drawing.Size(113, 17);
            this.chkCzyCenaSzybka.TabIndex = 8;
            this.chkCzyCenaSzybka.Text = "Aktualizacja ceny";
            this.chkCzyCenaSzybka.UseVisualStyleBackColor = true;
            // 
            // chkCzyVATSzybka
            // 
            this.chkCzyVATSzybka.AutoSize = true;
            this.chkCzyVATSzybka.Location = new System.Drawing.Point(42, 18);
            this.chkCzyVATSzybka.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCzyVATSzybka.Name = "chkCzyVATSzybka";
            this.chkCzyVATSzybka.Size = new System.Drawing.Size(144, 17);
            this.chkCzyVATSzybka.TabIndex = 6;
            this.chkCzyVATSzybka.Text = "Aktualizacja stawki VAT";
            this.chkCzyVATSzybka.UseVisualStyleBackColor = true;
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.ForeColor = System.Drawing.Color.Red;
            this.lbInfo.Location = new System.Drawing.Point(104, 27);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(665, 13);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Uwaga: Działanie aktualizacji wybranych opcji produktów należy sprawdzać dla własn" +
    "ego bezpieczeństwa na jednym produkcie!";
            // 
            // tabDostepnosc
            // 
            this.tabDostepnosc.AutoScroll = true;
            this.tabDostepnosc.AutoScrollMargin = new System.Drawing.Size(40, 40);
            this.tabDostepnosc.Controls.Add(this.tlpDostepnosc);
            this.tabDostepnosc.Location = new System.Drawing.Point(4, 22);
            this.tabDostepnosc.Name = "tabDostepnosc";
            this.tabDostepnosc.Padding = new System.Windows.Forms.Padding(3);
            this.tabDostepnosc.Size = new System.Drawing.Size(1197, 562);
            this.tabDostepnosc.TabIndex = 0;
            this.tabDostepnosc.Text = "Dostępność";
            this.tabDostepnosc.UseVisualStyleBackColor = true;
            // 
            // tlpDostepnosc
            // 
            this.tlpDostepnosc.AutoScroll = true;
            this.tlpDostepnosc.ColumnCount = 2;
            this.tlpDostepnosc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDostepnosc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDostepnosc.Controls.Add(this.nUDStanMini, 1, 10);
            this.tlpDostepnosc.Controls.Add(this.nUDShoperDays, 1, 15);
            this.tlpDostepnosc.Controls.Add(this.chkFiltrujStanPerDystrybutor, 1, 11);
            this.tlpDostepnosc.Controls.Add(this.lbShoperDays, 0, 15);
            this.tlpDostepnosc.Controls.Add(this.lbDostepnosc, 0, 0);
            this.tlpDostepnosc.Controls.Add(this.chkShoperHide, 1, 14);
            this.tlpDostepnosc.Controls.Add(this.cbPoleDostepnosc, 1, 0);
            this.tlpDostepnosc.Controls.Add(this.chkNieUkrywajJezeliStan, 1, 13);
            this.tlpDostepnosc.Controls.Add(this.lbZakupMinimalny, 0, 1);
            this.tlpDostepnosc.Controls.Add(this.cbUkryjPoWapro, 1, 12);
            this.tlpDostepnosc.Controls.Add(this.cbZakupMinimalny, 1, 1);
            this.tlpDostepnosc.Controls.Add(this.lbUkryjPoWapro, 0, 12);
            this.tlpDostepnosc.Controls.Add(this.chkDostepnosc, 1, 2);
            this.tlpDostepnosc.Controls.Add(this.chkUkryjAkt, 1, 3);
            this.tlpDostepnosc.Controls.Add(this.chkWysprzedaz, 1, 4);
            this.tlpDostepnosc.Controls.Add(this.chkWykluczeniaSymbol, 1, 5);
            this.tlpDostepnosc.Controls.Add(this.chkZerujStanNaWirtualnym, 1, 9);
            this.tlpDostepnosc.Controls.Add(this.chkAtrybutZero, 1, 6);
            this.tlpDostepnosc.Controls.Add(this.chkTylkoStan, 1, 8);
            this.tlpDostepnosc.Controls.Add(this.chkWidokUkryty, 1, 7);
            this.tlpDostepnosc.Controls.Add(this.lblStanMini, 0, 10);
            this.tlpDostepnosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDostepnosc.Location = new System.Drawing.Point(3, 3);
            this.tlpDostepnosc.Name = "tlpDostepnosc";
            this.tlpDostepnosc.RowCount = 18;
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDostepnosc.Size = new System.Drawing.Size(1191, 556);
            this.tlpDostepnosc.TabIndex = 12;
            // 
            // nUDStanMini
            // 
            this.nUDStanMini.Location = new System.Drawing.Point(597, 302);
            this.nUDStanMini.Margin = new System.Windows.Forms.Padding(2);
            this.nUDStanMini.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nUDStanMini.Name = "nUDStanMini";
            this.nUDStanMini.Size = new System.Drawing.Size(90, 20);
            this.nUDStanMini.TabIndex = 38;
            // 
            // nUDShoperDays
            // 
            this.nUDShoperDays.Location = new System.Drawing.Point(597, 452);
            this.nUDShoperDays.Margin = new System.Windows.Forms.Padding(2);
            this.nUDShoperDays.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nUDShoperDays.Name = "nUDShoperDays";
            this.nUDShoperDays.Size = new System.Drawing.Size(90, 20);
            this.nUDShoperDays.TabIndex = 44;
            // 
            // chkFiltrujStanPerDystrybutor
            // 
            this.chkFiltrujStanPerDystrybutor.Location = new System.Drawing.Point(598, 333);
            this.chkFiltrujStanPerDystrybutor.Name = "chkFiltrujStanPerDystrybutor";
            this.chkFiltrujStanPerDystrybutor.Size = new System.Drawing.Size(426, 17);
            this.chkFiltrujStanPerDystrybutor.TabIndex = 61;
            this.chkFiltrujStanPerDystrybutor.Text = "Filtruj od stanu per dystrybutor w Cennik --> Dystrybutorzy";
            this.chkFiltrujStanPerDystrybutor.UseVisualStyleBackColor = true;
            this.chkFiltrujStanPerDystrybutor.CheckedChanged += new System.EventHandler(this.chkFiltrujStanPerDystrybutor_CheckedChanged);
            // 
            // lbShoperDays
            // 
            this.lbShoperDays.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbShoperDays.AutoSize = true;
            this.lbShoperDays.Location = new System.Drawing.Point(362, 458);
            this.lbShoperDays.Name = "lbShoperDays";
            this.lbShoperDays.Size = new System.Drawing.Size(230, 13);
            this.lbShoperDays.TabIndex = 43;
            this.lbShoperDays.Text = "Ukywa produkty niezaktualizowane od dni:";
            // 
            // lbDostepnosc
            // 
            this.lbDostepnosc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbDostepnosc.AutoSize = true;
            this.lbDostepnosc.Location = new System.Drawing.Point(524, 8);
            this.lbDostepnosc.Name = "lbDostepnosc";
            this.lbDostepnosc.Size = new System.Drawing.Size(68, 13);
            this.lbDostepnosc.TabIndex = 34;
            this.lbDostepnosc.Text = "Dostępność";
            this.lbDostepnosc.Visible = false;
            // 
            // chkShoperHide
            // 
            this.chkShoperHide.AutoSize = true;
            this.chkShoperHide.Location = new System.Drawing.Point(598, 423);
            this.chkShoperHide.Name = "chkShoperHide";
            this.chkShoperHide.Size = new System.Drawing.Size(512, 17);
            this.chkShoperHide.TabIndex = 42;
            this.chkShoperHide.Text = "Opcja ukrywa produkty niepochodzące z programu i dostępnością różną od 24h (tylko" +
    " Shoper)";
            this.chkShoperHide.UseVisualStyleBackColor = true;
            // 
            // cbPoleDostepnosc
            // 
            this.cbPoleDostepnosc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPoleDostepnosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPoleDostepnosc.FormattingEnabled = true;
            this.cbPoleDostepnosc.Location = new System.Drawing.Point(598, 3);
            this.cbPoleDostepnosc.Name = "cbPoleDostepnosc";
            this.cbPoleDostepnosc.Size = new System.Drawing.Size(590, 21);
            this.cbPoleDostepnosc.TabIndex = 33;
            this.cbPoleDostepnosc.Visible = false;
            // 
            // chkNieUkrywajJezeliStan
            // 
            this.chkNieUkrywajJezeliStan.AutoSize = true;
            this.chkNieUkrywajJezeliStan.Location = new System.Drawing.Point(598, 393);
            this.chkNieUkrywajJezeliStan.Name = "chkNieUkrywajJezeliStan";
            this.chkNieUkrywajJezeliStan.Size = new System.Drawing.Size(263, 17);
            this.chkNieUkrywajJezeliStan.TabIndex = 41;
            this.chkNieUkrywajJezeliStan.Text = "Nie ukrywaj jeżeli stan na magazynie głównym";
            this.chkNieUkrywajJezeliStan.UseVisualStyleBackColor = true;
            this.chkNieUkrywajJezeliStan.Visible = false;
            // 
            // lbZakupMinimalny
            // 
            this.lbZakupMinimalny.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbZakupMinimalny.AutoSize = true;
            this.lbZakupMinimalny.Location = new System.Drawing.Point(498, 38);
            this.lbZakupMinimalny.Name = "lbZakupMinimalny";
            this.lbZakupMinimalny.Size = new System.Drawing.Size(94, 13);
            this.lbZakupMinimalny.TabIndex = 36;
            this.lbZakupMinimalny.Text = "Zakup minimalny";
            this.lbZakupMinimalny.Visible = false;
            // 
            // cbUkryjPoWapro
            // 
            this.cbUkryjPoWapro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUkryjPoWapro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUkryjPoWapro.FormattingEnabled = true;
            this.cbUkryjPoWapro.Location = new System.Drawing.Point(598, 363);
            this.cbUkryjPoWapro.Name = "cbUkryjPoWapro";
            this.cbUkryjPoWapro.Size = new System.Drawing.Size(590, 21);
            this.cbUkryjPoWapro.TabIndex = 40;
            this.cbUkryjPoWapro.Visible = false;
            // 
            // cbZakupMinimalny
            // 
            this.cbZakupMinimalny.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbZakupMinimalny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZakupMinimalny.FormattingEnabled = true;
            this.cbZakupMinimalny.Location = new System.Drawing.Point(598, 33);
            this.cbZakupMinimalny.Name = "cbZakupMinimalny";
            this.cbZakupMinimalny.Size = new System.Drawing.Size(590, 21);
            this.cbZakupMinimalny.TabIndex = 35;
            this.cbZakupMinimalny.Visible = false;
            // 
            // lbUkryjPoWapro
            // 
            this.lbUkryjPoWapro.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbUkryjPoWapro.AutoSize = true;
            this.lbUkryjPoWapro.Location = new System.Drawing.Point(487, 368);
            this.lbUkryjPoWapro.Name = "lbUkryjPoWapro";
            this.lbUkryjPoWapro.Size = new System.Drawing.Size(105, 13);
            this.lbUkryjPoWapro.TabIndex = 39;
            this.lbUkryjPoWapro.Text = "Ukryj po (WF-MAG)";
            this.lbUkryjPoWapro.Visible = false;
            // 
            // chkDostepnosc
            // 
            this.chkDostepnosc.AutoSize = true;
            this.chkDostepnosc.Location = new System.Drawing.Point(598, 63);
            this.chkDostepnosc.Name = "chkDostepnosc";
            this.chkDostepnosc.Size = new System.Drawing.Size(272, 17);
            this.chkDostepnosc.TabIndex = 1;
            this.chkDostepnosc.Text = "Jeżeli brak dostępności ukryj produkt w sklepie.";
            this.chkDostepnosc.UseVisualStyleBackColor = true;
            // 
            // chkUkryjAkt
            // 
            this.chkUkryjAkt.AutoSize = true;
            this.chkUkryjAkt.Location = new System.Drawing.Point(598, 93);
            this.chkUkryjAkt.Name = "chkUkryjAkt";
            this.chkUkryjAkt.Size = new System.Drawing.Size(276, 17);
            this.chkUkryjAkt.TabIndex = 4;
            this.chkUkryjAkt.Text = "Ukryj produkt jeżeli nie zostanie zaktualizowany.";
            this.chkUkryjAkt.UseVisualStyleBackColor = true;
            // 
            // chkWysprzedaz
            // 
            this.chkWysprzedaz.AutoSize = true;
            this.chkWysprzedaz.Location = new System.Drawing.Point(598, 123);
            this.chkWysprzedaz.Name = "chkWysprzedaz";
            this.chkWysprzedaz.Size = new System.Drawing.Size(221, 17);
            this.chkWysprzedaz.TabIndex = 2;
            this.chkWysprzedaz.Text = "Użyj słownika do ukrywania produktu";
            this.chkWysprzedaz.UseVisualStyleBackColor = true;
            this.chkWysprzedaz.Visible = false;
            // 
            // chkWykluczeniaSymbol
            // 
            this.chkWykluczeniaSymbol.AutoSize = true;
            this.chkWykluczeniaSymbol.Location = new System.Drawing.Point(598, 153);
            this.chkWykluczeniaSymbol.Name = "chkWykluczeniaSymbol";
            this.chkWykluczeniaSymbol.Size = new System.Drawing.Size(286, 17);
            this.chkWykluczeniaSymbol.TabIndex = 5;
            this.chkWykluczeniaSymbol.Text = "Użyj słownika do ukrywania symbolu  dystrybutora";
            this.chkWykluczeniaSymbol.UseVisualStyleBackColor = true;
            this.chkWykluczeniaSymbol.Visible = false;
            // 
            // chkZerujStanNaWirtualnym
            // 
            this.chkZerujStanNaWirtualnym.AutoSize = true;
            this.chkZerujStanNaWirtualnym.Location = new System.Drawing.Point(598, 273);
            this.chkZerujStanNaWirtualnym.Name = "chkZerujStanNaWirtualnym";
            this.chkZerujStanNaWirtualnym.Size = new System.Drawing.Size(244, 17);
            this.chkZerujStanNaWirtualnym.TabIndex = 32;
            this.chkZerujStanNaWirtualnym.Text = "Zeruj stan na magazynie wirtualnym (EMO)";
            this.chkZerujStanNaWirtualnym.UseVisualStyleBackColor = true;
            // 
            // chkAtrybutZero
            // 
            this.chkAtrybutZero.AutoSize = true;
            this.chkAtrybutZero.Location = new System.Drawing.Point(598, 183);
            this.chkAtrybutZero.Name = "chkAtrybutZero";
            this.chkAtrybutZero.Size = new System.Drawing.Size(225, 17);
            this.chkAtrybutZero.TabIndex = 6;
            this.chkAtrybutZero.Text = "Wyślij atrybut jeśli stan jest równy zero";
            this.chkAtrybutZero.UseVisualStyleBackColor = true;
            // 
            // chkTylkoStan
            // 
            this.chkTylkoStan.AutoSize = true;
            this.chkTylkoStan.Location = new System.Drawing.Point(598, 243);
            this.chkTylkoStan.Name = "chkTylkoStan";
            this.chkTylkoStan.Size = new System.Drawing.Size(161, 17);
            this.chkTylkoStan.TabIndex = 8;
            this.chkTylkoStan.Text = "Wyślij tylko stan produktu";
            this.chkTylkoStan.UseVisualStyleBackColor = true;
            // 
            // chkWidokUkryty
            // 
            this.chkWidokUkryty.AutoSize = true;
            this.chkWidokUkryty.Location = new System.Drawing.Point(598, 213);
            this.chkWidokUkryty.Name = "chkWidokUkryty";
            this.chkWidokUkryty.Size = new System.Drawing.Size(141, 17);
            this.chkWidokUkryty.TabIndex = 7;
            this.chkWidokUkryty.Text = "Wyślij produkty ukryte";
            this.chkWidokUkryty.UseVisualStyleBackColor = true;
            // 
            // lblStanMini
            // 
            this.lblStanMini.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStanMini.AutoSize = true;
            this.lblStanMini.Location = new System.Drawing.Point(377, 308);
            this.lblStanMini.Name = "lblStanMini";
            this.lblStanMini.Size = new System.Drawing.Size(215, 13);
            this.lblStanMini.TabIndex = 30;
            this.lblStanMini.Text = "Filtr ilościowy wysyła produkty od stanu:";
            // 
            // tabProducent
            // 
            this.tabProducent.Controls.Add(this.gBlinki);
            this.tabProducent.Location = new System.Drawing.Point(4, 22);
            this.tabProducent.Name = "tabProducent";
            this.tabProducent.Padding = new System.Windows.Forms.Padding(3);
            this.tabProducent.Size = new System.Drawing.Size(1197, 562);
            this.tabProducent.TabIndex = 1;
            this.tabProducent.Text = "Odnośnik producenta";
            this.tabProducent.UseVisualStyleBackColor = true;
            // 
            // gBlinki
            // 
            this.gBlinki.Controls.Add(this.rBlink0);
            this.gBlinki.Controls.Add(this.rBlink1);
            this.gBlinki.Controls.Add(this.rBlink2);
            this.gBlinki.Location = new System.Drawing.Point(35, 25);
            this.gBlinki.Name = "gBlinki";
            this.gBlinki.Size = new System.Drawing.Size(275, 100);
            this.gBlinki.TabIndex = 6;
            this.gBlinki.TabStop = false;
            this.gBlinki.Text = "Link do strony producenta w opisie";
            // 
            // rBlink0
            // 
            this.rBlink0.AutoSize = true;
            this.rBlink0.Location = new System.Drawing.Point(20, 19);
            this.rBlink0.Name = "rBlink0";
            this.rBlink0.Size = new System.Drawing.Size(128, 17);
            this.rBlink0.TabIndex = 5;
            this.rBlink0.TabStop = true;
            this.rBlink0.Text = "Pozostaw bez zmian";
            this.rBlink0.UseVisualStyleBackColor = true;
            // 
            // rBlink1
            // 
            this.rBlink1.AutoSize = true;
            this.rBlink1.Location = new System.Drawing.Point(20, 41);
            this.rBlink1.Name = "rBlink1";
            this.rBlink1.Size = new System.Drawing.Size(74, 17);
            this.rBlink1.TabIndex = 6;
            this.rBlink1.TabStop = true;
            this.rBlink1.Text = "Usuń link";
            this.rBlink1.UseVisualStyleBackColor = true;
            // 
            // rBlink2
            // 
            this.rBlink2.AutoSize = true;
            this.rBlink2.Location = new System.Drawing.Point(20, 64);
            this.rBlink2.Name = "rBlink2";
            this.rBlink2.Size = new System.Drawing.Size(145, 17);
            this.rBlink2.TabIndex = 7;
            this.rBlink2.TabStop = true;
            this.rBlink2.Text = "Zamień link na aktywny";
            this.rBlink2.UseVisualStyleBackColor = true;
            // 
            // tabOpis
            // 
            this.tabOpis.Controls.Add(this.tlpOpis);
            this.tabOpis.Location = new System.Drawing.Point(4, 22);
            this.tabOpis.Name = "tabOpis";
            this.tabOpis.Padding = new System.Windows.Forms.Padding(3);
            this.tabOpis.Size = new System.Drawing.Size(1197, 562);
            this.tabOpis.TabIndex = 2;
            this.tabOpis.Text = "Opis";
            this.tabOpis.UseVisualStyleBackColor = true;
            // 
            // tlpOpis
            // 
            this.tlpOpis.AutoScroll = true;
            this.tlpOpis.ColumnCount = 2;
            this.tlpOpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOpis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOpis.Controls.Add(this.chkDisableDescription, 1, 8);
            this.tlpOpis.Controls.Add(this.gBOpis, 1, 0);
            this.tlpOpis.Controls.Add(this.chkParametrOpis, 1, 1);
            this.tlpOpis.Controls.Add(this.chkBuildDescWithShortDesc, 1, 7);
            this.tlpOpis.Controls.Add(this.chkParametrEksport, 1, 2);
            this.tlpOpis.Controls.Add(this.chkTurnOffParametersInFeatures, 1, 6);
            this.tlpOpis.Controls.Add(this.chkGwarancja, 1, 3);
            this.tlpOpis.Controls.Add(this.chkOpisW2S, 1, 5);
            this.tlpOpis.Controls.Add(this.chkParametrMojaKonfiguracja, 1, 4);
            this.tlpOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOpis.Location = new System.Drawing.Point(3, 3);
            this.tlpOpis.Name = "tlpOpis";
            this.tlpOpis.RowCount = 10;
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpOpis.Size = new System.Drawing.Size(1191, 556);
            this.tlpOpis.TabIndex = 8;
            // 
            // chkDisableDescription
            // 
            this.chkDisableDescription.AutoSize = true;
            this.chkDisableDescription.Location = new System.Drawing.Point(598, 313);
            this.chkDisableDescription.Name = "chkDisableDescription";
            this.chkDisableDescription.Size = new System.Drawing.Size(193, 17);
            this.chkDisableDescription.TabIndex = 17;
            this.chkDisableDescription.Text = "Wyłącza eksport opisu produktu";
            this.chkDisableDescription.UseVisualStyleBackColor = true;
            this.chkDisableDescription.CheckedChanged += new System.EventHandler(this.chkDisableDescription_CheckedChanged);
            // 
            // gBOpis
            // 
            this.gBOpis.Controls.Add(this.rBopisTAB);
            this.gBOpis.Controls.Add(this.rBopisLI);
            this.gBOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBOpis.Location = new System.Drawing.Point(598, 3);
            this.gBOpis.Name = "gBOpis";
            this.gBOpis.Size = new System.Drawing.Size(590, 94);
            this.gBOpis.TabIndex = 7;
            this.gBOpis.TabStop = false;
            this.gBOpis.Text = "Opis produktu w formie";
            // 
            // rBopisTAB
            // 
            this.rBopisTAB.AutoSize = true;
            this.rBopisTAB.Location = new System.Drawing.Point(20, 42);
            this.rBopisTAB.Name = "rBopisTAB";
            this.rBopisTAB.Size = new System.Drawing.Size(55, 17);
            this.rBopisTAB.TabIndex = 9;
            this.rBopisTAB.TabStop = true;
            this.rBopisTAB.Text = "Tabeli";
            this.rBopisTAB.UseVisualStyleBackColor = true;
            // 
            // rBopisLI
            // 
            this.rBopisLI.AutoSize = true;
            this.rBopisLI.Location = new System.Drawing.Point(21, 19);
            this.rBopisLI.Name = "rBopisLI";
            this.rBopisLI.Size = new System.Drawing.Size(110, 17);
            this.rBopisLI.TabIndex = 8;
            this.rBopisLI.TabStop = true;
            this.rBopisLI.Text = "Wypunktowania";
            this.rBopisLI.UseVisualStyleBackColor = true;
            // 
            // chkParametrOpis
            // 
            this.chkParametrOpis.AutoSize = true;
            this.chkParametrOpis.Location = new System.Drawing.Point(598, 103);
            this.chkParametrOpis.Name = "chkParametrOpis";
            this.chkParametrOpis.Size = new System.Drawing.Size(161, 17);
            this.chkParametrOpis.TabIndex = 10;
            this.chkParametrOpis.Text = "Wyłącz parametry w opisie";
            this.chkParametrOpis.UseVisualStyleBackColor = true;
            // 
            // chkBuildDescWithShortDesc
            // 
            this.chkBuildDescWithShortDesc.AutoSize = true;
            this.chkBuildDescWithShortDesc.Location = new System.Drawing.Point(598, 283);
            this.chkBuildDescWithShortDesc.Name = "chkBuildDescWithShortDesc";
            this.chkBuildDescWithShortDesc.Size = new System.Drawing.Size(302, 17);
            this.chkBuildDescWithShortDesc.TabIndex = 16;
            this.chkBuildDescWithShortDesc.Text = "Połącz opis krótki produktu z pełnym (tylko SubiekGT)";
            this.chkBuildDescWithShortDesc.UseVisualStyleBackColor = true;
            // 
            // chkParametrEksport
            // 
            this.chkParametrEksport.AutoSize = true;
            this.chkParametrEksport.Location = new System.Drawing.Point(598, 133);
            this.chkParametrEksport.Name = "chkParametrEksport";
            this.chkParametrEksport.Size = new System.Drawing.Size(163, 17);
            this.chkParametrEksport.TabIndex = 11;
            this.chkParametrEksport.Text = "Włącz eksport parametrów";
            this.chkParametrEksport.UseVisualStyleBackColor = true;
            // 
            // chkTurnOffParametersInFeatures
            // 
            this.chkTurnOffParametersInFeatures.AutoSize = true;
            this.chkTurnOffParametersInFeatures.Location = new System.Drawing.Point(598, 253);
            this.chkTurnOffParametersInFeatures.Name = "chkTurnOffParametersInFeatures";
            this.chkTurnOffParametersInFeatures.Size = new System.Drawing.Size(233, 17);
            this.chkTurnOffParametersInFeatures.TabIndex = 15;
            this.chkTurnOffParametersInFeatures.Text = "Wyłącz parametry w cechach (SubiektGT)";
            this.chkTurnOffParametersInFeatures.UseVisualStyleBackColor = true;
            // 
            // chkGwarancja
            // 
            this.chkGwarancja.AutoSize = true;
            this.chkGwarancja.Location = new System.Drawing.Point(598, 163);
            this.chkGwarancja.Name = "chkGwarancja";
            this.chkGwarancja.Size = new System.Drawing.Size(158, 17);
            this.chkGwarancja.TabIndex = 12;
            this.chkGwarancja.Text = "Włącz gwarancję w opisie";
            this.chkGwarancja.UseVisualStyleBackColor = true;
            // 
            // chkOpisW2S
            // 
            this.chkOpisW2S.AutoSize = true;
            this.chkOpisW2S.Location = new System.Drawing.Point(598, 223);
            this.chkOpisW2S.Name = "chkOpisW2S";
            this.chkOpisW2S.Size = new System.Drawing.Size(195, 17);
            this.chkOpisW2S.TabIndex = 14;
            this.chkOpisW2S.Text = "Włącz eksport do programu w2s ";
            this.chkOpisW2S.UseVisualStyleBackColor = true;
            this.chkOpisW2S.Visible = false;
            // 
            // chkParametrMojaKonfiguracja
            // 
            this.chkParametrMojaKonfiguracja.AutoSize = true;
            this.chkParametrMojaKonfiguracja.Location = new System.Drawing.Point(598, 193);
            this.chkParametrMojaKonfiguracja.Name = "chkParametrMojaKonfiguracja";
            this.chkParametrMojaKonfiguracja.Size = new System.Drawing.Size(223, 17);
            this.chkParametrMojaKonfiguracja.TabIndex = 13;
            this.chkParametrMojaKonfiguracja.Text = "Włącz parametry z \"Moja konfiguracja\"";
            this.chkParametrMojaKonfiguracja.UseVisualStyleBackColor = true;
            // 
            // tabZaokraglij
            // 
            this.tabZaokraglij.Controls.Add(this.tlpCeny);
            this.tabZaokraglij.Location = new System.Drawing.Point(4, 22);
            this.tabZaokraglij.Name = "tabZaokraglij";
            this.tabZaokraglij.Padding = new System.Windows.Forms.Padding(3);
            this.tabZaokraglij.Size = new System.Drawing.Size(1197, 564);
            this.tabZaokraglij.TabIndex = 4;
            this.tabZaokraglij.Text = "Ceny";
            this.tabZaokraglij.UseVisualStyleBackColor = true;
            // 
            // tlpCeny
            // 
            this.tlpCeny.AutoScroll = true;
            this.tlpCeny.ColumnCount = 3;
            this.tlpCeny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCeny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpCeny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpCeny.Controls.Add(this.chkCzyCenaSRPBrutto, 1, 0);
            this.tlpCeny.Controls.Add(this.chkPriceZeroWarehouseZero, 1, 20);
            this.tlpCeny.Controls.Add(this.chkFiltrujZakupPerDystrybutor, 2, 8);
            this.tlpCeny.Controls.Add(this.chkWithOutMargin, 1, 19);
            this.tlpCeny.Controls.Add(this.cBcena5, 1, 16);
            this.tlpCeny.Controls.Add(this.chkBruttoNaNetto, 1, 18);
            this.tlpCeny.Controls.Add(this.chkZaokraglij, 1, 1);
            this.tlpCeny.Controls.Add(this.cBcenaSRP, 1, 17);
            this.tlpCeny.Controls.Add(this.lbCenaSRP, 0, 17);
            this.tlpCeny.Controls.Add(this.lbPriceAllegro, 0, 16);
            this.tlpCeny.Controls.Add(this.lbPriceShopee, 0, 14);
            this.tlpCeny.Controls.Add(this.cBcena4, 1, 15);
            this.tlpCeny.Controls.Add(this.chkGrosiczek, 1, 3);
            this.tlpCeny.Controls.Add(this.lbPriceShop, 0, 15);
            this.tlpCeny.Controls.Add(this.chkGrosik, 1, 2);
            this.tlpCeny.Controls.Add(this.chkGabaryty, 1, 4);
            this.tlpCeny.Controls.Add(this.chkNieNaliczajMarz, 1, 5);
            this.tlpCeny.Controls.Add(this.chkWysylajSrp, 1, 6);
            this.tlpCeny.Controls.Add(this.lbCenaAktualizacji, 0, 7);
            this.tlpCeny.Controls.Add(this.cbCenaAktualizacji, 1, 7);
            this.tlpCeny.Controls.Add(this.label8, 0, 8);
            this.tlpCeny.Controls.Add(this.nUDcena, 1, 8);
            this.tlpCeny.Controls.Add(this.cBcenaHurt, 1, 13);
            this.tlpCeny.Controls.Add(this.lbCenaHurt, 0, 13);
            this.tlpCeny.Controls.Add(this.chkEksportBrutto, 1, 9);
            this.tlpCeny.Controls.Add(this.cBcenaDetal, 1, 12);
            this.tlpCeny.Controls.Add(this.chkCenaZakupu, 1, 10);
            this.tlpCeny.Controls.Add(this.chkCenaZakupuNarzut, 1, 11);
            this.tlpCeny.Controls.Add(this.lbCenaDetal, 0, 12);
            this.tlpCeny.Controls.Add(this.cBcena3, 1, 14);
            this.tlpCeny.Controls.Add(this.chkUpdatePriceWarehoseZero, 1, 21);
            this.tlpCeny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCeny.Location = new System.Drawing.Point(3, 3);
            this.tlpCeny.Name = "tlpCeny";
            this.tlpCeny.RowCount = 24;
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCeny.Size = new System.Drawing.Size(1191, 558);
            this.tlpCeny.TabIndex = 61;
            // 
            // chkCzyCenaSRPBrutto
            // 
            this.chkCzyCenaSRPBrutto.AutoSize = true;
            this.chkCzyCenaSRPBrutto.Location = new System.Drawing.Point(398, 2);
            this.chkCzyCenaSRPBrutto.Margin = new System.Windows.Forms.Padding(2);
            this.chkCzyCenaSRPBrutto.Name = "chkCzyCenaSRPBrutto";
            this.chkCzyCenaSRPBrutto.Size = new System.Drawing.Size(195, 17);
            this.chkCzyCenaSRPBrutto.TabIndex = 49;
            this.chkCzyCenaSRPBrutto.Text = "Wyślij do sklepu cenę SRP brutto";
            this.chkCzyCenaSRPBrutto.UseVisualStyleBackColor = true;
            // 
            // chkPriceZeroWarehouseZero
            // 
            this.chkPriceZeroWarehouseZero.AutoSize = true;
            this.chkPriceZeroWarehouseZero.Location = new System.Drawing.Point(399, 603);
            this.chkPriceZeroWarehouseZero.Name = "chkPriceZeroWarehouseZero";
            this.chkPriceZeroWarehouseZero.Size = new System.Drawing.Size(391, 17);
            this.chkPriceZeroWarehouseZero.TabIndex = 57;
            this.chkPriceZeroWarehouseZero.Text = "Ustaw cenę zero jeżeli na magazynie głównym i magazynie dystryburtora stan jest z" +
    "ero (tylko GT)";
            this.chkPriceZeroWarehouseZero.UseVisualStyleBackColor = true;
            // 
            // chkFiltrujZakupPerDystrybutor
            // 
            this.chkFiltrujZakupPerDystrybutor.AutoSize = true;
            this.chkFiltrujZakupPerDystrybutor.Location = new System.Drawing.Point(796, 243);
            this.chkFiltrujZakupPerDystrybutor.Name = "chkFiltrujZakupPerDystrybutor";
            this.chkFiltrujZakupPerDystrybutor.Size = new System.Drawing.Size(365, 17);
            this.chkFiltrujZakupPerDystrybutor.TabIndex = 60;
            this.chkFiltrujZakupPerDystrybutor.Text = "Filtruj od ceny zakupu per dystrybutor w Cennik --> Dystrybutorzy";
            this.chkFiltrujZakupPerDystrybutor.UseVisualStyleBackColor = true;
            this.chkFiltrujZakupPerDystrybutor.CheckedChanged += new System.EventHandler(this.chkFiltrujZakupPerDystrybutor_CheckedChanged);
            // 
            // chkWithOutMargin
            // 
            this.chkWithOutMargin.AutoSize = true;
            this.chkWithOutMargin.Location = new System.Drawing.Point(399, 573);
            this.chkWithOutMargin.Name = "chkWithOutMargin";
            this.chkWithOutMargin.Size = new System.Drawing.Size(236, 17);
            this.chkWithOutMargin.TabIndex = 28;
            this.chkWithOutMargin.Text = "Dodaje cenę sprzedaży jako cenę zakupu";
            this.chkWithOutMargin.UseVisualStyleBackColor = true;
            // 
            // cBcena5
            // 
            this.cBcena5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBcena5.FormattingEnabled = true;
            this.cBcena5.Location = new System.Drawing.Point(399, 483);
            this.cBcena5.Name = "cBcena5";
            this.cBcena5.Size = new System.Drawing.Size(189, 21);
            this.cBcena5.TabIndex = 53;
            // 
            // chkBruttoNaNetto
            // 
            this.chkBruttoNaNetto.AutoSize = true;
            this.chkBruttoNaNetto.Location = new System.Drawing.Point(399, 543);
            this.chkBruttoNaNetto.Name = "chkBruttoNaNetto";
            this.chkBruttoNaNetto.Size = new System.Drawing.Size(155, 17);
            this.chkBruttoNaNetto.TabIndex = 48;
            this.chkBruttoNaNetto.Text = "Przeliczaj brutto na netto";
            this.chkBruttoNaNetto.UseVisualStyleBackColor = true;
            // 
            // chkZaokraglij
            // 
            this.chkZaokraglij.AutoSize = true;
            this.chkZaokraglij.Location = new System.Drawing.Point(399, 33);
            this.chkZaokraglij.Name = "chkZaokraglij";
            this.chkZaokraglij.Size = new System.Drawing.Size(269, 17);
            this.chkZaokraglij.TabIndex = 0;
            this.chkZaokraglij.Text = "Zaokrąglij ceny do pełnych złotówek [np: 10,00]";
            this.chkZaokraglij.UseVisualStyleBackColor = true;
            this.chkZaokraglij.CheckedChanged += new System.EventHandler(this.chkZaokraglij_CheckedChanged);
            // 
            // cBcenaSRP
            // 
            this.cBcenaSRP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBcenaSRP.FormattingEnabled = true;
            this.cBcenaSRP.Location = new System.Drawing.Point(399, 513);
            this.cBcenaSRP.Name = "cBcenaSRP";
            this.cBcenaSRP.Size = new System.Drawing.Size(189, 21);
            this.cBcenaSRP.TabIndex = 46;
            // 
            // lbCenaSRP
            // 
            this.lbCenaSRP.AutoSize = true;
            this.lbCenaSRP.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbCenaSRP.Location = new System.Drawing.Point(282, 510);
            this.lbCenaSRP.Name = "lbCenaSRP";
            this.lbCenaSRP.Size = new System.Drawing.Size(111, 30);
            this.lbCenaSRP.TabIndex = 47;
            this.lbCenaSRP.Text = "Poziom dla ceny SRP";
            // 
            // lbPriceAllegro
            // 
            this.lbPriceAllegro.AutoSize = true;
            this.lbPriceAllegro.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbPriceAllegro.Location = new System.Drawing.Point(295, 480);
            this.lbPriceAllegro.Name = "lbPriceAllegro";
            this.lbPriceAllegro.Size = new System.Drawing.Size(98, 30);
            this.lbPriceAllegro.TabIndex = 54;
            this.lbPriceAllegro.Text = "Poziom dla ceny 5";
            // 
            // lbPriceShopee
            // 
            this.lbPriceShopee.AutoSize = true;
            this.lbPriceShopee.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbPriceShopee.Location = new System.Drawing.Point(295, 420);
            this.lbPriceShopee.Name = "lbPriceShopee";
            this.lbPriceShopee.Size = new System.Drawing.Size(98, 30);
            this.lbPriceShopee.TabIndex = 56;
            this.lbPriceShopee.Text = "Poziom dla ceny 3";
            // 
            // cBcena4
            // 
            this.cBcena4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBcena4.FormattingEnabled = true;
            this.cBcena4.Location = new System.Drawing.Point(399, 453);
            this.cBcena4.Name = "cBcena4";
            this.cBcena4.Size = new System.Drawing.Size(189, 21);
            this.cBcena4.TabIndex = 51;
            // 
            // chkGrosiczek
            // 
            this.chkGrosiczek.AutoSize = true;
            this.chkGrosiczek.Location = new System.Drawing.Point(399, 93);
            this.chkGrosiczek.Name = "chkGrosiczek";
            this.chkGrosiczek.Size = new System.Drawing.Size(234, 17);
            this.chkGrosiczek.TabIndex = 59;
            this.chkGrosiczek.Text = "Zaokrąglij do 10 groszy w góre [np: 9,90]";
            this.chkGrosiczek.UseVisualStyleBackColor = true;
            this.chkGrosiczek.CheckedChanged += new System.EventHandler(this.chkGrosiczek_CheckedChanged);
            // 
            // lbPriceShop
            // 
            this.lbPriceShop.AutoSize = true;
            this.lbPriceShop.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbPriceShop.Location = new System.Drawing.Point(295, 450);
            this.lbPriceShop.Name = "lbPriceShop";
            this.lbPriceShop.Size = new System.Drawing.Size(98, 30);
            this.lbPriceShop.TabIndex = 52;
            this.lbPriceShop.Text = "Poziom dla ceny 4";
            // 
            // chkGrosik
            // 
            this.chkGrosik.AutoSize = true;
            this.chkGrosik.Location = new System.Drawing.Point(399, 63);
            this.chkGrosik.Name = "chkGrosik";
            this.chkGrosik.Size = new System.Drawing.Size(295, 17);
            this.chkGrosik.TabIndex = 1;
            this.chkGrosik.Text = "Odejmij od cen zaokrąglonych jeden grosz [np: 9,99]";
            this.chkGrosik.UseVisualStyleBackColor = true;
            this.chkGrosik.CheckedChanged += new System.EventHandler(this.chkGrosik_CheckedChanged);
            // 
            // chkGabaryty
            // 
            this.chkGabaryty.AutoSize = true;
            this.chkGabaryty.Location = new System.Drawing.Point(399, 123);
            this.chkGabaryty.Name = "chkGabaryty";
            this.chkGabaryty.Size = new System.Drawing.Size(314, 17);
            this.chkGabaryty.TabIndex = 2;
            this.chkGabaryty.Text = "Dodaj opłatę transportowa za LARGE - tylko dyst. Action";
            this.chkGabaryty.UseVisualStyleBackColor = true;
            // 
            // chkNieNaliczajMarz
            // 
            this.chkNieNaliczajMarz.AutoSize = true;
            this.chkNieNaliczajMarz.Location = new System.Drawing.Point(399, 153);
            this.chkNieNaliczajMarz.Name = "chkNieNaliczajMarz";
            this.chkNieNaliczajMarz.Size = new System.Drawing.Size(199, 17);
            this.chkNieNaliczajMarz.TabIndex = 3;
            this.chkNieNaliczajMarz.Text = "Nie doliczaj marzy/narzutu do cen";
            this.chkNieNaliczajMarz.UseVisualStyleBackColor = true;
            // 
            // chkWysylajSrp
            // 
            this.chkWysylajSrp.AutoSize = true;
            this.chkWysylajSrp.Location = new System.Drawing.Point(399, 183);
            this.chkWysylajSrp.Name = "chkWysylajSrp";
            this.chkWysylajSrp.Size = new System.Drawing.Size(250, 17);
            this.chkWysylajSrp.TabIndex = 38;
            this.chkWysylajSrp.Text = "Wyślij cenę sugerowaną jako cenę ustaloną";
            this.chkWysylajSrp.UseVisualStyleBackColor = true;
            // 
            // lbCenaAktualizacji
            // 
            this.lbCenaAktualizacji.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbCenaAktualizacji.AutoSize = true;
            this.lbCenaAktualizacji.Location = new System.Drawing.Point(360, 218);
            this.lbCenaAktualizacji.Name = "lbCenaAktualizacji";
            this.lbCenaAktualizacji.Size = new System.Drawing.Size(33, 13);
            this.lbCenaAktualizacji.TabIndex = 35;
            this.lbCenaAktualizacji.Text = "Cena";
            this.lbCenaAktualizacji.Visible = false;
            // 
            // cbCenaAktualizacji
            // 
            this.cbCenaAktualizacji.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCenaAktualizacji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCenaAktualizacji.FormattingEnabled = true;
            this.cbCenaAktualizacji.Location = new System.Drawing.Point(399, 213);
            this.cbCenaAktualizacji.Name = "cbCenaAktualizacji";
            this.cbCenaAktualizacji.Size = new System.Drawing.Size(391, 21);
            this.cbCenaAktualizacji.TabIndex = 34;
            this.cbCenaAktualizacji.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Right;
            this.label8.Location = new System.Drawing.Point(273, 240);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 30);
            this.label8.TabIndex = 36;
            this.label8.Text = "Filtruj od ceny zakupu";
            // 
            // nUDcena
            // 
            this.nUDcena.Location = new System.Drawing.Point(398, 242);
            this.nUDcena.Margin = new System.Windows.Forms.Padding(2);
            this.nUDcena.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nUDcena.Name = "nUDcena";
            this.nUDcena.Size = new System.Drawing.Size(116, 20);
            this.nUDcena.TabIndex = 37;
            // 
            // cBcenaHurt
            // 
            this.cBcenaHurt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBcenaHurt.FormattingEnabled = true;
            this.cBcenaHurt.Location = new System.Drawing.Point(399, 393);
            this.cBcenaHurt.Name = "cBcenaHurt";
            this.cBcenaHurt.Size = new System.Drawing.Size(189, 21);
            this.cBcenaHurt.TabIndex = 44;
            // 
            // lbCenaHurt
            // 
            this.lbCenaHurt.AutoSize = true;
            this.lbCenaHurt.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbCenaHurt.Location = new System.Drawing.Point(295, 390);
            this.lbCenaHurt.Name = "lbCenaHurt";
            this.lbCenaHurt.Size = new System.Drawing.Size(98, 30);
            this.lbCenaHurt.TabIndex = 45;
            this.lbCenaHurt.Text = "Poziom dla ceny 2";
            // 
            // chkEksportBrutto
            // 
            this.chkEksportBrutto.AutoSize = true;
            this.chkEksportBrutto.Location = new System.Drawing.Point(399, 273);
            this.chkEksportBrutto.Name = "chkEksportBrutto";
            this.chkEksportBrutto.Size = new System.Drawing.Size(198, 17);
            this.chkEksportBrutto.TabIndex = 50;
            this.chkEksportBrutto.Text = "Eksportuj cenę brutto (tylko KQS) ";
            this.chkEksportBrutto.UseVisualStyleBackColor = true;
            // 
            // cBcenaDetal
            // 
            this.cBcenaDetal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBcenaDetal.FormattingEnabled = true;
            this.cBcenaDetal.Location = new System.Drawing.Point(399, 363);
            this.cBcenaDetal.Name = "cBcenaDetal";
            this.cBcenaDetal.Size = new System.Drawing.Size(189, 21);
            this.cBcenaDetal.TabIndex = 42;
            // 
            // chkCenaZakupu
            // 
            this.chkCenaZakupu.AutoSize = true;
            this.chkCenaZakupu.Location = new System.Drawing.Point(399, 303);
            this.chkCenaZakupu.Name = "chkCenaZakupu";
            this.chkCenaZakupu.Size = new System.Drawing.Size(179, 17);
            this.chkCenaZakupu.TabIndex = 39;
            this.chkCenaZakupu.Text = "Aktualizuje tylko cenę zakupu";
            this.chkCenaZakupu.UseVisualStyleBackColor = true;
            this.chkCenaZakupu.Visible = false;
            this.chkCenaZakupu.CheckedChanged += new System.EventHandler(this.chkCenaZakupu_CheckedChanged);
            // 
            // chkCenaZakupuNarzut
            // 
            this.chkCenaZakupuNarzut.AutoSize = true;
            this.chkCenaZakupuNarzut.Location = new System.Drawing.Point(399, 333);
            this.chkCenaZakupuNarzut.Name = "chkCenaZakupuNarzut";
            this.chkCenaZakupuNarzut.Size = new System.Drawing.Size(360, 17);
            this.chkCenaZakupuNarzut.TabIndex = 41;
            this.chkCenaZakupuNarzut.Text = "Aktualizuje ceny na podstawie ceny zakupu i narzutu dla cennika";
            this.chkCenaZakupuNarzut.UseVisualStyleBackColor = true;
            this.chkCenaZakupuNarzut.Visible = false;
            // 
            // lbCenaDetal
            // 
            this.lbCenaDetal.AutoSize = true;
            this.lbCenaDetal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbCenaDetal.Location = new System.Drawing.Point(295, 360);
            this.lbCenaDetal.Name = "lbCenaDetal";
            this.lbCenaDetal.Size = new System.Drawing.Size(98, 30);
            this.lbCenaDetal.TabIndex = 43;
            this.lbCenaDetal.Text = "Poziom dla ceny 1";
            // 
            // cBcena3
            // 
            this.cBcena3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBcena3.FormattingEnabled = true;
            this.cBcena3.Location = new System.Drawing.Point(399, 423);
            this.cBcena3.Name = "cBcena3";
            this.cBcena3.Size = new System.Drawing.Size(189, 21);
            this.cBcena3.TabIndex = 55;
            // 
            // chkUpdatePriceWarehoseZero
            // 
            this.chkUpdatePriceWarehoseZero.AutoSize = true;
            this.chkUpdatePriceWarehoseZero.Location = new System.Drawing.Point(399, 633);
            this.chkUpdatePriceWarehoseZero.Name = "chkUpdatePriceWarehoseZero";
            this.chkUpdatePriceWarehoseZero.Size = new System.Drawing.Size(384, 17);
            this.chkUpdatePriceWarehoseZero.TabIndex = 58;
            this.chkUpdatePriceWarehoseZero.Text = "Aktualizuj cenę  jeżeli na magazynie głównym  stan jest zero (tylko GT)";
            this.chkUpdatePriceWarehoseZero.UseVisualStyleBackColor = true;
            // 
            // tbSMTP
            // 
            this.tbSMTP.Controls.Add(this.groupBox2);
            this.tbSMTP.Location = new System.Drawing.Point(4, 22);
            this.tbSMTP.Name = "tbSMTP";
            this.tbSMTP.Padding = new System.Windows.Forms.Padding(3);
            this.tbSMTP.Size = new System.Drawing.Size(1197, 564);
            this.tbSMTP.TabIndex = 9;
            this.tbSMTP.Text = "SMTP";
            this.tbSMTP.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.lbPodpisSMTP);
            this.groupBox2.Controls.Add(this.txtSignature);
            this.groupBox2.Controls.Add(this.chkSMTPTLS);
            this.groupBox2.Controls.Add(this.chkSMTPSSL);
            this.groupBox2.Controls.Add(this.txtPort);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtTo);
            this.groupBox2.Controls.Add(this.txtMail);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.butSpr);
            this.groupBox2.Controls.Add(this.txtPwd);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txtUser);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txtHost);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Location = new System.Drawing.Point(361, -14);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(400, 490);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Konfiguracja e-mail";
            // 
            // lbPodpisSMTP
            // 
            this.lbPodpisSMTP.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbPodpisSMTP.AutoSize = true;
            this.lbPodpisSMTP.Location = new System.Drawing.Point(27, 245);
            this.lbPodpisSMTP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbPodpisSMTP.Name = "lbPodpisSMTP";
            this.lbPodpisSMTP.Size = new System.Drawing.Size(45, 13);
            this.lbPodpisSMTP.TabIndex = 18;
            this.lbPodpisSMTP.Text = "Podpis ";
            // 
            // txtSignature
            // 
            this.txtSignature.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSignature.Location = new System.Drawing.Point(132, 245);
            this.txtSignature.Margin = new System.Windows.Forms.Padding(4);
            this.txtSignature.Multiline = true;
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(225, 57);
            this.txtSignature.TabIndex = 17;
            // 
            // chkSMTPTLS
            // 
            this.chkSMTPTLS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSMTPTLS.AutoSize = true;
            this.chkSMTPTLS.Location = new System.Drawing.Point(71, 335);
            this.chkSMTPTLS.Margin = new System.Windows.Forms.Padding(4);
            this.chkSMTPTLS.Name = "chkSMTPTLS";
            this.chkSMTPTLS.Size = new System.Drawing.Size(137, 17);
            this.chkSMTPTLS.TabIndex = 16;
            this.chkSMTPTLS.Text = "połącz za pomocą TLS";
            this.chkSMTPTLS.UseVisualStyleBackColor = true;
            this.chkSMTPTLS.CheckedChanged += new System.EventHandler(this.chkSMTPTLS_CheckedChanged);
            // 
            // chkSMTPSSL
            // 
            this.chkSMTPSSL.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkSMTPSSL.AutoSize = true;
            this.chkSMTPSSL.Location = new System.Drawing.Point(71, 310);
            this.chkSMTPSSL.Margin = new System.Windows.Forms.Padding(4);
            this.chkSMTPSSL.Name = "chkSMTPSSL";
            this.chkSMTPSSL.Size = new System.Drawing.Size(137, 17);
            this.chkSMTPSSL.TabIndex = 14;
            this.chkSMTPSSL.Text = "połącz za pomocą SSL";
            this.chkSMTPSSL.UseVisualStyleBackColor = true;
            this.chkSMTPSSL.CheckedChanged += new System.EventHandler(this.chkSMTPSSL_CheckedChanged);
            // 
            // txtPort
            // 
            this.txtPort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPort.Location = new System.Drawing.Point(132, 51);
            this.txtPort.Margin = new System.Windows.Forms.Padding(4);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(225, 20);
            this.txtPort.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(27, 54);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(59, 13);
            this.label25.TabIndex = 12;
            this.label25.Text = "Port SMTP";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(27, 184);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "Odbiorcy";
            // 
            // txtTo
            // 
            this.txtTo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtTo.Location = new System.Drawing.Point(132, 175);
            this.txtTo.Margin = new System.Windows.Forms.Padding(4);
            this.txtTo.Multiline = true;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(225, 57);
            this.txtTo.TabIndex = 5;
            // 
            // txtMail
            // 
            this.txtMail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtMail.Location = new System.Drawing.Point(132, 83);
            this.txtMail.Margin = new System.Windows.Forms.Padding(4);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(225, 20);
            this.txtMail.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(27, 86);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "Adres e-mail";
            // 
            // butSpr
            // 
            this.butSpr.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butSpr.Location = new System.Drawing.Point(218, 360);
            this.butSpr.Margin = new System.Windows.Forms.Padding(4);
            this.butSpr.Name = "butSpr";
            this.butSpr.Size = new System.Drawing.Size(139, 46);
            this.butSpr.TabIndex = 6;
            this.butSpr.Text = "Sprawdź";
            this.butSpr.UseVisualStyleBackColor = true;
            this.butSpr.Click += new System.EventHandler(this.butSpr_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPwd.Location = new System.Drawing.Point(132, 147);
            this.txtPwd.Margin = new System.Windows.Forms.Padding(4);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(225, 20);
            this.txtPwd.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(27, 147);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(36, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Hasło";
            // 
            // txtUser
            // 
            this.txtUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtUser.Location = new System.Drawing.Point(132, 115);
            this.txtUser.Margin = new System.Windows.Forms.Padding(4);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(225, 20);
            this.txtUser.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(27, 115);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(30, 13);
            this.label22.TabIndex = 3;
            this.label22.Text = "User";
            // 
            // txtHost
            // 
            this.txtHost.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtHost.Location = new System.Drawing.Point(132, 19);
            this.txtHost.Margin = new System.Windows.Forms.Padding(4);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(225, 20);
            this.txtHost.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(27, 22);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Serwer SMTP";
            // 
            // tabError
            // 
            this.tabError.Controls.Add(this.gBerror);
            this.tabError.Location = new System.Drawing.Point(4, 22);
            this.tabError.Name = "tabError";
            this.tabError.Padding = new System.Windows.Forms.Padding(3);
            this.tabError.Size = new System.Drawing.Size(1197, 564);
            this.tabError.TabIndex = 7;
            this.tabError.Text = "Błędy";
            this.tabError.UseVisualStyleBackColor = true;
            // 
            // gBerror
            // 
            this.gBerror.Controls.Add(this.chkerrSystem);
            this.gBerror.Controls.Add(this.chkerrDB);
            this.gBerror.Location = new System.Drawing.Point(146, 51);
            this.gBerror.Name = "gBerror";
            this.gBerror.Size = new System.Drawing.Size(309, 97);
            this.gBerror.TabIndex = 4;
            this.gBerror.TabStop = false;
            this.gBerror.Text = "Logowanie błędów w programie";
            // 
            // chkerrSystem
            // 
            this.chkerrSystem.AutoSize = true;
            this.chkerrSystem.Location = new System.Drawing.Point(22, 31);
            this.chkerrSystem.Name = "chkerrSystem";
            this.chkerrSystem.Size = new System.Drawing.Size(220, 17);
            this.chkerrSystem.TabIndex = 0;
            this.chkerrSystem.Text = "Wyłącz systemowe logowanie błędów";
            this.chkerrSystem.UseVisualStyleBackColor = true;
            // 
            // chkerrDB
            // 
            this.chkerrDB.AutoSize = true;
            this.chkerrDB.Location = new System.Drawing.Point(22, 54);
            this.chkerrDB.Name = "chkerrDB";
            this.chkerrDB.Size = new System.Drawing.Size(257, 17);
            this.chkerrDB.TabIndex = 1;
            this.chkerrDB.Text = "Wyłącz logowanie błędów w bazie programu";
            this.chkerrDB.UseVisualStyleBackColor = true;
            this.chkerrDB.CheckedChanged += new System.EventHandler(this.chkerrDB_CheckedChanged);
            // 
            // tabZam
            // 
            this.tabZam.Controls.Add(this.chkZamUpdate);
            this.tabZam.Controls.Add(this.mTxtAktualizuj);
            this.tabZam.Controls.Add(this.label10);
            this.tabZam.Location = new System.Drawing.Point(4, 22);
            this.tabZam.Name = "tabZam";
            this.tabZam.Padding = new System.Windows.Forms.Padding(3);
            this.tabZam.Size = new System.Drawing.Size(1197, 562);
            this.tabZam.TabIndex = 10;
            this.tabZam.Text = "Zamówienia";
            this.tabZam.UseVisualStyleBackColor = true;
            // 
            // chkZamUpdate
            // 
            this.chkZamUpdate.AutoSize = true;
            this.chkZamUpdate.Location = new System.Drawing.Point(196, 35);
            this.chkZamUpdate.Name = "chkZamUpdate";
            this.chkZamUpdate.Size = new System.Drawing.Size(206, 17);
            this.chkZamUpdate.TabIndex = 19;
            this.chkZamUpdate.Text = "pozwalaj na aktualizację zamówień";
            this.chkZamUpdate.UseVisualStyleBackColor = true;
            this.chkZamUpdate.CheckedChanged += new System.EventHandler(this.chkZamUpdate_CheckedChanged);
            // 
            // mTxtAktualizuj
            // 
            this.mTxtAktualizuj.Location = new System.Drawing.Point(296, 75);
            this.mTxtAktualizuj.Mask = "0000/00/00";
            this.mTxtAktualizuj.Name = "mTxtAktualizuj";
            this.mTxtAktualizuj.ReadOnly = true;
            this.mTxtAktualizuj.Size = new System.Drawing.Size(180, 20);
            this.mTxtAktualizuj.TabIndex = 17;
            this.mTxtAktualizuj.ValidatingType = typeof(System.DateTime);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(92, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(159, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Pobieranie zamówień od daty";
            // 
            // tabInne
            // 
            this.tabInne.AutoScroll = true;
            this.tabInne.Controls.Add(this.tlpInne);
            this.tabInne.Location = new System.Drawing.Point(4, 22);
            this.tabInne.Name = "tabInne";
            this.tabInne.Padding = new System.Windows.Forms.Padding(3);
            this.tabInne.Size = new System.Drawing.Size(1197, 562);
            this.tabInne.TabIndex = 8;
            this.tabInne.Text = "Inne";
            this.tabInne.UseVisualStyleBackColor = true;
            // 
            // tlpInne
            // 
            this.tlpInne.AutoScroll = true;
            this.tlpInne.ColumnCount = 2;
            this.tlpInne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInne.Controls.Add(this.chkEnableUrlEncode, 1, 30);
            this.tlpInne.Controls.Add(this.chkNowainstalacja, 1, 0);
            this.tlpInne.Controls.Add(this.chkNoInfiniteRequest, 1, 29);
            this.tlpInne.Controls.Add(this.chkZero, 1, 1);
            this.tlpInne.Controls.Add(this.chkSendMailRaport, 1, 28);
            this.tlpInne.Controls.Add(this.txtEksportPlikSciezka, 1, 26);
            this.tlpInne.Controls.Add(this.chkEksportujDystrybutoraJakoDostawce, 1, 27);
            this.tlpInne.Controls.Add(this.lblEksportPlikSciezka, 0, 26);
            this.tlpInne.Controls.Add(this.chkImgNadpisz, 1, 2);
            this.tlpInne.Controls.Add(this.chkKategoriaProducent, 1, 3);
            this.tlpInne.Controls.Add(this.chkEksportDoPlikuZmiastSklepAlternatywa, 1, 25);
            this.tlpInne.Controls.Add(this.chkProduktyZmien, 1, 4);
            this.tlpInne.Controls.Add(this.chkAzymutNoweKat, 1, 5);
            this.tlpInne.Controls.Add(this.chWagaKat, 1, 6);
            this.tlpInne.Controls.Add(this.chkEksportDoPlikuZmiastSklep, 1, 24);
            this.tlpInne.Controls.Add(this.label7, 0, 7);
            this.tlpInne.Controls.Add(this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol, 1, 23);
            this.tlpInne.Controls.Add(this.txtNowaNazwa, 1, 7);
            this.tlpInne.Controls.Add(this.chkZamienSymbolWariantuNaRzeczywisty, 1, 22);
            this.tlpInne.Controls.Add(this.chkEANZmien, 1, 8);
            this.tlpInne.Controls.Add(this.chkGreaterThan20Char, 1, 21);
            this.tlpInne.Controls.Add(this.chkEANZmien2, 1, 9);
            this.tlpInne.Controls.Add(this.chkDostawcaJakoCecha, 1, 20);
            this.tlpInne.Controls.Add(this.chkSendEAN, 1, 10);
            this.tlpInne.Controls.Add(this.chkProducentJakoGrupa, 1, 19);
            this.tlpInne.Controls.Add(this.chkBezKategorii, 1, 11);
            this.tlpInne.Controls.Add(this.chkSendAdditionalCodes, 1, 18);
            this.tlpInne.Controls.Add(this.chkAutorToProducent, 1, 12);
            this.tlpInne.Controls.Add(this.chkProducerAsSupplier, 1, 17);
            this.tlpInne.Controls.Add(this.chkUpdateVat, 1, 13);
            this.tlpInne.Controls.Add(this.chkDoNotAddPrefixToSymbol, 1, 16);
            this.tlpInne.Controls.Add(this.noweWyslijParametryCheckBox, 1, 14);
            this.tlpInne.Controls.Add(this.chkUsunZdjeciaMagazyn, 1, 15);
            this.tlpInne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInne.Location = new System.Drawing.Point(3, 3);
            this.tlpInne.Name = "tlpInne";
            this.tlpInne.RowCount = 34;
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInne.Size = new System.Drawing.Size(1191, 556);
            this.tlpInne.TabIndex = 2;
            // 
            // chkEnableUrlEncode
            // 
            this.chkEnableUrlEncode.Location = new System.Drawing.Point(598, 903);
            this.chkEnableUrlEncode.Name = "chkEnableUrlEncode";
            this.chkEnableUrlEncode.Size = new System.Drawing.Size(322, 16);
            this.chkEnableUrlEncode.TabIndex = 81;
            this.chkEnableUrlEncode.Text = "opcja włącza tryb UrlEncode (tylko Shoper)";
            // 
            // chkNowainstalacja
            // 
            this.chkNowainstalacja.AutoSize = true;
            this.chkNowainstalacja.Location = new System.Drawing.Point(598, 3);
            this.chkNowainstalacja.Name = "chkNowainstalacja";
            this.chkNowainstalacja.Size = new System.Drawing.Size(294, 17);
            this.chkNowainstalacja.TabIndex = 0;
            this.chkNowainstalacja.Text = "nie informuj mnie o aktualizacjach oprogramowania";
            this.chkNowainstalacja.UseVisualStyleBackColor = true;
            // 
            // chkNoInfiniteRequest
            // 
            this.chkNoInfiniteRequest.Location = new System.Drawing.Point(598, 873);
            this.chkNoInfiniteRequest.Name = "chkNoInfiniteRequest";
            this.chkNoInfiniteRequest.Size = new System.Drawing.Size(322, 16);
            this.chkNoInfiniteRequest.TabIndex = 80;
            this.chkNoInfiniteRequest.Text = "opcja wyłącza ponawianie zapytań do sklepu (tylko Shoper)";
            // 
            // chkZero
            // 
            this.chkZero.AutoSize = true;
            this.chkZero.Location = new System.Drawing.Point(598, 33);
            this.chkZero.Name = "chkZero";
            this.chkZero.Size = new System.Drawing.Size(159, 17);
            this.chkZero.TabIndex = 1;
            this.chkZero.Text = "pokaż produkty z ceną \"0\"";
            this.chkZero.UseVisualStyleBackColor = true;
            // 
            // chkSendMailRaport
            // 
            this.chkSendMailRaport.AutoSize = true;
            this.chkSendMailRaport.Location = new System.Drawing.Point(598, 843);
            this.chkSendMailRaport.Name = "chkSendMailRaport";
            this.chkSendMailRaport.Size = new System.Drawing.Size(269, 17);
            this.chkSendMailRaport.TabIndex = 32;
            this.chkSendMailRaport.Text = "Wyślij raport z aktualizacją produktów na maila";
            this.chkSendMailRaport.UseVisualStyleBackColor = true;
            // 
            // txtEksportPlikSciezka
            // 
            this.txtEksportPlikSciezka.Location = new System.Drawing.Point(597, 782);
            this.txtEksportPlikSciezka.Margin = new System.Windows.Forms.Padding(2);
            this.txtEksportPlikSciezka.Name = "txtEksportPlikSciezka";
            this.txtEksportPlikSciezka.Size = new System.Drawing.Size(200, 20);
            this.txtEksportPlikSciezka.TabIndex = 34;
            // 
            // chkEksportujDystrybutoraJakoDostawce
            // 
            this.chkEksportujDystrybutoraJakoDostawce.AutoSize = true;
            this.chkEksportujDystrybutoraJakoDostawce.Location = new System.Drawing.Point(598, 813);
            this.chkEksportujDystrybutoraJakoDostawce.Name = "chkEksportujDystrybutoraJakoDostawce";
            this.chkEksportujDystrybutoraJakoDostawce.Size = new System.Drawing.Size(309, 17);
            this.chkEksportujDystrybutoraJakoDostawce.TabIndex = 31;
            this.chkEksportujDystrybutoraJakoDostawce.Text = "Eksportuj nazwę dystrybutora jako Dostawca (IAI Shop)";
            this.chkEksportujDystrybutoraJakoDostawce.UseVisualStyleBackColor = true;
            // 
            // lblEksportPlikSciezka
            // 
            this.lblEksportPlikSciezka.AutoSize = true;
            this.lblEksportPlikSciezka.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEksportPlikSciezka.Location = new System.Drawing.Point(483, 780);
            this.lblEksportPlikSciezka.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEksportPlikSciezka.Name = "lblEksportPlikSciezka";
            this.lblEksportPlikSciezka.Size = new System.Drawing.Size(110, 30);
            this.lblEksportPlikSciezka.TabIndex = 35;
            this.lblEksportPlikSciezka.Text = "Ścieżka do eksportu";
            // 
            // chkImgNadpisz
            // 
            this.chkImgNadpisz.AutoSize = true;
            this.chkImgNadpisz.Location = new System.Drawing.Point(598, 63);
            this.chkImgNadpisz.Name = "chkImgNadpisz";
            this.chkImgNadpisz.Size = new System.Drawing.Size(202, 17);
            this.chkImgNadpisz.TabIndex = 2;
            this.chkImgNadpisz.Text = "nadpisz zdjęcie na dysku lokalnym";
            this.chkImgNadpisz.UseVisualStyleBackColor = true;
            // 
            // chkKategoriaProducent
            // 
            this.chkKategoriaProducent.AutoSize = true;
            this.chkKategoriaProducent.Location = new System.Drawing.Point(598, 93);
            this.chkKategoriaProducent.Name = "chkKategoriaProducent";
            this.chkKategoriaProducent.Size = new System.Drawing.Size(205, 17);
            this.chkKategoriaProducent.TabIndex = 3;
            this.chkKategoriaProducent.Text = "podziel kategorie na producentów";
            this.chkKategoriaProducent.UseVisualStyleBackColor = true;
            // 
            // chkEksportDoPlikuZmiastSklepAlternatywa
            // 
            this.chkEksportDoPlikuZmiastSklepAlternatywa.AutoSize = true;
            this.chkEksportDoPlikuZmiastSklepAlternatywa.Location = new System.Drawing.Point(598, 753);
            this.chkEksportDoPlikuZmiastSklepAlternatywa.Name = "chkEksportDoPlikuZmiastSklepAlternatywa";
            this.chkEksportDoPlikuZmiastSklepAlternatywa.Size = new System.Drawing.Size(403, 17);
            this.chkEksportDoPlikuZmiastSklepAlternatywa.TabIndex = 33;
            this.chkEksportDoPlikuZmiastSklepAlternatywa.Text = "Wyeksportuj produkty z Cennik --> Produkty do pliku zamiast aktualizacji";
            this.chkEksportDoPlikuZmiastSklepAlternatywa.UseVisualStyleBackColor = true;
            this.chkEksportDoPlikuZmiastSklepAlternatywa.CheckedChanged += new System.EventHandler(this.chkEksportDoPlikuZmiastSklepAlternatywa_CheckedChanged);
            // 
            // chkProduktyZmien
            // 
            this.chkProduktyZmien.AutoSize = true;
            this.chkProduktyZmien.Location = new System.Drawing.Point(598, 123);
            this.chkProduktyZmien.Name = "chkProduktyZmien";
            this.chkProduktyZmien.Size = new System.Drawing.Size(206, 17);
            this.chkProduktyZmien.TabIndex = 4;
            this.chkProduktyZmien.Text = "pozwól na zmianę nazwy produktu";
            this.chkProduktyZmien.UseVisualStyleBackColor = true;
            // 
            // chkAzymutNoweKat
            // 
            this.chkAzymutNoweKat.AutoSize = true;
            this.chkAzymutNoweKat.Location = new System.Drawing.Point(598, 153);
            this.chkAzymutNoweKat.Name = "chkAzymutNoweKat";
            this.chkAzymutNoweKat.Size = new System.Drawing.Size(184, 17);
            this.chkAzymutNoweKat.TabIndex = 5;
            this.chkAzymutNoweKat.Text = "nowe kategorie z pliku Azymut";
            this.chkAzymutNoweKat.UseVisualStyleBackColor = true;
            // 
            // chWagaKat
            // 
            this.chWagaKat.AutoSize = true;
            this.chWagaKat.Location = new System.Drawing.Point(598, 183);
            this.chWagaKat.Name = "chWagaKat";
            this.chWagaKat.Size = new System.Drawing.Size(153, 17);
            this.chWagaKat.TabIndex = 10;
            this.chWagaKat.Text = "pobierz wagę z kategorii";
            this.chWagaKat.UseVisualStyleBackColor = true;
            // 
            // chkEksportDoPlikuZmiastSklep
            // 
            this.chkEksportDoPlikuZmiastSklep.AutoSize = true;
            this.chkEksportDoPlikuZmiastSklep.Location = new System.Drawing.Point(598, 723);
            this.chkEksportDoPlikuZmiastSklep.Name = "chkEksportDoPlikuZmiastSklep";
            this.chkEksportDoPlikuZmiastSklep.Size = new System.Drawing.Size(437, 17);
            this.chkEksportDoPlikuZmiastSklep.TabIndex = 30;
            this.chkEksportDoPlikuZmiastSklep.Text = "Wyeksportuj produkty od dystrybutorów do pliku zamiast aktualizacji do sklepu";
            this.chkEksportDoPlikuZmiastSklep.UseVisualStyleBackColor = true;
            this.chkEksportDoPlikuZmiastSklep.CheckedChanged += new System.EventHandler(this.chkEksportDoPlikuZmiastSklep_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(552, 218);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Nazwa";
            // 
            // chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol
            // 
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.AutoSize = true;
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.Location = new System.Drawing.Point(598, 693);
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.Name = "chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol";
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.Size = new System.Drawing.Size(350, 17);
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.TabIndex = 29;
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.Text = "zamień symbol wariantu na rzeczywisty bez wartości w symbolu";
            this.chkZamienSymbolWariantuNaRzeczywistyBezWartosciSymbol.UseVisualStyleBackColor = true;
            // 
            // txtNowaNazwa
            // 
            this.txtNowaNazwa.Location = new System.Drawing.Point(597, 212);
            this.txtNowaNazwa.Margin = new System.Windows.Forms.Padding(2);
            this.txtNowaNazwa.Name = "txtNowaNazwa";
            this.txtNowaNazwa.Size = new System.Drawing.Size(200, 20);
            this.txtNowaNazwa.TabIndex = 7;
            // 
            // chkZamienSymbolWariantuNaRzeczywisty
            // 
            this.chkZamienSymbolWariantuNaRzeczywisty.AutoSize = true;
            this.chkZamienSymbolWariantuNaRzeczywisty.Location = new System.Drawing.Point(598, 663);
            this.chkZamienSymbolWariantuNaRzeczywisty.Name = "chkZamienSymbolWariantuNaRzeczywisty";
            this.chkZamienSymbolWariantuNaRzeczywisty.Size = new System.Drawing.Size(225, 17);
            this.chkZamienSymbolWariantuNaRzeczywisty.TabIndex = 28;
            this.chkZamienSymbolWariantuNaRzeczywisty.Text = "zamień symbol wariantu na rzeczywisty";
            this.chkZamienSymbolWariantuNaRzeczywisty.UseVisualStyleBackColor = true;
            // 
            // chkEANZmien
            // 
            this.chkEANZmien.AutoSize = true;
            this.chkEANZmien.Location = new System.Drawing.Point(598, 243);
            this.chkEANZmien.Name = "chkEANZmien";
            this.chkEANZmien.Size = new System.Drawing.Size(315, 17);
            this.chkEANZmien.TabIndex = 11;
            this.chkEANZmien.Text = "pozwól na zmianę EAN w ELRALIN przy eksporcie produktów";
            this.chkEANZmien.UseVisualStyleBackColor = true;
            // 
            // chkGreaterThan20Char
            // 
            this.chkGreaterThan20Char.AutoSize = true;
            this.chkGreaterThan20Char.Location = new System.Drawing.Point(598, 633);
            this.chkGreaterThan20Char.Name = "chkGreaterThan20Char";
            this.chkGreaterThan20Char.Size = new System.Drawing.Size(300, 17);
            this.chkGreaterThan20Char.TabIndex = 27;
            this.chkGreaterThan20Char.Text = "jeżeli Symbol przekracza 20 znaków pobierz z pola PN";
            this.chkGreaterThan20Char.UseVisualStyleBackColor = true;
            this.chkGreaterThan20Char.Visible = false;
            // 
            // chkEANZmien2
            // 
            this.chkEANZmien2.AutoSize = true;
            this.chkEANZmien2.Location = new System.Drawing.Point(598, 273);
            this.chkEANZmien2.Name = "chkEANZmien2";
            this.chkEANZmien2.Size = new System.Drawing.Size(289, 17);
            this.chkEANZmien2.TabIndex = 15;
            this.chkEANZmien2.Text = "pozwól na zmianę EAN w programie magazynowym";
            this.chkEANZmien2.UseVisualStyleBackColor = true;
            this.chkEANZmien2.Visible = false;
            // 
            // chkDostawcaJakoCecha
            // 
            this.chkDostawcaJakoCecha.AutoSize = true;
            this.chkDostawcaJakoCecha.Location = new System.Drawing.Point(598, 603);
            this.chkDostawcaJakoCecha.Name = "chkDostawcaJakoCecha";
            this.chkDostawcaJakoCecha.Size = new System.Drawing.Size(323, 17);
            this.chkDostawcaJakoCecha.TabIndex = 26;
            this.chkDostawcaJakoCecha.Text = "Przesyła dostawcę jako cechę produktu ( tylko Subiekt GT)";
            this.chkDostawcaJakoCecha.UseVisualStyleBackColor = true;
            // 
            // chkSendEAN
            // 
            this.chkSendEAN.AutoSize = true;
            this.chkSendEAN.Location = new System.Drawing.Point(598, 303);
            this.chkSendEAN.Name = "chkSendEAN";
            this.chkSendEAN.Size = new System.Drawing.Size(220, 17);
            this.chkSendEAN.TabIndex = 12;
            this.chkSendEAN.Text = "wyślij tylko produkty posiadające EAN";
            this.chkSendEAN.UseVisualStyleBackColor = true;
            // 
            // chkProducentJakoGrupa
            // 
            this.chkProducentJakoGrupa.AutoSize = true;
            this.chkProducentJakoGrupa.Location = new System.Drawing.Point(598, 573);
            this.chkProducentJakoGrupa.Name = "chkProducentJakoGrupa";
            this.chkProducentJakoGrupa.Size = new System.Drawing.Size(276, 17);
            this.chkProducentJakoGrupa.TabIndex = 25;
            this.chkProducentJakoGrupa.Text = "Prześlij producenta jako grupe (tylko Subiekt GT)";
            this.chkProducentJakoGrupa.UseVisualStyleBackColor = true;
            // 
            // chkBezKategorii
            // 
            this.chkBezKategorii.AutoSize = true;
            this.chkBezKategorii.Location = new System.Drawing.Point(598, 333);
            this.chkBezKategorii.Name = "chkBezKategorii";
            this.chkBezKategorii.Size = new System.Drawing.Size(210, 17);
            this.chkBezKategorii.TabIndex = 13;
            this.chkBezKategorii.Text = "bez kategorii w metodzie dokładnej";
            this.chkBezKategorii.UseVisualStyleBackColor = true;
            this.chkBezKategorii.Visible = false;
            // 
            // chkSendAdditionalCodes
            // 
            this.chkSendAdditionalCodes.AutoSize = true;
            this.chkSendAdditionalCodes.Location = new System.Drawing.Point(598, 543);
            this.chkSendAdditionalCodes.Name = "chkSendAdditionalCodes";
            this.chkSendAdditionalCodes.Size = new System.Drawing.Size(197, 17);
            this.chkSendAdditionalCodes.TabIndex = 24;
            this.chkSendAdditionalCodes.Text = "Prześlij kody PKWiU, CN oraz GTU";
            this.chkSendAdditionalCodes.UseVisualStyleBackColor = true;
            // 
            // chkAutorToProducent
            // 
            this.chkAutorToProducent.AutoSize = true;
            this.chkAutorToProducent.Location = new System.Drawing.Point(598, 363);
            this.chkAutorToProducent.Name = "chkAutorToProducent";
            this.chkAutorToProducent.Size = new System.Drawing.Size(136, 17);
            this.chkAutorToProducent.TabIndex = 14;
            this.chkAutorToProducent.Text = "autor jako producent";
            this.chkAutorToProducent.UseVisualStyleBackColor = true;
            this.chkAutorToProducent.Visible = false;
            // 
            // chkProducerAsSupplier
            // 
            this.chkProducerAsSupplier.AutoSize = true;
            this.chkProducerAsSupplier.Location = new System.Drawing.Point(598, 513);
            this.chkProducerAsSupplier.Name = "chkProducerAsSupplier";
            this.chkProducerAsSupplier.Size = new System.Drawing.Size(265, 17);
            this.chkProducerAsSupplier.TabIndex = 23;
            this.chkProducerAsSupplier.Text = "Producent towaru jako podstawowy dostawca";
            this.chkProducerAsSupplier.UseVisualStyleBackColor = true;
            // 
            // chkUpdateVat
            // 
            this.chkUpdateVat.AutoSize = true;
            this.chkUpdateVat.Location = new System.Drawing.Point(598, 393);
            this.chkUpdateVat.Name = "chkUpdateVat";
            this.chkUpdateVat.Size = new System.Drawing.Size(211, 17);
            this.chkUpdateVat.TabIndex = 16;
            this.chkUpdateVat.Text = "pozwól na zmianę VAT dla produktu";
            this.chkUpdateVat.UseVisualStyleBackColor = true;
            // 
            // chkDoNotAddPrefixToSymbol
            // 
            this.chkDoNotAddPrefixToSymbol.AutoSize = true;
            this.chkDoNotAddPrefixToSymbol.Location = new System.Drawing.Point(597, 482);
            this.chkDoNotAddPrefixToSymbol.Margin = new System.Windows.Forms.Padding(2);
            this.chkDoNotAddPrefixToSymbol.Name = "chkDoNotAddPrefixToSymbol";
            this.chkDoNotAddPrefixToSymbol.Size = new System.Drawing.Size(287, 17);
            this.chkDoNotAddPrefixToSymbol.TabIndex = 21;
            this.chkDoNotAddPrefixToSymbol.Text = "nie nadawaj prefiksu do pola \"Symbol\" (SubiektGT)";
            this.chkDoNotAddPrefixToSymbol.UseVisualStyleBackColor = true;
            // 
            // noweWyslijParametryCheckBox
            // 
            this.noweWyslijParametryCheckBox.AutoSize = true;
            this.noweWyslijParametryCheckBox.Location = new System.Drawing.Point(598, 423);
            this.noweWyslijParametryCheckBox.Name = "noweWyslijParametryCheckBox";
            this.noweWyslijParametryCheckBox.Size = new System.Drawing.Size(214, 17);
            this.noweWyslijParametryCheckBox.TabIndex = 19;
            this.noweWyslijParametryCheckBox.Text = "nowa metoda wysyłania parametrów";
            this.noweWyslijParametryCheckBox.UseVisualStyleBackColor = true;
            // 
            // chkUsunZdjeciaMagazyn
            // 
            this.chkUsunZdjeciaMagazyn.AutoSize = true;
            this.chkUsunZdjeciaMagazyn.Location = new System.Drawing.Point(597, 452);
            this.chkUsunZdjeciaMagazyn.Margin = new System.Windows.Forms.Padding(2);
            this.chkUsunZdjeciaMagazyn.Name = "chkUsunZdjeciaMagazyn";
            this.chkUsunZdjeciaMagazyn.Size = new System.Drawing.Size(436, 17);
            this.chkUsunZdjeciaMagazyn.TabIndex = 20;
            this.chkUsunZdjeciaMagazyn.Text = "usuń zdjęcia do produktu w Magazynie przy met.dokładnej (SubiektGT i Wapro)";
            this.chkUsunZdjeciaMagazyn.UseVisualStyleBackColor = true;
            // 
            // tabFlag
            // 
            this.tabFlag.Controls.Add(this.tplFlagi);
            this.tabFlag.Location = new System.Drawing.Point(4, 22);
            this.tabFlag.Name = "tabFlag";
            this.tabFlag.Padding = new System.Windows.Forms.Padding(3);
            this.tabFlag.Size = new System.Drawing.Size(1197, 562);
            this.tabFlag.TabIndex = 12;
            this.tabFlag.Text = "Flagi własne";
            this.tabFlag.UseVisualStyleBackColor = true;
            this.tabFlag.Click += new System.EventHandler(this.tabFlag_Click);
            // 
            // tplFlagi
            // 
            this.tplFlagi.ColumnCount = 2;
            this.tplFlagi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplFlagi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplFlagi.Controls.Add(this.lbFlagNew, 0, 0);
            this.tplFlagi.Controls.Add(this.cbFlagNew, 1, 0);
            this.tplFlagi.Controls.Add(this.chkWithOutSfera, 1, 3);
            this.tplFlagi.Controls.Add(this.lbCurrentFlag, 0, 1);
            this.tplFlagi.Controls.Add(this.txtProductSuffix, 1, 2);
            this.tplFlagi.Controls.Add(this.cbCurrentFlag, 1, 1);
            this.tplFlagi.Controls.Add(this.lbZnacznik, 0, 2);
            this.tplFlagi.Controls.Add(this.chkEANinplaceofSymbol, 1, 4);
            this.tplFlagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplFlagi.Location = new System.Drawing.Point(3, 3);
            this.tplFlagi.Name = "tplFlagi";
            this.tplFlagi.RowCount = 8;
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tplFlagi.Size = new System.Drawing.Size(1191, 556);
            this.tplFlagi.TabIndex = 44;
            this.tplFlagi.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // lbFlagNew
            // 
            this.lbFlagNew.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbFlagNew.AutoSize = true;
            this.lbFlagNew.Location = new System.Drawing.Point(401, 8);
            this.lbFlagNew.Name = "lbFlagNew";
            this.lbFlagNew.Size = new System.Drawing.Size(191, 13);
            this.lbFlagNew.TabIndex = 37;
            this.lbFlagNew.Text = "Dodaj flagę do nowych produktów:";
            // 
            // cbFlagNew
            // 
            this.cbFlagNew.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFlagNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFlagNew.FormattingEnabled = true;
            this.cbFlagNew.Location = new System.Drawing.Point(598, 3);
            this.cbFlagNew.Name = "cbFlagNew";
            this.cbFlagNew.Size = new System.Drawing.Size(590, 21);
            this.cbFlagNew.TabIndex = 36;
            // 
            // chkWithOutSfera
            // 
            this.chkWithOutSfera.AutoSize = true;
            this.chkWithOutSfera.Location = new System.Drawing.Point(598, 93);
            this.chkWithOutSfera.Name = "chkWithOutSfera";
            this.chkWithOutSfera.Size = new System.Drawing.Size(307, 17);
            this.chkWithOutSfera.TabIndex = 42;
            this.chkWithOutSfera.Text = "opcja nie wykorzystuje sfery jeżeli nie jest to konieczne";
            this.chkWithOutSfera.UseVisualStyleBackColor = true;
            // 
            // lbCurrentFlag
            // 
            this.lbCurrentFlag.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbCurrentFlag.AutoSize = true;
            this.lbCurrentFlag.Location = new System.Drawing.Point(320, 38);
            this.lbCurrentFlag.Name = "lbCurrentFlag";
            this.lbCurrentFlag.Size = new System.Drawing.Size(272, 13);
            this.lbCurrentFlag.TabIndex = 39;
            this.lbCurrentFlag.Text = "Aktualizuj wszystkie cenniki jeżeli jest wybrane pole";
            // 
            // txtProductSuffix
            // 
            this.txtProductSuffix.Location = new System.Drawing.Point(598, 63);
            this.txtProductSuffix.Name = "txtProductSuffix";
            this.txtProductSuffix.Size = new System.Drawing.Size(252, 20);
            this.txtProductSuffix.TabIndex = 41;
            // 
            // cbCurrentFlag
            // 
            this.cbCurrentFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCurrentFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentFlag.FormattingEnabled = true;
            this.cbCurrentFlag.Location = new System.Drawing.Point(598, 33);
            this.cbCurrentFlag.Name = "cbCurrentFlag";
            this.cbCurrentFlag.Size = new System.Drawing.Size(590, 21);
            this.cbCurrentFlag.TabIndex = 38;
            // 
            // lbZnacznik
            // 
            this.lbZnacznik.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbZnacznik.AutoSize = true;
            this.lbZnacznik.Location = new System.Drawing.Point(426, 68);
            this.lbZnacznik.Name = "lbZnacznik";
            this.lbZnacznik.Size = new System.Drawing.Size(166, 13);
            this.lbZnacznik.TabIndex = 40;
            this.lbZnacznik.Text = "Suffiks do nowych produktów:";
            // 
            // chkEANinplaceofSymbol
            // 
            this.chkEANinplaceofSymbol.AutoSize = true;
            this.chkEANinplaceofSymbol.Location = new System.Drawing.Point(598, 123);
            this.chkEANinplaceofSymbol.Name = "chkEANinplaceofSymbol";
            this.chkEANinplaceofSymbol.Size = new System.Drawing.Size(402, 17);
            this.chkEANinplaceofSymbol.TabIndex = 43;
            this.chkEANinplaceofSymbol.Text = "opcja zamienia Symbol dystrybutora na Symbol w tabeli dostawcy w Nexo";
            this.chkEANinplaceofSymbol.UseVisualStyleBackColor = true;
            // 
            // butZapisz
            // 
            this.butZapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.butZapisz.Image = ((System.Drawing.Image)(resources.GetObject("butZapisz.Image")));
            this.butZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZapisz.Location = new System.Drawing.Point(1123, 632);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(105, 29);
            this.butZapisz.TabIndex = 10;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // tLPanel
            // 
            this.tLPanel.AutoScroll = true;
            this.tLPanel.ColumnCount = 1;
            this.tLPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel.Controls.Add(this.gbUstawienia, 0, 0);
            this.tLPanel.Controls.Add(this.butZapisz, 0, 1);
            this.tLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanel.Location = new System.Drawing.Point(0, 0);
            this.tLPanel.Name = "tLPanel";
            this.tLPanel.RowCount = 2;
            this.tLPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tLPanel.Size = new System.Drawing.Size(1231, 664);
            this.tLPanel.TabIndex = 12;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 370);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(647, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(100, 16);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(23, 17);
            this.tSSLabel.Text = "OK";
            // 
            // sklep_ustawienia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1231, 664);
            this.Controls.Add(this.tLPanel);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sklep_ustawienia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sklep_ustawienia_FormClosed);
            this.Load += new System.EventHandler(this.sklep_produkty_Load);
            tabPage1.ResumeLayout(false);
            this.gBczasoczekiwnaia.ResumeLayout(false);
            this.gBczasoczekiwnaia.PerformLayout();
            tabPage2.ResumeLayout(false);
            this.tlpAktualizacja.ResumeLayout(false);
            this.tlpAktualizacja.PerformLayout();
            this.gBAktualizacja.ResumeLayout(false);
            this.gBAktualizacja.PerformLayout();
            this.gbUstawienia.ResumeLayout(false);
            this.tCMain.ResumeLayout(false);
            this.tabSklepy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGsklepy)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabOpcjeAktualizacji.ResumeLayout(false);
            this.tabOpcjeAktualizacji.PerformLayout();
            this.gBMetodaDokladna.ResumeLayout(false);
            this.gBMetodaDokladna.PerformLayout();
            this.gBMetodaSzybka.ResumeLayout(false);
            this.gBMetodaSzybka.PerformLayout();
            this.tabDostepnosc.ResumeLayout(false);
            this.tlpDostepnosc.ResumeLayout(false);
            this.tlpDostepnosc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDStanMini)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDShoperDays)).EndInit();
            this.tabProducent.ResumeLayout(false);
            this.gBlinki.ResumeLayout(false);
            this.gBlinki.PerformLayout();
            this.tabOpis.ResumeLayout(false);
            this.tlpOpis.ResumeLayout(false);
            this.tlpOpis.PerformLayout();
            this.gBOpis.ResumeLayout(false);
            this.gBOpis.PerformLayout();
            this.tabZaokraglij.ResumeLayout(false);
            this.tlpCeny.ResumeLayout(false);
            this.tlpCeny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDcena)).EndInit();
            this.tbSMTP.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabError.ResumeLayout(false);
            this.gBerror.ResumeLayout(false);
            this.gBerror.PerformLayout();
            this.tabZam.ResumeLayout(false);
            this.tabZam.PerformLayout();
            this.tabInne.ResumeLayout(false);
            this.tlpInne.ResumeLayout(false);
            this.tlpInne.PerformLayout();
            this.tabFlag.ResumeLayout(false);
            this.tplFlagi.ResumeLayout(false);
            this.tplFlagi.PerformLayout();
            this.tLPanel.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
