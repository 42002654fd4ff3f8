namespace wapro2sklep.Formatki.OFirmie
{
    partial class o_wersja
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(o_wersja));
            this.butChangeCompLevelERP = new Telerik.WinControls.UI.RadButton();
            this.butChangeCompLevelW2S = new Telerik.WinControls.UI.RadButton();
            this.lblCompLevelTextERP = new Telerik.WinControls.UI.RadLabel();
            this.lblCompLevelERP = new Telerik.WinControls.UI.RadLabel();
            this.lblCompLevelTextW2S = new Telerik.WinControls.UI.RadLabel();
            this.lblCompLevelW2S = new Telerik.WinControls.UI.RadLabel();
            this.lblDataWebserwisInstalacja = new Telerik.WinControls.UI.RadLabel();
            this.lblDataInstalcjiWebserwisu = new Telerik.WinControls.UI.RadLabel();
            this.txtMsSQL = new Telerik.WinControls.UI.RadTextBox();
            this.lbWersjaSQL = new Telerik.WinControls.UI.RadLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lbWersja = new Telerik.WinControls.UI.RadLabel();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.tLPMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbRozmiarBazyERP = new System.Windows.Forms.Label();
            this.lbRozmiarBazyEMO = new System.Windows.Forms.Label();
            this.txtRozmiarBazyEMO = new Telerik.WinControls.UI.RadLabel();
            this.txtRozmiarBazyWapro = new Telerik.WinControls.UI.RadLabel();
            this.lblWersjaProgramuERP = new System.Windows.Forms.Label();
            this.txtWersjaProgramuERP = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.butChangeCompLevelERP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butChangeCompLevelW2S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelTextERP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelERP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelTextW2S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelW2S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataWebserwisInstalacja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataInstalcjiWebserwisu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbWersjaSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbWersja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            this.tLPMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarBazyEMO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarBazyWapro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWersjaProgramuERP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // butChangeCompLevelERP
            // 
            this.butChangeCompLevelERP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butChangeCompLevelERP.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.butChangeCompLevelERP.Image = ((System.Drawing.Image)(resources.GetObject("butChangeCompLevelERP.Image")));
            this.butChangeCompLevelERP.Location = new System.Drawing.Point(564, 376);
            this.butChangeCompLevelERP.Margin = new System.Windows.Forms.Padding(6);
            this.butChangeCompLevelERP.Name = "butChangeCompLevelERP";
            this.butChangeCompLevelERP.Size = new System.Drawing.Size(268, 38);
            this.butChangeCompLevelERP.TabIndex = 18;
            this.butChangeCompLevelERP.Text = "Aktualizuj poziom zgodności ERP";
            this.butChangeCompLevelERP.ThemeName = "Windows8";
            this.butChangeCompLevelERP.Click += new System.EventHandler(this.butChangeCompLevelERP_Click);
            // 
            // butChangeCompLevelW2S
            // 
            this.butChangeCompLevelW2S.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butChangeCompLevelW2S.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.butChangeCompLevelW2S.Image = ((System.Drawing.Image)(resources.GetObject("butChangeCompLevelW2S.Image")));
            this.butChangeCompLevelW2S.Location = new System.Drawing.Point(564, 326);
            this.butChangeCompLevelW2S.Margin = new System.Windows.Forms.Padding(6);
            this.butChangeCompLevelW2S.Name = "butChangeCompLevelW2S";
            this.butChangeCompLevelW2S.Size = new System.Drawing.Size(268, 38);
            this.butChangeCompLevelW2S.TabIndex = 17;
            this.butChangeCompLevelW2S.Text = "Aktualizuj poziom zgodności EMO";
            this.butChangeCompLevelW2S.ThemeName = "Windows8";
            this.butChangeCompLevelW2S.Click += new System.EventHandler(this.butChangeCompLevelW2S_Click);
            // 
            // lblCompLevelTextERP
            // 
            this.lblCompLevelTextERP.Location = new System.Drawing.Point(284, 375);
            this.lblCompLevelTextERP.Margin = new System.Windows.Forms.Padding(5);
            this.lblCompLevelTextERP.Name = "lblCompLevelTextERP";
            this.lblCompLevelTextERP.Size = new System.Drawing.Size(88, 18);
            this.lblCompLevelTextERP.TabIndex = 16;
            this.lblCompLevelTextERP.Text = "-";
            // 
            // lblCompLevelERP
            // 
            this.lblCompLevelERP.Location = new System.Drawing.Point(5, 375);
            this.lblCompLevelERP.Margin = new System.Windows.Forms.Padding(5);
            this.lblCompLevelERP.Name = "lblCompLevelERP";
            this.lblCompLevelERP.Size = new System.Drawing.Size(180, 18);
            this.lblCompLevelERP.TabIndex = 15;
            this.lblCompLevelERP.Text = "Poziom zgodności bazy ERP:";
            // 
            // lblCompLevelTextW2S
            // 
            this.lblCompLevelTextW2S.Location = new System.Drawing.Point(284, 325);
            this.lblCompLevelTextW2S.Margin = new System.Windows.Forms.Padding(5);
            this.lblCompLevelTextW2S.Name = "lblCompLevelTextW2S";
            this.lblCompLevelTextW2S.Size = new System.Drawing.Size(109, 22);
            this.lblCompLevelTextW2S.TabIndex = 14;
            this.lblCompLevelTextW2S.Text = "-";
            // 
            // lblCompLevelW2S
            // 
            this.lblCompLevelW2S.Location = new System.Drawing.Point(5, 325);
            this.lblCompLevelW2S.Margin = new System.Windows.Forms.Padding(5);
            this.lblCompLevelW2S.Name = "lblCompLevelW2S";
            this.lblCompLevelW2S.Size = new System.Drawing.Size(153, 18);
            this.lblCompLevelW2S.TabIndex = 13;
            this.lblCompLevelW2S.Text = "Poziom zgodności bazy EMO:";
            // 
            // lblDataWebserwisInstalacja
            // 
            this.lblDataWebserwisInstalacja.Location = new System.Drawing.Point(284, 295);
            this.lblDataWebserwisInstalacja.Margin = new System.Windows.Forms.Padding(5);
            this.lblDataWebserwisInstalacja.Name = "lblDataWebserwisInstalacja";
            this.lblDataWebserwisInstalacja.Size = new System.Drawing.Size(79, 20);
            this.lblDataWebserwisInstalacja.TabIndex = 12;
            this.lblDataWebserwisInstalacja.Text = "-";
            // 
            // lblDataInstalcjiWebserwisu
            // 
            this.lblDataInstalcjiWebserwisu.Location = new System.Drawing.Point(5, 295);
            this.lblDataInstalcjiWebserwisu.Margin = new System.Windows.Forms.Padding(5);
            this.lblDataInstalcjiWebserwisu.Name = "lblDataInstalcjiWebserwisu";
            this.lblDataInstalcjiWebserwisu.Size = new System.Drawing.Size(173, 20);
            this.lblDataInstalcjiWebserwisu.TabIndex = 11;
            this.lblDataInstalcjiWebserwisu.Text = "Data instalacji webserwisu:";
            // 
            // txtMsSQL
            // 
            this.txtMsSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsSQL.Location = new System.Drawing.Point(281, 92);
            this.txtMsSQL.Margin = new System.Windows.Forms.Padding(2);
            this.txtMsSQL.Multiline = true;
            this.txtMsSQL.Name = "txtMsSQL";
            this.txtMsSQL.ReadOnly = true;
            this.txtMsSQL.RootElement.StretchVertically = true;
            this.txtMsSQL.Size = new System.Drawing.Size(275, 196);
            this.txtMsSQL.TabIndex = 10;
            this.txtMsSQL.ThemeName = "Windows11";
            // 
            // lbWersjaSQL
            // 
            this.lbWersjaSQL.Location = new System.Drawing.Point(284, 65);
            this.lbWersjaSQL.Margin = new System.Windows.Forms.Padding(5);
            this.lbWersjaSQL.Name = "lbWersjaSQL";
            this.lbWersjaSQL.Size = new System.Drawing.Size(36, 20);
            this.lbWersjaSQL.TabIndex = 8;
            this.lbWersjaSQL.Text = "-";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(283, 0);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(23, 13);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "WWW";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbWersja
            // 
            this.lbWersja.Location = new System.Drawing.Point(284, 35);
            this.lbWersja.Margin = new System.Windows.Forms.Padding(5);
            this.lbWersja.Name = "lbWersja";
            this.lbWersja.Size = new System.Drawing.Size(36, 20);
            this.lbWersja.TabIndex = 2;
            this.lbWersja.Text = "-";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 95);
            this.label5.Margin = new System.Windows.Forms.Padding(5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 22);
            this.label5.TabIndex = 9;
            this.label5.Text = "Serwer MS SQL:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 65);
            this.label4.Margin = new System.Windows.Forms.Padding(5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Wersja SQL:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Strona:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wersja:";
            // 
            // tLPMain
            // 
            this.tLPMain.ColumnCount = 3;
            this.tLPMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tLPMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tLPMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tLPMain.Controls.Add(this.label5, 0, 3);
            this.tLPMain.Controls.Add(this.label3, 0, 0);
            this.tLPMain.Controls.Add(this.linkLabel1, 1, 0);
            this.tLPMain.Controls.Add(this.lblCompLevelTextERP, 1, 6);
            this.tLPMain.Controls.Add(this.label1, 0, 1);
            this.tLPMain.Controls.Add(this.lblCompLevelERP, 0, 6);
            this.tLPMain.Controls.Add(this.lbWersja, 1, 1);
            this.tLPMain.Controls.Add(this.lblCompLevelTextW2S, 1, 5);
            this.tLPMain.Controls.Add(this.label4, 0, 2);
            this.tLPMain.Controls.Add(this.lbWersjaSQL, 1, 2);
            this.tLPMain.Controls.Add(this.lblDataWebserwisInstalacja, 1, 4);
            this.tLPMain.Controls.Add(this.txtMsSQL, 1, 3);
            this.tLPMain.Controls.Add(this.lblCompLevelW2S, 0, 5);
            this.tLPMain.Controls.Add(this.lblDataInstalcjiWebserwisu, 0, 4);
            this.tLPMain.Controls.Add(this.butChangeCompLevelW2S, 2, 5);
            this.tLPMain.Controls.Add(this.butChangeCompLevelERP, 2, 6);
            this.tLPMain.Controls.Add(this.lbRozmiarBazyERP, 0, 8);
            this.tLPMain.Controls.Add(this.lbRozmiarBazyEMO, 0, 7);
            this.tLPMain.Controls.Add(this.txtRozmiarBazyEMO, 1, 7);
            this.tLPMain.Controls.Add(this.txtRozmiarBazyWapro, 1, 8);
            this.tLPMain.Controls.Add(this.lblWersjaProgramuERP, 0, 9);
            this.tLPMain.Controls.Add(this.txtWersjaProgramuERP, 1, 9);
            this.tLPMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPMain.Location = new System.Drawing.Point(0, 0);
            this.tLPMain.Name = "tLPMain";
            this.tLPMain.RowCount = 13;
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPMain.Size = new System.Drawing.Size(838, 532);
            this.tLPMain.TabIndex = 2;
            // 
            // lbRozmiarBazyERP
            // 
            this.lbRozmiarBazyERP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbRozmiarBazyERP.AutoSize = true;
            this.lbRozmiarBazyERP.Location = new System.Drawing.Point(151, 458);
            this.lbRozmiarBazyERP.Name = "lbRozmiarBazyERP";
            this.lbRozmiarBazyERP.Size = new System.Drawing.Size(125, 13);
            this.lbRozmiarBazyERP.TabIndex = 28;
            this.lbRozmiarBazyERP.Text = "Rozmiar bazy ERP:";
            // 
            // lbRozmiarBazyEMO
            // 
            this.lbRozmiarBazyEMO.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbRozmiarBazyEMO.AutoSize = true;
            this.lbRozmiarBazyEMO.Location = new System.Drawing.Point(178, 428);
            this.lbRozmiarBazyEMO.Name = "lbRozmiarBazyEMO";
            this.lbRozmiarBazyEMO.Size = new System.Drawing.Size(98, 13);
            this.lbRozmiarBazyEMO.TabIndex = 27;
            this.lbRozmiarBazyEMO.Text = "Rozmiar bazy EMO:";
            // 
            // txtRozmiarBazyEMO
            // 
            this.txtRozmiarBazyEMO.Location = new System.Drawing.Point(284, 425);
            this.txtRozmiarBazyEMO.Margin = new System.Windows.Forms.Padding(5);
            this.txtRozmiarBazyEMO.Name = "txtRozmiarBazyEMO";
            this.txtRozmiarBazyEMO.Size = new System.Drawing.Size(88, 18);
            this.txtRozmiarBazyEMO.TabIndex = 29;
            this.txtRozmiarBazyEMO.Text = "-";
            // 
            // txtRozmiarBazyWapro
            // 
            this.txtRozmiarBazyWapro.Location = new System.Drawing.Point(284, 455);
            this.txtRozmiarBazyWapro.Margin = new System.Windows.Forms.Padding(5);
            this.txtRozmiarBazyWapro.Name = "txtRozmiarBazyWapro";
            this.txtRozmiarBazyWapro.Size = new System.Drawing.Size(88, 18);
            this.txtRozmiarBazyWapro.TabIndex = 30;
            this.txtRozmiarBazyWapro.Text = "-";
            // 
            // lblWersjaProgramuERP
            // 
            this.lblWersjaProgramuERP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWersjaProgramuERP.AutoSize = true;
            this.lblWersjaProgramuERP.Location = new System.Drawing.Point(183, 488);
            this.lblWersjaProgramuERP.Name = "lblWersjaProgramuERP";
            this.lblWersjaProgramuERP.Size = new System.Drawing.Size(93, 13);
            this.lblWersjaProgramuERP.TabIndex = 31;
            this.lblWersjaProgramuERP.Text = "Wersja programu ERP:";
            // 
            // txtWersjaProgramuERP
            // 
            this.txtWersjaProgramuERP.Location = new System.Drawing.Point(284, 485);
            this.txtWersjaProgramuERP.Margin = new System.Windows.Forms.Padding(5);
            this.txtWersjaProgramuERP.Name = "txtWersjaProgramuERP";
            this.txtWersjaProgramuERP.Size = new System.Drawing.Size(44, 18);
            this.txtWersjaProgramuERP.TabIndex = 32;
            this.txtWersjaProgramuERP.Text = "-";
            // 
            // o_wersja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(838, 532);
            this.Controls.Add(this.tLPMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "o_wersja";
            this.Text = "O programie";
            this.ThemeName = "Windows11";
            this.Load += new System.EventHandler(this.o_wersja_Load);
            ((System.ComponentModel.ISupportInitialize)(this.butChangeCompLevelERP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butChangeCompLevelW2S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelTextERP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelERP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelTextW2S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompLevelW2S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataWebserwisInstalacja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataInstalcjiWebserwisu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbWersjaSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbWersja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            this.tLPMain.ResumeLayout(false);
            this.tLPMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarBazyEMO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRozmiarBazyWapro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWersjaProgramuERP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadLabel lbWersja;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel lbWersjaSQL;
        private Telerik.WinControls.UI.RadLabel label4;
        private Telerik.WinControls.UI.RadLabel label5;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Telerik.WinControls.UI.RadTextBox txtMsSQL;
        private Telerik.WinControls.UI.RadLabel lblDataInstalcjiWebserwisu;
        private Telerik.WinControls.UI.RadLabel lblDataWebserwisInstalacja;
        private Telerik.WinControls.UI.RadLabel lblCompLevelW2S;
        private Telerik.WinControls.UI.RadLabel lblCompLevelTextW2S;
        private Telerik.WinControls.UI.RadLabel lblCompLevelTextERP;
        private Telerik.WinControls.UI.RadLabel lblCompLevelERP;
        private Telerik.WinControls.UI.RadButton butChangeCompLevelW2S;
        private Telerik.WinControls.UI.RadButton butChangeCompLevelERP;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.Windows.Forms.TableLayoutPanel tLPMain;
        private System.Windows.Forms.Label lbRozmiarBazyERP;
        private System.Windows.Forms.Label lbRozmiarBazyEMO;
        private Telerik.WinControls.UI.RadLabel txtRozmiarBazyEMO;
        private Telerik.WinControls.UI.RadLabel txtRozmiarBazyWapro;
        private System.Windows.Forms.Label lblWersjaProgramuERP;
        private Telerik.WinControls.UI.RadLabel txtWersjaProgramuERP;
    }
}
