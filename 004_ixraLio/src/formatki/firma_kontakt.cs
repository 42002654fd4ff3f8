/*
 * Shows a fixed window of company details (logo, name, tax number, web address and e-mail), and
 * clicking the web or e-mail label passes a URL to the shell to open.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Telerik.WinControls.Themes;

namespace ixraLio.formatki
{
    public class firma_kontakt : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadGroupBox groupBox1;
        private Telerik.WinControls.UI.RadLabel radLabelNazwa;
        private Telerik.WinControls.UI.RadLabel radLabelNIP;
        private Telerik.WinControls.UI.RadLabel radLabelMail;
        private Telerik.WinControls.UI.RadLabel radLabelWWW;
        private Telerik.WinControls.UI.RadLabel radLabelOpisNIP;
        private Telerik.WinControls.UI.RadLabel radLabelOpisWWW;
        private Telerik.WinControls.UI.RadLabel radLabelOpisMail;
        private Telerik.WinControls.UI.RadPictureBox pictureBox1;
        private Windows8Theme windows8Theme1;
        private Windows11Theme windows11Theme;

        public firma_kontakt()
        {
            InitializeComponent();
        }

        private void firma_kontakt_Load(object sender, EventArgs e)
        {
            
        }

        private void radLabelWWW_Click(object sender, EventArgs e)
        {
            // Opens the site through the shell's handler for https links; the label shows the
            // address without the scheme.
            Process.Start("https://www.firma-przykladowa.example");
        }

        private void radLabelMail_Click(object sender, EventArgs e)
        {
            // A mailto: URI makes the shell open the default mail client with this recipient
            // filled in.
            Process.Start("mailto:info@firma-przykladowa.example");
        }

        /// <summary>
        /// Builds and places the controls, pairing each BeginInit and SuspendLayout with an EndInit
        /// and ResumeLayout at the end so layout runs once; the logo and icon are loaded from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(firma_kontakt));
            this.windows8Theme1 = new Windows8Theme();
            this.windows11Theme = new Windows11Theme();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.pictureBox1 = new Telerik.WinControls.UI.RadPictureBox();
            this.radLabelNazwa = new Telerik.WinControls.UI.RadLabel();
            this.radLabelNIP = new Telerik.WinControls.UI.RadLabel();
            this.radLabelOpisNIP = new Telerik.WinControls.UI.RadLabel();
            this.radLabelOpisWWW = new Telerik.WinControls.UI.RadLabel();
            this.radLabelWWW = new Telerik.WinControls.UI.RadLabel();
            this.radLabelOpisMail = new Telerik.WinControls.UI.RadLabel();
            this.radLabelMail = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpisNIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpisWWW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWWW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpisMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.radLabelNazwa);
            this.groupBox1.Controls.Add(this.radLabelNIP);
            this.groupBox1.Controls.Add(this.radLabelOpisNIP);
            this.groupBox1.Controls.Add(this.radLabelOpisWWW);
            this.groupBox1.Controls.Add(this.radLabelWWW);
            this.groupBox1.Controls.Add(this.radLabelOpisMail);
            this.groupBox1.Controls.Add(this.radLabelMail);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.HeaderText = "Dane firmowe";
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Dane firmowe";
            this.groupBox1.ThemeName = "Windows8";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(149, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(267, 68);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            // 
            // radLabelNazwa
            // 
            this.radLabelNazwa.Location = new System.Drawing.Point(145, 111);
            this.radLabelNazwa.Name = "radLabelNazwa";
            this.radLabelNazwa.Size = new System.Drawing.Size(134, 18);
            this.radLabelNazwa.TabIndex = 1;
            this.radLabelNazwa.Text = "Firma Przykładowa Jan Nowak";
            // 
            // radLabelNIP
            // 
            this.radLabelNIP.Location = new System.Drawing.Point(145, 142);
            this.radLabelNIP.Name = "radLabelNIP";
            this.radLabelNIP.Size = new System.Drawing.Size(81, 18);
            this.radLabelNIP.TabIndex = 2;
            this.radLabelNIP.Text = "000-000-00-00";
            // 
            // radLabelOpisNIP
            // 
            this.radLabelOpisNIP.Location = new System.Drawing.Point(37, 142);
            this.radLabelOpisNIP.Name = "radLabelOpisNIP";
            this.radLabelOpisNIP.Size = new System.Drawing.Size(26, 18);
            this.radLabelOpisNIP.TabIndex = 3;
            this.radLabelOpisNIP.Text = "NIP:";
            // 
            // radLabelOpisWWW
            // 
            this.radLabelOpisWWW.Location = new System.Drawing.Point(325, 111);
            this.radLabelOpisWWW.Name = "radLabelOpisWWW";
            this.radLabelOpisWWW.Size = new System.Drawing.Size(69, 18);
            this.radLabelOpisWWW.TabIndex = 4;
            this.radLabelOpisWWW.Text = "Strona www:";
            // 
            // radLabelWWW
            // 
            this.radLabelWWW.Cursor = Cursors.Hand;
            this.radLabelWWW.ForeColor = System.Drawing.Color.Blue;
            this.radLabelWWW.Location = new System.Drawing.Point(433, 111);
            this.radLabelWWW.Name = "radLabelWWW";
            this.radLabelWWW.Size = new System.Drawing.Size(96, 18);
            this.radLabelWWW.TabIndex = 5;
            this.radLabelWWW.Text = "www.firma-przykladowa.example";
            this.radLabelWWW.Click += new EventHandler(this.radLabelWWW_Click);
            // 
            // radLabelOpisMail
            // 
            this.radLabelOpisMail.Location = new System.Drawing.Point(325, 143);
            this.radLabelOpisMail.Name = "radLabelOpisMail";
            this.radLabelOpisMail.Size = new System.Drawing.Size(72, 18);
            this.radLabelOpisMail.TabIndex = 6;
            this.radLabelOpisMail.Text = "Adres e-mail:";
            // 
            // radLabelMail
            // 
            this.radLabelMail.Cursor = Cursors.Hand;
            this.radLabelMail.ForeColor = System.Drawing.Color.Blue;
            this.radLabelMail.Location = new System.Drawing.Point(433, 143);
            this.radLabelMail.Name = "radLabelMail";
            this.radLabelMail.Size = new System.Drawing.Size(75, 18);
            this.radLabelMail.TabIndex = 7;
            this.radLabelMail.Text = "info@firma-przykladowa.example";
            this.radLabelMail.Click += new EventHandler(this.radLabelMail_Click);
            // 
            // firma_kontakt
            // 
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(609, 204);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "firma_kontakt";
            this.Padding = new Padding(13, 12, 13, 12);
            this.Text = "O firmie";
            this.ThemeName = "Windows8";
            this.Load += new EventHandler(this.firma_kontakt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpisNIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpisWWW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWWW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOpisMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
