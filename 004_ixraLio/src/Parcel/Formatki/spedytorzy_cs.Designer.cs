namespace ixraLio.Parcel.Formatki
{
    partial class spedytorzy_cs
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

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(spedytorzy_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.rNVSpedytorzy = new Telerik.WinControls.UI.RadNavigationView();
            this.rPVPMain = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVDefaultSettings = new Telerik.WinControls.UI.RadPageViewPage();
            this.tlpDefaultSettings = new System.Windows.Forms.TableLayoutPanel();
            this.butSaveSettings = new Telerik.WinControls.UI.RadButton();
            this.cbLabels = new Telerik.WinControls.UI.RadDropDownList();
            this.lbLabel = new Telerik.WinControls.UI.RadLabel();
            this.cbTemplate = new Telerik.WinControls.UI.RadDropDownList();
            this.lbTemplate = new Telerik.WinControls.UI.RadLabel();
            this.rPVPDPD = new Telerik.WinControls.UI.RadPageViewPage();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.rPVPDHL = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVMellera = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPPoczta = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPGLS = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPCyvano = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPOrlenPaczka = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPGEIS = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPFedex = new Telerik.WinControls.UI.RadPageViewPage();
            this.bwCheck = new System.ComponentModel.BackgroundWorker();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.rPVPApaczka = new Telerik.WinControls.UI.RadPageViewPage();
            this.rPVPFurgonetka = new Telerik.WinControls.UI.RadPageViewPage();
            ((System.ComponentModel.ISupportInitialize)(this.rNVSpedytorzy)).BeginInit();
            this.rNVSpedytorzy.SuspendLayout();
            this.rPVDefaultSettings.SuspendLayout();
            this.tlpDefaultSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butSaveSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTemplate)).BeginInit();
            this.rPVPDPD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rNVSpedytorzy
            // 
            this.rNVSpedytorzy.Controls.Add(this.rPVPMain);
            this.rNVSpedytorzy.Controls.Add(this.rPVDefaultSettings);
            this.rNVSpedytorzy.Controls.Add(this.rPVPDPD);
            this.rNVSpedytorzy.Controls.Add(this.rPVPDHL);
            this.rNVSpedytorzy.Controls.Add(this.rPVMellera);
            this.rNVSpedytorzy.Controls.Add(this.rPVPPoczta);
            this.rNVSpedytorzy.Controls.Add(this.rPVPGLS);
            this.rNVSpedytorzy.Controls.Add(this.rPVPCyvano);
            this.rNVSpedytorzy.Controls.Add(this.rPVPOrlenPaczka);
            this.rNVSpedytorzy.Controls.Add(this.rPVPGEIS);
            this.rNVSpedytorzy.Controls.Add(this.rPVPFedex);
            this.rNVSpedytorzy.Controls.Add(this.rPVPApaczka);
            this.rNVSpedytorzy.Controls.Add(this.rPVPFurgonetka);
            this.rNVSpedytorzy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rNVSpedytorzy.HeaderHeight = 24;
            this.rNVSpedytorzy.Location = new System.Drawing.Point(0, 0);
            this.rNVSpedytorzy.Name = "rNVSpedytorzy";
            this.rNVSpedytorzy.SelectedPage = this.rPVPGLS;
            this.rNVSpedytorzy.Size = new System.Drawing.Size(784, 465);
            this.rNVSpedytorzy.TabIndex = 0;
            this.rNVSpedytorzy.ThemeName = "Windows8";
            this.rNVSpedytorzy.SelectedPageChanged += new System.EventHandler(this.rNVSpedytorzy_SelectedPageChanged);
            // 
            // rPVPMain
            // 
            this.rPVPMain.Image = ((System.Drawing.Image)(resources.GetObject("rPVPMain.Image")));
            this.rPVPMain.ItemSize = new System.Drawing.SizeF(193F, 46F);
            this.rPVPMain.Location = new System.Drawing.Point(281, 25);
            this.rPVPMain.Name = "rPVPMain";
            this.rPVPMain.Size = new System.Drawing.Size(502, 439);
            this.rPVPMain.Text = "Wysyłający";
            // 
            // rPVDefaultSettings
            // 
            this.rPVDefaultSettings.Controls.Add(this.tlpDefaultSettings);
            this.rPVDefaultSettings.Image = ((System.Drawing.Image)(resources.GetObject("rPVDefaultSettings.Image")));
            this.rPVDefaultSettings.ItemSize = new System.Drawing.SizeF(193F, 46F);
            this.rPVDefaultSettings.Location = new System.Drawing.Point(281, 25);
            this.rPVDefaultSettings.Name = "rPVDefaultSettings";
            this.rPVDefaultSettings.Size = new System.Drawing.Size(502, 439);
            this.rPVDefaultSettings.Text = "Ustawienia domyślne";
            // 
            // tlpDefaultSettings
            // 
            this.tlpDefaultSettings.ColumnCount = 2;
            this.tlpDefaultSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDefaultSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDefaultSettings.Controls.Add(this.butSaveSettings, 1, 2);
            this.tlpDefaultSettings.Controls.Add(this.cbLabels, 1, 1);
            this.tlpDefaultSettings.Controls.Add(this.lbLabel, 0, 1);
            this.tlpDefaultSettings.Controls.Add(this.cbTemplate, 1, 0);
            this.tlpDefaultSettings.Controls.Add(this.lbTemplate, 0, 0);
            this.tlpDefaultSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDefaultSettings.Location = new System.Drawing.Point(0, 0);
            this.tlpDefaultSettings.Name = "tlpDefaultSettings";
            this.tlpDefaultSettings.RowCount = 10;
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDefaultSettings.Size = new System.Drawing.Size(502, 439);
            this.tlpDefaultSettings.TabIndex = 0;
            // 
            // butSaveSettings
            // 
            this.butSaveSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butSaveSettings.Location = new System.Drawing.Point(251, 50);
            this.butSaveSettings.Margin = new System.Windows.Forms.Padding(0);
            this.butSaveSettings.Name = "butSaveSettings";
            this.butSaveSettings.Size = new System.Drawing.Size(251, 25);
            this.butSaveSettings.TabIndex = 132;
            this.butSaveSettings.Text = "Zapisz";
            this.butSaveSettings.ThemeName = "Windows8";
            this.butSaveSettings.Click += new System.EventHandler(this.butSaveSettings_Click);
            // 
            // cbLabels
            // 
            this.cbLabels.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbLabels.Location = new System.Drawing.Point(254, 28);
            this.cbLabels.Name = "cbLabels";
            this.cbLabels.Size = new System.Drawing.Size(245, 19);
            this.cbLabels.TabIndex = 131;
            this.cbLabels.ThemeName = "Windows8";
            // 
            // lbLabel
            // 
            this.lbLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbLabel.Location = new System.Drawing.Point(180, 28);
            this.lbLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbLabel.Name = "lbLabel";
            this.lbLabel.Size = new System.Drawing.Size(66, 18);
            this.lbLabel.TabIndex = 130;
            this.lbLabel.Text = "Typ etykiety";
            // 
            // cbTemplate
            // 
            this.cbTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTemplate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbTemplate.Location = new System.Drawing.Point(254, 3);
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.Size = new System.Drawing.Size(245, 19);
            this.cbTemplate.TabIndex = 122;
            this.cbTemplate.ThemeName = "Windows8";
            // 
            // lbTemplate
            // 
            this.lbTemplate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbTemplate.Location = new System.Drawing.Point(162, 3);
            this.lbTemplate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbTemplate.Name = "lbTemplate";
            this.lbTemplate.Size = new System.Drawing.Size(84, 18);
            this.lbTemplate.TabIndex = 3;
            this.lbTemplate.Text = "Szablon wysyłki";
            // 
            // rPVPDPD
            // 
            this.rPVPDPD.Controls.Add(this.radWaitingBar1);
            this.rPVPDPD.Image = ((System.Drawing.Image)(resources.GetObject("rPVPDPD.Image")));
            this.rPVPDPD.ItemSize = new System.Drawing.SizeF(193F, 64F);
            this.rPVPDPD.Location = new System.Drawing.Point(281, 25);
            this.rPVPDPD.Name = "rPVPDPD";
            this.rPVPDPD.Size = new System.Drawing.Size(502, 439);
            this.rPVPDPD.Text = "DPD";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(148, 130);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(113, 121);
            this.radWaitingBar1.TabIndex = 0;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.LineDot;
            ((Telerik.WinControls.UI.RadWaitingBarElement)(this.radWaitingBar1.GetChildAt(0))).WaitingSpeed = 100;
            ((Telerik.WinControls.UI.WaitingBarContentElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(0))).WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.LineDot;
            ((Telerik.WinControls.UI.WaitingBarSeparatorElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(0).GetChildAt(0))).Dash = false;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            // 
            // rPVPDHL
            // 
            this.rPVPDHL.Image = ((System.Drawing.Image)(resources.GetObject("rPVPDHL.Image")));
            this.rPVPDHL.ItemSize = new System.Drawing.SizeF(193F, 48F);
            this.rPVPDHL.Location = new System.Drawing.Point(281, 25);
            this.rPVPDHL.Name = "rPVPDHL";
            this.rPVPDHL.Size = new System.Drawing.Size(502, 439);
            this.rPVPDHL.Text = "DHL";
            // 
            // rPVMellera
            // 
            this.rPVMellera.Image = ((System.Drawing.Image)(resources.GetObject("rPVMellera.Image")));
            this.rPVMellera.ItemSize = new System.Drawing.SizeF(193F, 64F);
            this.rPVMellera.Location = new System.Drawing.Point(281, 25);
            this.rPVMellera.Name = "rPVMellera";
            this.rPVMellera.Size = new System.Drawing.Size(502, 439);
            this.rPVMellera.Text = "Mellera";
            // 
            // rPVPPoczta
            // 
            this.rPVPPoczta.Image = ((System.Drawing.Image)(resources.GetObject("rPVPPoczta.Image")));
            this.rPVPPoczta.ItemSize = new System.Drawing.SizeF(193F, 64F);
            this.rPVPPoczta.Location = new System.Drawing.Point(0, 0);
            this.rPVPPoczta.Name = "rPVPPoczta";
            this.rPVPPoczta.Size = new System.Drawing.Size(200, 100);
            this.rPVPPoczta.Text = "Poczta Polska";
            // 
            // rPVPGLS
            // 
            this.rPVPGLS.Image = ((System.Drawing.Image)(resources.GetObject("rPVPGLS.Image")));
            this.rPVPGLS.ItemSize = new System.Drawing.SizeF(193F, 64F);
            this.rPVPGLS.Location = new System.Drawing.Point(281, 25);
            this.rPVPGLS.Name = "rPVPGLS";
            this.rPVPGLS.Size = new System.Drawing.Size(502, 439);
            this.rPVPGLS.Text = "GLS";
            // 
            // rPVPCyvano
            // 
            this.rPVPCyvano.Image = ((System.Drawing.Image)(resources.GetObject("rPVPCyvano.Image")));
            this.rPVPCyvano.ItemSize = new System.Drawing.SizeF(193F, 38F);
            this.rPVPCyvano.Location = new System.Drawing.Point(281, 25);
            this.rPVPCyvano.Name = "rPVPCyvano";
            this.rPVPCyvano.Size = new System.Drawing.Size(502, 439);
            this.rPVPCyvano.Text = "CYVANO";
            // 
            // rPVPOrlenPaczka
            // 
            this.rPVPOrlenPaczka.ItemSize = new System.Drawing.SizeF(193F, 94F);
            this.rPVPOrlenPaczka.Location = new System.Drawing.Point(281, 25);
            this.rPVPOrlenPaczka.Name = "rPVPOrlenPaczka";
            this.rPVPOrlenPaczka.Size = new System.Drawing.Size(502, 439);
            this.rPVPOrlenPaczka.SvgImageXml = resources.GetString("rPVPOrlenPaczka.SvgImageXml");
            this.rPVPOrlenPaczka.Text = "Orlen Paczka";
            // 
            // rPVPGEIS
            // 
            this.rPVPGEIS.ItemSize = new System.Drawing.SizeF(193F, 115F);
            this.rPVPGEIS.Location = new System.Drawing.Point(0, 0);
            this.rPVPGEIS.Name = "rPVPGEIS";
            this.rPVPGEIS.Size = new System.Drawing.Size(200, 100);
            this.rPVPGEIS.SvgImageXml = resources.GetString("rPVPGEIS.SvgImageXml");
            this.rPVPGEIS.Text = "GEIS";
            // 
            // rPVPFedex
            // 
            this.rPVPFedex.Image = ((System.Drawing.Image)(resources.GetObject("rPVPFedex.Image")));
            this.rPVPFedex.ItemSize = new System.Drawing.SizeF(193F, 81F);
            this.rPVPFedex.Location = new System.Drawing.Point(0, 0);
            this.rPVPFedex.Name = "rPVPFedex";
            this.rPVPFedex.Size = new System.Drawing.Size(200, 100);
            this.rPVPFedex.Text = "Fedex";
            // 
            // bwCheck
            // 
            this.bwCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheck_DoWork);
            this.bwCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheck_RunWorkerCompleted);
            // 
            // rPVPApaczka
            // 
            this.rPVPApaczka.Image = ((System.Drawing.Image)(resources.GetObject("rPVPApaczka.Image")));
            this.rPVPApaczka.ItemSize = new System.Drawing.SizeF(193F, 78F);
            this.rPVPApaczka.Location = new System.Drawing.Point(0, 0);
            this.rPVPApaczka.Name = "rPVPApaczka";
            this.rPVPApaczka.Size = new System.Drawing.Size(200, 100);
            this.rPVPApaczka.Text = "Apaczka";
            // 
            // rPVPFurgonetka
            // 
            this.rPVPFurgonetka.ItemSize = new System.Drawing.SizeF(193F, 46F);
            this.rPVPFurgonetka.Location = new System.Drawing.Point(0, 0);
            this.rPVPFurgonetka.Name = "rPVPFurgonetka";
            this.rPVPFurgonetka.Size = new System.Drawing.Size(200, 100);
            this.rPVPFurgonetka.Text = "Furgonetka";
            // 
            // spedytorzy_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 465);
            this.Controls.Add(this.rNVSpedytorzy);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "spedytorzy_cs";
            this.Text = "Spedytorzy";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.spedytorzy_cs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rNVSpedytorzy)).EndInit();
            this.rNVSpedytorzy.ResumeLayout(false);
            this.rPVDefaultSettings.ResumeLayout(false);
            this.tlpDefaultSettings.ResumeLayout(false);
            this.tlpDefaultSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butSaveSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTemplate)).EndInit();
            this.rPVPDPD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadNavigationView rNVSpedytorzy;
        private Telerik.WinControls.UI.RadPageViewPage rPVPDPD;
        private Telerik.WinControls.UI.RadPageViewPage rPVPDHL;
        private Telerik.WinControls.UI.RadPageViewPage rPVMellera;
        private Telerik.WinControls.UI.RadPageViewPage rPVPPoczta;
        private System.ComponentModel.BackgroundWorker bwCheck;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.UI.RadPageViewPage rPVPGLS;
        private Telerik.WinControls.UI.RadPageViewPage rPVPCyvano;
        private Telerik.WinControls.UI.RadPageViewPage rPVPMain;
        private Telerik.WinControls.UI.RadPageViewPage rPVPOrlenPaczka;
        private Telerik.WinControls.UI.RadPageViewPage rPVDefaultSettings;
        private System.Windows.Forms.TableLayoutPanel tlpDefaultSettings;
        private Telerik.WinControls.UI.RadLabel lbTemplate;
        private Telerik.WinControls.UI.RadDropDownList cbTemplate;
        private Telerik.WinControls.UI.RadLabel lbLabel;
        private Telerik.WinControls.UI.RadDropDownList cbLabels;
        private Telerik.WinControls.UI.RadButton butSaveSettings;
        private Telerik.WinControls.UI.RadPageViewPage rPVPGEIS;
        private Telerik.WinControls.UI.RadPageViewPage rPVPFedex;
        private Telerik.WinControls.UI.RadPageViewPage rPVPApaczka;
        private Telerik.WinControls.UI.RadPageViewPage rPVPFurgonetka;
    }
}
