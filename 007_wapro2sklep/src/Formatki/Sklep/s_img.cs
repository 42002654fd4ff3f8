/*
 * A dialog that edits one shared Obrazki object, exposed as uObrazki, holding product image
 * settings across three tabs: shop options, a Wapro database path and a catalogue copy folder. On
 * Load, Zaladuj, ZaladujWapro and ZaladujInne copy the object's values into the controls. The save
 * button runs the matching Zapisz methods to copy them back, then calls Save on the object.
 * Switching tabs can also copy values one way or the other without saving. The caller must assign
 * uObrazki before the form loads, because every load and save method reads it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// Telerik RadForm hosting the image settings; all state lives in the controls and in the
    /// object behind uObrazki.
    /// </summary>
    public class s_img : RadForm
    {
        public int IdUstawienia;
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tPsklep;
        private CheckBox chkMinVM;
        private CheckBox chkProstokat;
        private NumericUpDown nUDprzezroczystosc;
        private CheckBox chkPrzezroczystosc;
        private Button butUstaw;
        private TextBox txtLogo;
        private Label label2;
        private Label label10;
        private TextBox txtImage;
        private CheckBox chkAktualizuj;
        private CheckBox chkDelete;
        private OpenFileDialog oFDLogo;
        private Button butZapisz;
        private TableLayoutPanel tableLayoutPanel1;
        private FolderBrowserDialog fBDsciezka;
        private TabPage tabPage1;
        private Label label1;
        private TextBox txtSciezka;
        private CheckBox chkSubAktualizacja;
        private TabPage tabPage2;
        private Button butSciezkaInne;
        private TextBox txtSciezkaInne;
        private Label label6;
        private CheckBox chkInne;
        private CheckBox chkAtrybutMain;
        private Label label7;
        private TextBox txtWyklucz;
        private Label label8;
        private TextBox txtSuffix;
        private Windows8Theme windows8Theme1;
        private Windows11Theme windows11Theme1;
        private Windows11DarkTheme windows11DarkTheme1;
        private RadGroupBox gbImgAvb;
        private RadLabel radLabel2;
        private RadLabel label4;
        private RadDropDownList cbImgAvg;
        private RadTextBox txtRozmiarAvg;
        private RadGroupBox gbMax;
        private RadLabel radLabel1;
        private RadDropDownList cbImgMax;
        private RadLabel label3;
        private RadTextBox txtRozmiarMax;
        private TableLayoutPanel tlp2sklep;
        private RadGroupBox groupBox4;
        private RadLabel radLabel3;
        private RadDropDownList cbImgMin;
        private RadLabel label5;
        private RadTextBox txtRozmiarMin;
        private TableLayoutPanel tlp2Wapro;
        private TableLayoutPanel tlpInne;
        
        /// <summary>
        /// Backing field for uObrazki; it stays null until the caller sets it, since nothing in
        /// this form creates one.
        /// </summary>
        private bralaVik.Rejestry.Helpers.Obrazki obrazki;
        public bralaVik.Rejestry.Helpers.Obrazki uObrazki
        {
            get { return obrazki; }
            set { obrazki = value; }
        }
        /// <summary>
        /// InitializeComponent must run first, because ToolTip attaches texts to controls it
        /// creates.
        /// </summary>
        public s_img()
        {
            InitializeComponent();
            ToolTip();
        }

        /// <summary>
        /// Attaches hover texts to five of the shop-tab check boxes through a ToolTip created on
        /// each call.
        /// </summary>
        private void ToolTip()
        {
            var toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.SetToolTip(chkAktualizuj, ("Jeżeli opcja jest włączona, to podczas aktualizacji lub dodania kolejnego produktu z danym ID, system sprawdzi czy na koncie allegro zdjęcie jest już wysłane, jeżeli nie to zostanie wysłane"));
            toolTip1.SetToolTip(chkDelete, ("Jeżeli opcja jest wyłączona, to zdjęcia na allegro będą już przechowywane na koncie sprzedającego. Proszę pamiętać, że darmowe zdjęcia na allegro jest max 45 MB na miesiąc"));
            toolTip1.SetToolTip(chkProstokat,("Jeżeli opcja jest włączona to znormalizuje zdjęcia na format prostokątny używając pierwszego zdjęcia (czy wszystkich kolumn 'zdjęcie'?)."));
            toolTip1.SetToolTip(chkMinVM, "Jeżeli opcja jest włączona to podkłada pod zdjęcia Obrazek.jpg");
            toolTip1.SetToolTip(chkAtrybutMain, "Zatwierdza zdjęcie główne/nazwę na podstawie 'Producenta' gdy nie jest to '@nadrukSub', potem sprawdza atrybuty 'Producent' i 'Producenuwagat' jeżeli to nie jest 'Caldetor' i nie jest też 'Garvifen' to zamienia to na '@nadrukSub' gdzie @nadrukSub to kolumna gdzie na niektóre z baz rzeczywiście jest takie pole ale może być puste... to się nie odpowiada technologicznie.");
            
        }
        /// <summary>
        /// Wires F1 help to a topic in a compiled help file, then fills all three tabs from
        /// uObrazki. Doing this in Load rather than in the constructor lets the caller set uObrazki
        /// after constructing the form.
        /// </summary>
        private void s_img_Load(object sender, EventArgs e)
        {
            var hlp = new HelpProvider();
            hlp.HelpNamespace = @"path\WAPRO2SKLEP.chm";
            hlp.SetHelpNavigator(this, HelpNavigator.Topic);
            hlp.SetHelpKeyword(this, "Ustawienia_Item_Sklep_Grafiki");
            Zaladuj();
            ZaladujWapro();
            ZaladujInne();
        }
        /// <summary>
        /// Copies the shop tab back into uObrazki without persisting it; Save is called only from
        /// butZapisz_Click.
        /// </summary>
        void Zapisz()
        {
            uObrazki.TekstImg = txtImage.Text.ToString();
            uObrazki.TekstWyklucz = txtWyklucz.Text.ToString();
            uObrazki.TekstSuffix = txtSuffix.Text.ToString();
            uObrazki.LogoImg = txtLogo.Text.ToString();
            uObrazki.Delete = chkDelete.Checked;
            uObrazki.Aktualizuj = chkAktualizuj.Checked;
            uObrazki.Przezroczysty = chkPrzezroczystosc.Checked;

            // int.TryParse sets the out value to 0 when parsing fails, so an empty or non-numeric
            // size such as "12px" is stored as 0, while "800" is stored as 800.
            int wyjmax = 0;
            int wyjavg = 0;
            int wyjmin = 0;
            int.TryParse(txtRozmiarMax.Text, out wyjmax);
            int.TryParse(txtRozmiarAvg.Text, out wyjavg);
            int.TryParse(txtRozmiarMin.Text, out wyjmin);
            uObrazki.RozmiarMax = wyjmax;
            uObrazki.RozmiarAvg = wyjavg;
            uObrazki.RozmiarMin = wyjmin;
                        
            uObrazki.Prostokat = chkProstokat.Checked;
            uObrazki.VMmin = chkMinVM.Checked;
            uObrazki.AtrybutMain = chkAtrybutMain.Checked;
            // The percentage is taken from the spinner only when transparency is on. When it is
            // off, 100 is stored whatever the spinner shows, so reopening the form shows 100.
            if (chkPrzezroczystosc.Checked)
            {
                uObrazki.PrzezroczystyWartosc = (int)nUDprzezroczystosc.Value;
            }
            else
            {
                uObrazki.PrzezroczystyWartosc = 100;
            }

            // Each list stores the Id of its selected Format, or 0 when nothing is selected;
            // Zaladuj matches against these Ids on the next load.
            var vmaks = (bralaVik.Rejestry.Helpers.Obrazki.Format)this.cbImgMax.SelectedValue;
            uObrazki.Max = this.cbImgMax.SelectedValue != null ? vmaks.Id : 0;
            var vmin = (bralaVik.Rejestry.Helpers.Obrazki.Format)this.cbImgMin.SelectedValue;
            uObrazki.Min = this.cbImgMin.SelectedValue != null ? vmin.Id : 0;
            var vavg = (bralaVik.Rejestry.Helpers.Obrazki.Format)this.cbImgAvg.SelectedValue;
            uObrazki.Avg =this.cbImgAvg.SelectedValue != null ? vavg.Id : 0; 
        }
        /// <summary>
        /// Copies the Wapro tab into uObrazki; the path is stored as typed, with no check that it
        /// exists.
        /// </summary>
        void ZapiszWapro()
        {
            uObrazki.SubiektAktualizuj = chkSubAktualizacja.Checked;
            uObrazki.SubiektSciezka = txtSciezka.Text;
        }
        /// <summary>
        /// Copies the catalogue tab into uObrazki as typed.
        /// </summary>
        void ZapiszInne()
        {
            uObrazki.Inne = chkInne.Checked;
            uObrazki.InneSciezka = txtSciezkaInne.Text;
        }
        /// <summary>
        /// Collects all three tabs before Save, so the persisted object matches every tab and not
        /// only the visible one. Answering No keeps the form open with the saved values still in
        /// the controls.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            Zapisz();
            ZapiszWapro();
            ZapiszInne();
            
            uObrazki.Save();
            
            var result = MessageBox.Show(this,
                "Czy chcesz zamknąć?", "Zamknięcie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                Close();
            }
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            var name = e.TabPage.Text;
        }

        /// <summary>
        /// Runs on each tab change, when SelectedTab is already the new tab. Returning to the shop
        /// tab with Yes copies the shop and Wapro controls into uObrazki. Moving to any other tab
        /// with Yes reloads those controls from uObrazki, overwriting edits not yet copied. Neither
        /// path touches the catalogue tab or calls Save.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tabControl = sender as TabControl;
            // The text and the branch below both compare the new tab's Name with "tPsklep", so
            // renaming that page in the designer changes both.
            var result = MessageBox.Show(this,
                $"Zatwierdza edytowane dane z zakładki " +
                $"{(tabControl.SelectedTab.Name != "tPsklep" ? "Allegro" : "Wapro")} gdy tak to zostaną one odczytane z pliku??", 
                "Zapisać ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (tabControl.SelectedTab.Name == "tPsklep")
            {
                if (result == DialogResult.Yes)
                {
                    Zapisz();
                    ZapiszWapro();
                }
            }
            else
            {
                if (result == DialogResult.Yes)
                {
                    Zaladuj();
                    ZaladujWapro();
                }
            }
            
        }
        /// <summary>
        /// The dialog filters to .png files; cancelling leaves txtLogo unchanged.
        /// </summary>
        private void butUstaw_Click(object sender, EventArgs e)
        {
            if (oFDLogo.ShowDialog() == DialogResult.OK)
                txtLogo.Text = oFDLogo.FileName;
        }
        /// <summary>
        /// Predicate used by Zaladuj: true when a Format's Id equals the stored Avg Id.
        /// </summary>
        private bool IsStoredAvgFormat(bralaVik.Rejestry.Helpers.Obrazki.Format x)
        {
            return x.Id == uObrazki.Avg;
        }
        /// <summary>
        /// Same test against the stored Max Id.
        /// </summary>
        private bool IsStoredMaxFormat(bralaVik.Rejestry.Helpers.Obrazki.Format x)
        {
            return x.Id == uObrazki.Max;
        }
        /// <summary>
        /// Same test against the stored Min Id.
        /// </summary>
        private bool IsStoredMinFormat(bralaVik.Rejestry.Helpers.Obrazki.Format x)
        {
            return x.Id == uObrazki.Min;
        }
        /// <summary>
        /// Fills the shop tab from uObrazki. Binding each list selects an item first, then the
        /// stored Id picks the real selection.
        /// </summary>
        void Zaladuj()
        {
            chkDelete.Checked = uObrazki.Delete;
            chkAktualizuj.Checked = uObrazki.Aktualizuj;

            // Max and Min are bound to their own copies of ImagesType, so the three lists keep
            // separate selections, and each Format is matched to stored settings by Id.
            this.cbImgAvg.DataSource =  bralaVik.Rejestry.Helpers.Obrazki.ImagesType;
            this.cbImgMax.DataSource = bralaVik.Rejestry.Helpers.Obrazki.ImagesType.ToList<bralaVik.Rejestry.Helpers.Obrazki.Format>();
            this.cbImgMin.DataSource = bralaVik.Rejestry.Helpers.Obrazki.ImagesType.ToList<bralaVik.Rejestry.Helpers.Obrazki.Format>();
            
            this.cbImgMin.DataMember = "Id";
            this.cbImgMax.DataMember = "Id";
            this.cbImgAvg.DataMember = "Id";
            
            this.cbImgMin.DisplayMember = "Nazwa";
            this.cbImgMax.DisplayMember = "Nazwa";
            this.cbImgAvg.DisplayMember = "Nazwa";
            
            // If binding made SelectedValue a Format, the first entry of ImagesType whose Id
            // equals the stored Avg is selected, and with no match the binding's own choice stays.
            // Otherwise the stored Id itself is assigned. For example, a stored Avg of 2 selects
            // the Format with Id 2 if one exists.
            if (this.cbImgAvg.SelectedValue is bralaVik.Rejestry.Helpers.Obrazki.Format)
            {
            var selcbImgAvg = bralaVik.Rejestry.Helpers.Obrazki.ImagesType.Where<bralaVik.Rejestry.Helpers.Obrazki.Format>(new Func<bralaVik.Rejestry.Helpers.Obrazki.Format, bool>(IsStoredAvgFormat)).FirstOrDefault<bralaVik.Rejestry.Helpers.Obrazki.Format>();
            if (selcbImgAvg!=null) this.cbImgAvg.SelectedValue = selcbImgAvg;
            }
            else this.cbImgAvg.SelectedValue = uObrazki.Avg;
            
            // Same matching as for Avg, using the stored Max Id.
            if (this.cbImgMax.SelectedValue is bralaVik.Rejestry.Helpers.Obrazki.Format)
            {
            var selcbImgMax = bralaVik.Rejestry.Helpers.Obrazki.ImagesType.Where<bralaVik.Rejestry.Helpers.Obrazki.Format>(new Func<bralaVik.Rejestry.Helpers.Obrazki.Format, bool>(IsStoredMaxFormat)).FirstOrDefault<bralaVik.Rejestry.Helpers.Obrazki.Format>();
            if (selcbImgMax!=null) this.cbImgMax.SelectedValue = selcbImgMax;
            }
            else this.cbImgMax.SelectedValue = uObrazki.Max;
            
            // Same matching as for Avg, using the stored Min Id.
            if (this.cbImgMin.SelectedValue is bralaVik.Rejestry.Helpers.Obrazki.Format)
            {
            var selcbImgMin = bralaVik.Rejestry.Helpers.Obrazki.ImagesType.Where<bralaVik.Rejestry.Helpers.Obrazki.Format>(new Func<bralaVik.Rejestry.Helpers.Obrazki.Format, bool>(IsStoredMinFormat))
                .FirstOrDefault<bralaVik.Rejestry.Helpers.Obrazki.Format>();
            if (selcbImgMin!=null) this.cbImgMin.SelectedValue =selcbImgMin;
            }
            else this.cbImgMin.SelectedValue = uObrazki.Min;
            
            chkProstokat.Checked = uObrazki.Prostokat;
            chkMinVM.Checked = uObrazki.VMmin;
            chkAtrybutMain.Checked = uObrazki.AtrybutMain;
            // Sizes are shown as plain integers, so a size that failed to parse on save reappears
            // here as 0.
            txtRozmiarMax.Text = uObrazki.RozmiarMax.ToString();
            txtRozmiarAvg.Text = uObrazki.RozmiarAvg.ToString();
            txtRozmiarMin.Text = uObrazki.RozmiarMin.ToString();
            chkPrzezroczystosc.Checked = uObrazki.Przezroczysty;
            var tmp = uObrazki.PrzezroczystyWartosc;
            // The designer leaves the spinner at its default 0 to 100 range, and NumericUpDown
            // throws when Value is set outside its range, so the stored percentage must stay
            // within 0 to 100.
            nUDprzezroczystosc.Value = (decimal)tmp;
            txtImage.Text = uObrazki.TekstImg;
            txtWyklucz.Text = uObrazki.TekstWyklucz;
            txtSuffix.Text = uObrazki.TekstSuffix;
            txtLogo.Text = uObrazki.LogoImg;
        }
        /// <summary>
        /// Fills the Wapro tab: the update flag and the product image path.
        /// </summary>
        void ZaladujWapro()
        {
            chkSubAktualizacja.Checked = uObrazki.SubiektAktualizuj;
            txtSciezka.Text = uObrazki.SubiektSciezka;
        }
        /// <summary>
        /// Fills the catalogue tab: the copy flag and its target folder.
        /// </summary>
        void ZaladujInne()
        {
            chkInne.Checked = uObrazki.Inne;
            txtSciezkaInne.Text = uObrazki.InneSciezka;
        }

        /// <summary>
        /// Cancelling the folder dialog leaves the catalogue path as it was.
        /// </summary>
        private void butSciezkaInne_Click(object sender, EventArgs e)
        {
            if (fBDsciezka.ShowDialog() == DialogResult.OK)
                txtSciezkaInne.Text = fBDsciezka.SelectedPath;
        }

        private void s_img_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components held in components, then lets RadForm release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a one-column table with the three-tab control above a fixed 43-pixel
        /// row for the save button. Each tab holds its own TableLayoutPanel, and the Load and
        /// FormClosing handlers are wired near the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(s_img));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tPsklep = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWyklucz = new System.Windows.Forms.TextBox();
            this.chkAtrybutMain = new System.Windows.Forms.CheckBox();
            this.chkMinVM = new System.Windows.Forms.CheckBox();
            this.chkProstokat = new System.Windows.Forms.CheckBox();
            this.nUDprzezroczystosc = new System.Windows.Forms.NumericUpDown();
            this.chkPrzezroczystosc = new System.Windows.Forms.CheckBox();
            this.butUstaw = new System.Windows.Forms.Button();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.chkAktualizuj = new System.Windows.Forms.CheckBox();
            this.chkDelete = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSciezka = new System.Windows.Forms.TextBox();
            this.chkSubAktualizacja = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.butSciezkaInne = new System.Windows.Forms.Button();
            this.txtSciezkaInne = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInne = new System.Windows.Forms.CheckBox();
            this.oFDLogo = new System.Windows.Forms.OpenFileDialog();
            this.butZapisz = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fBDsciezka = new System.Windows.Forms.FolderBrowserDialog();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.gbMax = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cbImgMax = new Telerik.WinControls.UI.RadDropDownList();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.txtRozmiarMax = new Telerik.WinControls.UI.RadTextBox();
            this.gbImgAvb = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.cbImgAvg = new Telerik.WinControls.UI.RadDropDownList();
            this.txtRozmiarAvg = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.cbImgMin = new Telerik.WinControls.UI.RadDropDownList();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.txtRozmiarMin = new Telerik.WinControls.UI.RadTextBox();
            this.tlp2sklep = new System.Windows.Forms.TableLayoutPanel();
            this.tlp2Wapro = new System.Windows.Forms.TableLayoutPanel();
            this.tlpInne = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1.SuspendLayout();
            this.tPsklep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDprzezroczystosc)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbMax)).BeginInit();
            this.gbMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbImgAvb)).BeginInit();
            this.gbImgAvb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgAvg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarAvg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarMin)).BeginInit();
            this.tlp2sklep.SuspendLayout();
            this.tlp2Wapro.SuspendLayout();
            this.tlpInne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tPsklep);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(564, 562);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tPsklep
            // 
            this.tPsklep.Controls.Add(this.tlp2sklep);
            this.tPsklep.Location = new System.Drawing.Point(4, 22);
            this.tPsklep.Margin = new System.Windows.Forms.Padding(4);
            this.tPsklep.Name = "tPsklep";
            this.tPsklep.Padding = new System.Windows.Forms.Padding(4);
            this.tPsklep.Size = new System.Drawing.Size(556, 536);
            this.tPsklep.TabIndex = 0;
            this.tPsklep.Text = "Ustawienia";
            this.tPsklep.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 360);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Suffix nazwy";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(218, 364);
            this.txtSuffix.Margin = new System.Windows.Forms.Padding(4);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(206, 20);
            this.txtSuffix.TabIndex = 37;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 330);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Nie wysyłaj jeżeli zdjęcie zawiera";
            // 
            // txtWyklucz
            // 
            this.txtWyklucz.Location = new System.Drawing.Point(218, 334);
            this.txtWyklucz.Margin = new System.Windows.Forms.Padding(4);
            this.txtWyklucz.Name = "txtWyklucz";
            this.txtWyklucz.Size = new System.Drawing.Size(206, 20);
            this.txtWyklucz.TabIndex = 35;
            // 
            // chkAtrybutMain
            // 
            this.chkAtrybutMain.AutoSize = true;
            this.chkAtrybutMain.Location = new System.Drawing.Point(218, 124);
            this.chkAtrybutMain.Margin = new System.Windows.Forms.Padding(4);
            this.chkAtrybutMain.Name = "chkAtrybutMain";
            this.chkAtrybutMain.Size = new System.Drawing.Size(206, 17);
            this.chkAtrybutMain.TabIndex = 34;
            this.chkAtrybutMain.Tag = "Zatwierdza zdjęcie główne/nazwę na podstawie Producent gdy nie jest to \'@nadrukSu" +
    "b\' potem sprawdza atrybuty Producent i Producenuwgat jeżeli to nie jest " +
    "\'Caldetor\' i nie jest też \'Garvifen\' to zamienia to na \'@nadrukSub\'";
            this.chkAtrybutMain.Text = "Podstawimy dane z atrybutów";
            this.chkAtrybutMain.UseVisualStyleBackColor = true;
            // 
            // chkMinVM
            // 
            this.chkMinVM.AutoSize = true;
            this.chkMinVM.Location = new System.Drawing.Point(218, 94);
            this.chkMinVM.Margin = new System.Windows.Forms.Padding(4);
            this.chkMinVM.Name = "chkMinVM";
            this.chkMinVM.Size = new System.Drawing.Size(117, 17);
            this.chkMinVM.TabIndex = 33;
            this.chkMinVM.Tag = "Zaznacz zawsze wsyłajać zdjęcia Caldetor";
            this.chkMinVM.Text = "Podstawimy zdjęcie";
            this.chkMinVM.UseVisualStyleBackColor = true;
            // 
            // chkProstokat
            // 
            this.chkProstokat.AutoSize = true;
            this.chkProstokat.Location = new System.Drawing.Point(218, 64);
            this.chkProstokat.Margin = new System.Windows.Forms.Padding(4);
            this.chkProstokat.Name = "chkProstokat";
            this.chkProstokat.Size = new System.Drawing.Size(200, 17);
            this.chkProstokat.TabIndex = 32;
            this.chkProstokat.Tag = "Ustawia pierwsze zdjęcie, pozostałe są tworzone z niego";
            this.chkProstokat.Text = "Zdjęcie główne będzie naprawiane";
            this.chkProstokat.UseVisualStyleBackColor = true;
            // 
            // nUDprzezroczystosc
            // 
            this.nUDprzezroczystosc.Location = new System.Drawing.Point(218, 454);
            this.nUDprzezroczystosc.Margin = new System.Windows.Forms.Padding(4);
            this.nUDprzezroczystosc.Name = "nUDprzezroczystosc";
            this.nUDprzezroczystosc.Size = new System.Drawing.Size(141, 20);
            this.nUDprzezroczystosc.TabIndex = 31;
            // 
            // chkPrzezroczystosc
            // 
            this.chkPrzezroczystosc.AutoSize = true;
            this.chkPrzezroczystosc.Location = new System.Drawing.Point(4, 454);
            this.chkPrzezroczystosc.Margin = new System.Windows.Forms.Padding(4);
            this.chkPrzezroczystosc.Name = "chkPrzezroczystosc";
            this.chkPrzezroczystosc.Size = new System.Drawing.Size(131, 17);
            this.chkPrzezroczystosc.TabIndex = 30;
            this.chkPrzezroczystosc.Text = "Przezroczystość [%]";
            this.chkPrzezroczystosc.UseVisualStyleBackColor = true;
            // 
            // butUstaw
            // 
            this.butUstaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butUstaw.Location = new System.Drawing.Point(432, 424);
            this.butUstaw.Margin = new System.Windows.Forms.Padding(4);
            this.butUstaw.Name = "butUstaw";
            this.butUstaw.Size = new System.Drawing.Size(112, 22);
            this.butUstaw.TabIndex = 29;
            this.butUstaw.Text = "Ustaw";
            this.butUstaw.UseVisualStyleBackColor = true;
            this.butUstaw.Click += new System.EventHandler(this.butUstaw_Click);
            // 
            // txtLogo
            // 
            this.txtLogo.Location = new System.Drawing.Point(218, 424);
            this.txtLogo.Margin = new System.Windows.Forms.Padding(4);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.Size = new System.Drawing.Size(190, 20);
            this.txtLogo.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 420);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Logo przezroczyste";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 390);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Logo do zdjęcia";
            // 
            // txtImage
            // 
            this.txtImage.Location = new System.Drawing.Point(218, 394);
            this.txtImage.Margin = new System.Windows.Forms.Padding(4);
            this.txtImage.Name = "txtImage";
            this.txtImage.Size = new System.Drawing.Size(206, 20);
            this.txtImage.TabIndex = 25;
            // 
            // chkAktualizuj
            // 
            this.chkAktualizuj.AccessibleDescription = "";
            this.chkAktualizuj.AccessibleName = "";
            this.chkAktualizuj.AutoSize = true;
            this.chkAktualizuj.Location = new System.Drawing.Point(218, 4);
            this.chkAktualizuj.Margin = new System.Windows.Forms.Padding(4);
            this.chkAktualizuj.Name = "chkAktualizuj";
            this.chkAktualizuj.Size = new System.Drawing.Size(122, 17);
            this.chkAktualizuj.TabIndex = 8;
            this.chkAktualizuj.Text = "Aktualizuj zdjęcia";
            this.chkAktualizuj.UseVisualStyleBackColor = true;
            // 
            // chkDelete
            // 
            this.chkDelete.AutoSize = true;
            this.chkDelete.Location = new System.Drawing.Point(218, 34);
            this.chkDelete.Margin = new System.Windows.Forms.Padding(4);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(142, 17);
            this.chkDelete.TabIndex = 4;
            this.chkDelete.Text = "Usuń zdjęcia z allegro";
            this.chkDelete.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tlp2Wapro);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(556, 536);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Baza Wapro";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(180, 30);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 30);
            this.label1.TabIndex = 5;
            this.label1.Text = "Ścieżka produkcyjna zdjęć produktu";
            // 
            // txtSciezka
            // 
            this.txtSciezka.AccessibleDescription = "";
            this.txtSciezka.Location = new System.Drawing.Point(278, 34);
            this.txtSciezka.Margin = new System.Windows.Forms.Padding(4);
            this.txtSciezka.Name = "txtSciezka";
            this.txtSciezka.Size = new System.Drawing.Size(266, 20);
            this.txtSciezka.TabIndex = 4;
            // 
            // chkSubAktualizacja
            // 
            this.chkSubAktualizacja.AutoSize = true;
            this.chkSubAktualizacja.Location = new System.Drawing.Point(278, 4);
            this.chkSubAktualizacja.Margin = new System.Windows.Forms.Padding(4);
            this.chkSubAktualizacja.Name = "chkSubAktualizacja";
            this.chkSubAktualizacja.Size = new System.Drawing.Size(116, 17);
            this.chkSubAktualizacja.TabIndex = 3;
            this.chkSubAktualizacja.Text = "Aktualizacja zdjęć";
            this.chkSubAktualizacja.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tlpInne);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(556, 536);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Katalog";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // butSciezkaInne
            // 
            this.butSciezkaInne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butSciezkaInne.Location = new System.Drawing.Point(434, 34);
            this.butSciezkaInne.Margin = new System.Windows.Forms.Padding(4);
            this.butSciezkaInne.Name = "butSciezkaInne";
            this.butSciezkaInne.Size = new System.Drawing.Size(112, 22);
            this.butSciezkaInne.TabIndex = 38;
            this.butSciezkaInne.Text = "Ustaw";
            this.butSciezkaInne.UseVisualStyleBackColor = true;
            this.butSciezkaInne.Click += new System.EventHandler(this.butSciezkaInne_Click);
            // 
            // txtSciezkaInne
            // 
            this.txtSciezkaInne.Location = new System.Drawing.Point(219, 34);
            this.txtSciezkaInne.Margin = new System.Windows.Forms.Padding(4);
            this.txtSciezkaInne.Name = "txtSciezkaInne";
            this.txtSciezkaInne.Size = new System.Drawing.Size(207, 20);
            this.txtSciezkaInne.TabIndex = 37;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 30);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Ścieżka zdjęcie";
            // 
            // chkInne
            // 
            this.chkInne.AccessibleDescription = "";
            this.chkInne.AccessibleName = "";
            this.chkInne.AutoSize = true;
            this.chkInne.Location = new System.Drawing.Point(219, 4);
            this.chkInne.Margin = new System.Windows.Forms.Padding(4);
            this.chkInne.Name = "chkInne";
            this.chkInne.Size = new System.Drawing.Size(207, 17);
            this.chkInne.TabIndex = 35;
            this.chkInne.Text = "Kopia zdjęć katalogu";
            this.chkInne.UseVisualStyleBackColor = true;
            // 
            // oFDLogo
            // 
            this.oFDLogo.FileName = "Logo";
            this.oFDLogo.Filter = "png|*.png";
            this.oFDLogo.Title = "Logo do zdjęcia";
            // 
            // butZapisz
            // 
            this.butZapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.butZapisz.Image = ((System.Drawing.Image)(resources.GetObject("butZapisz.Image")));
            this.butZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZapisz.Location = new System.Drawing.Point(431, 574);
            this.butZapisz.Margin = new System.Windows.Forms.Padding(4);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(137, 35);
            this.butZapisz.TabIndex = 4;
            this.butZapisz.Text = "Zapisz i zamknij";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.butZapisz, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(572, 613);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // gbMax
            // 
            this.gbMax.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.tlp2sklep.SetColumnSpan(this.gbMax, 3);
            this.gbMax.Controls.Add(this.radLabel1);
            this.gbMax.Controls.Add(this.cbImgMax);
            this.gbMax.Controls.Add(this.label3);
            this.gbMax.Controls.Add(this.txtRozmiarMax);
            this.gbMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMax.HeaderText = "Obrazek formatu ZOOM";
            this.gbMax.Location = new System.Drawing.Point(3, 153);
            this.gbMax.Name = "gbMax";
            this.gbMax.Size = new System.Drawing.Size(542, 54);
            this.gbMax.TabIndex = 39;
            this.gbMax.TabStop = false;
            this.gbMax.Text = "Obrazek formatu ZOOM";
            this.gbMax.ThemeName = "ControlDefault";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(29, 19);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(42, 18);
            this.radLabel1.TabIndex = 41;
            this.radLabel1.Text = "Typ zdj.";
            // 
            // cbImgMax
            // 
            this.cbImgMax.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbImgMax.Location = new System.Drawing.Point(88, 17);
            this.cbImgMax.Name = "cbImgMax";
            this.cbImgMax.Size = new System.Drawing.Size(178, 20);
            this.cbImgMax.TabIndex = 40;
            this.cbImgMax.ThemeName = "ControlDefault";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(304, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Rozmiar";
            // 
            // txtRozmiarMax
            // 
            this.txtRozmiarMax.Location = new System.Drawing.Point(383, 19);
            this.txtRozmiarMax.Name = "txtRozmiarMax";
            this.txtRozmiarMax.Size = new System.Drawing.Size(126, 20);
            this.txtRozmiarMax.TabIndex = 4;
            this.txtRozmiarMax.ThemeName = "ControlDefault";
            // 
            // gbImgAvb
            // 
            this.gbImgAvb.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.tlp2sklep.SetColumnSpan(this.gbImgAvb, 3);
            this.gbImgAvb.Controls.Add(this.radLabel2);
            this.gbImgAvb.Controls.Add(this.label4);
            this.gbImgAvb.Controls.Add(this.cbImgAvg);
            this.gbImgAvb.Controls.Add(this.txtRozmiarAvg);
            this.gbImgAvb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbImgAvb.HeaderText = "Obrazek formatu DEFAULT";
            this.gbImgAvb.Location = new System.Drawing.Point(3, 213);
            this.gbImgAvb.Name = "gbImgAvb";
            this.gbImgAvb.Size = new System.Drawing.Size(542, 54);
            this.gbImgAvb.TabIndex = 40;
            this.gbImgAvb.TabStop = false;
            this.gbImgAvb.Text = "Obrazek formatu DEFAULT";
            this.gbImgAvb.ThemeName = "ControlDefault";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(29, 21);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(42, 18);
            this.radLabel2.TabIndex = 42;
            this.radLabel2.Text = "Typ zdj.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(304, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "Rozmiar";
            // 
            // cbImgAvg
            // 
            this.cbImgAvg.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbImgAvg.Location = new System.Drawing.Point(88, 21);
            this.cbImgAvg.Name = "cbImgAvg";
            this.cbImgAvg.Size = new System.Drawing.Size(178, 20);
            this.cbImgAvg.TabIndex = 40;
            this.cbImgAvg.ThemeName = "ControlDefault";
            // 
            // txtRozmiarAvg
            // 
            this.txtRozmiarAvg.Location = new System.Drawing.Point(383, 19);
            this.txtRozmiarAvg.Name = "txtRozmiarAvg";
            this.txtRozmiarAvg.Size = new System.Drawing.Size(126, 20);
            this.txtRozmiarAvg.TabIndex = 4;
            this.txtRozmiarAvg.ThemeName = "ControlDefault";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.tlp2sklep.SetColumnSpan(this.groupBox4, 3);
            this.groupBox4.Controls.Add(this.radLabel3);
            this.groupBox4.Controls.Add(this.cbImgMin);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.txtRozmiarMin);
            this.groupBox4.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.HeaderText = "Obrazek formatu THUMNAIL";
            this.groupBox4.Location = new System.Drawing.Point(3, 273);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(542, 54);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Obrazek formatu THUMNAIL";
            this.groupBox4.ThemeName = "ControlDefault";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(29, 19);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(42, 18);
            this.radLabel3.TabIndex = 43;
            this.radLabel3.Text = "Typ zdj.";
            // 
            // cbImgMin
            // 
            this.cbImgMin.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbImgMin.Location = new System.Drawing.Point(88, 19);
            this.cbImgMin.Name = "cbImgMin";
            this.cbImgMin.Size = new System.Drawing.Size(178, 20);
            this.cbImgMin.TabIndex = 41;
            this.cbImgMin.ThemeName = "ControlDefault";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(304, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 18);
            this.label5.TabIndex = 7;
            this.label5.Text = "Rozmiar";
            // 
            // txtRozmiarMin
            // 
            this.txtRozmiarMin.Location = new System.Drawing.Point(383, 19);
            this.txtRozmiarMin.Name = "txtRozmiarMin";
            this.txtRozmiarMin.Size = new System.Drawing.Size(126, 20);
            this.txtRozmiarMin.TabIndex = 6;
            this.txtRozmiarMin.ThemeName = "ControlDefault";
            // 
            // tlp2sklep
            // 
            this.tlp2sklep.AutoScroll = true;
            this.tlp2sklep.ColumnCount = 3;
            this.tlp2sklep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp2sklep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp2sklep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp2sklep.Controls.Add(this.chkAktualizuj, 1, 0);
            this.tlp2sklep.Controls.Add(this.butUstaw, 2, 11);
            this.tlp2sklep.Controls.Add(this.nUDprzezroczystosc, 1, 12);
            this.tlp2sklep.Controls.Add(this.txtSuffix, 1, 9);
            this.tlp2sklep.Controls.Add(this.chkPrzezroczystosc, 0, 12);
            this.tlp2sklep.Controls.Add(this.label8, 0, 9);
            this.tlp2sklep.Controls.Add(this.groupBox4, 0, 7);
            this.tlp2sklep.Controls.Add(this.txtLogo, 1, 11);
            this.tlp2sklep.Controls.Add(this.chkDelete, 1, 1);
            this.tlp2sklep.Controls.Add(this.label2, 0, 11);
            this.tlp2sklep.Controls.Add(this.txtWyklucz, 1, 8);
            this.tlp2sklep.Controls.Add(this.txtImage, 1, 10);
            this.tlp2sklep.Controls.Add(this.label10, 0, 10);
            this.tlp2sklep.Controls.Add(this.label7, 0, 8);
            this.tlp2sklep.Controls.Add(this.gbImgAvb, 0, 6);
            this.tlp2sklep.Controls.Add(this.chkProstokat, 1, 2);
            this.tlp2sklep.Controls.Add(this.gbMax, 0, 5);
            this.tlp2sklep.Controls.Add(this.chkMinVM, 1, 3);
            this.tlp2sklep.Controls.Add(this.chkAtrybutMain, 1, 4);
            this.tlp2sklep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp2sklep.Location = new System.Drawing.Point(4, 4);
            this.tlp2sklep.Name = "tlp2sklep";
            this.tlp2sklep.RowCount = 14;
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2sklep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp2sklep.Size = new System.Drawing.Size(548, 528);
            this.tlp2sklep.TabIndex = 42;
            // 
            // tlp2Wapro
            // 
            this.tlp2Wapro.AutoScroll = true;
            this.tlp2Wapro.ColumnCount = 2;
            this.tlp2Wapro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp2Wapro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp2Wapro.Controls.Add(this.chkSubAktualizacja, 1, 0);
            this.tlp2Wapro.Controls.Add(this.txtSciezka, 1, 1);
            this.tlp2Wapro.Controls.Add(this.label1, 0, 1);
            this.tlp2Wapro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp2Wapro.Location = new System.Drawing.Point(4, 4);
            this.tlp2Wapro.Name = "tlp2Wapro";
            this.tlp2Wapro.RowCount = 3;
            this.tlp2Wapro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2Wapro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2Wapro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp2Wapro.Size = new System.Drawing.Size(548, 528);
            this.tlp2Wapro.TabIndex = 6;
            // 
            // tlpInne
            // 
            this.tlpInne.ColumnCount = 3;
            this.tlpInne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpInne.Controls.Add(this.chkInne, 1, 0);
            this.tlpInne.Controls.Add(this.butSciezkaInne, 2, 1);
            this.tlpInne.Controls.Add(this.label6, 0, 1);
            this.tlpInne.Controls.Add(this.txtSciezkaInne, 1, 1);
            this.tlpInne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInne.Location = new System.Drawing.Point(3, 3);
            this.tlpInne.Name = "tlpInne";
            this.tlpInne.RowCount = 3;
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInne.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInne.Size = new System.Drawing.Size(550, 530);
            this.tlpInne.TabIndex = 39;
            // 
            // s_img
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(572, 613);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "s_img";
            this.Text = "Zdjęcia i grafika";
            this.ThemeName = "Aqua";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.s_img_FormClosing);
            this.Load += new System.EventHandler(this.s_img_Load);
            this.tabControl1.ResumeLayout(false);
            this.tPsklep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nUDprzezroczystosc)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbMax)).EndInit();
            this.gbMax.ResumeLayout(false);
            this.gbMax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbImgAvb)).EndInit();
            this.gbImgAvb.ResumeLayout(false);
            this.gbImgAvb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgAvg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarAvg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarMin)).EndInit();
            this.tlp2sklep.ResumeLayout(false);
            this.tlp2sklep.PerformLayout();
            this.tlp2Wapro.ResumeLayout(false);
            this.tlp2Wapro.PerformLayout();
            this.tlpInne.ResumeLayout(false);
            this.tlpInne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
