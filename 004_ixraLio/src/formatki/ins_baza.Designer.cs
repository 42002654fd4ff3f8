namespace ixraLio.formatki
{
    partial class ins_baza
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when called from Dispose(); the finalizer path passes
            // false and leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form must still run its own cleanup, whatever the disposing flag is.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ins_baza));
            this.butZapisz = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butUzupelnijDane = new System.Windows.Forms.Button();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPrefiks = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtKluczSote = new System.Windows.Forms.TextBox();
            this.lbsote = new System.Windows.Forms.Label();
            this.txtBaza = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbHost = new System.Windows.Forms.Label();
            this.windows11Theme = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // butZapisz
            // 
            this.butZapisz.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butZapisz.Image = ((System.Drawing.Image)(resources.GetObject("butZapisz.Image")));
            this.butZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZapisz.Location = new System.Drawing.Point(312, 194);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(121, 42);
            this.butZapisz.TabIndex = 6;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.butUzupelnijDane);
            this.groupBox1.Controls.Add(this.txtPort);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPrefiks);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtKluczSote);
            this.groupBox1.Controls.Add(this.lbsote);
            this.groupBox1.Controls.Add(this.butZapisz);
            this.groupBox1.Controls.Add(this.txtBaza);
            this.groupBox1.Controls.Add(this.txtUser);
            this.groupBox1.Controls.Add(this.txtPwd);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtHost);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbHost);
            this.groupBox1.Location = new System.Drawing.Point(12, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(475, 252);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Konfiguracja z bazą danych";
            // 
            // butUzupelnijDane
            // 
            this.butUzupelnijDane.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.butUzupelnijDane.Image = ((System.Drawing.Image)(resources.GetObject("butUzupelnijDane.Image")));
            this.butUzupelnijDane.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butUzupelnijDane.Location = new System.Drawing.Point(44, 194);
            this.butUzupelnijDane.Name = "butUzupelnijDane";
            this.butUzupelnijDane.Size = new System.Drawing.Size(248, 42);
            this.butUzupelnijDane.TabIndex = 23;
            this.butUzupelnijDane.Text = "Uzupełnij dane do bazy z FTP";
            this.butUzupelnijDane.UseVisualStyleBackColor = true;
            this.butUzupelnijDane.Click += new System.EventHandler(this.butUzupelnijDane_Click);
            // 
            // txtPort
            // 
            this.txtPort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPort.Location = new System.Drawing.Point(372, 34);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(61, 20);
            this.txtPort.TabIndex = 22;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(340, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Port";
            // 
            // txtPrefiks
            // 
            this.txtPrefiks.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPrefiks.Location = new System.Drawing.Point(132, 135);
            this.txtPrefiks.Name = "txtPrefiks";
            this.txtPrefiks.Size = new System.Drawing.Size(301, 20);
            this.txtPrefiks.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Prefiks bazy";
            // 
            // txtKluczSote
            // 
            this.txtKluczSote.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtKluczSote.Location = new System.Drawing.Point(132, 161);
            this.txtKluczSote.Name = "txtKluczSote";
            this.txtKluczSote.PasswordChar = '*';
            this.txtKluczSote.Size = new System.Drawing.Size(301, 20);
            this.txtKluczSote.TabIndex = 17;
            // 
            // lbsote
            // 
            this.lbsote.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbsote.AutoSize = true;
            this.lbsote.Location = new System.Drawing.Point(41, 164);
            this.lbsote.Name = "lbsote";
            this.lbsote.Size = new System.Drawing.Size(85, 13);
            this.lbsote.TabIndex = 18;
            this.lbsote.Text = "Klucz szyfrujacy";
            // 
            // txtBaza
            // 
            this.txtBaza.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBaza.Location = new System.Drawing.Point(132, 57);
            this.txtBaza.Name = "txtBaza";
            this.txtBaza.Size = new System.Drawing.Size(301, 20);
            this.txtBaza.TabIndex = 2;
            // 
            // txtUser
            // 
            this.txtUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtUser.Location = new System.Drawing.Point(132, 83);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(301, 20);
            this.txtUser.TabIndex = 3;
            // 
            // txtPwd
            // 
            this.txtPwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPwd.Location = new System.Drawing.Point(132, 109);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(301, 20);
            this.txtPwd.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Baza danych";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Użytkownik";
            // 
            // txtHost
            // 
            this.txtHost.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtHost.Location = new System.Drawing.Point(132, 31);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(202, 20);
            this.txtHost.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Hasło";
            // 
            // lbHost
            // 
            this.lbHost.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbHost.AutoSize = true;
            this.lbHost.Location = new System.Drawing.Point(41, 34);
            this.lbHost.Name = "lbHost";
            this.lbHost.Size = new System.Drawing.Size(31, 13);
            this.lbHost.TabIndex = 7;
            this.lbHost.Text = "Host";
            // 
            // ins_baza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(499, 284);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ins_baza";
            this.Text = "Połączenie z bazą danych";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.ins_baza_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// These fields are assigned in InitializeComponent, so none of them may be used before
        /// that method has run in the constructor.
        /// </summary>
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtBaza;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbHost;
        private System.Windows.Forms.TextBox txtKluczSote;
        private System.Windows.Forms.Label lbsote;
        private System.Windows.Forms.TextBox txtPrefiks;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button butUzupelnijDane;
        /// <summary>
        /// Theme components are created here so the ThemeName set on the form can be resolved at
        /// run time.
        /// </summary>
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme;
    }
}
