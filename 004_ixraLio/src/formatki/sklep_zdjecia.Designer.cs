namespace ixraLio.formatki
{
    partial class sklep_zdjecia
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_zdjecia));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFormatZdjec = new Telerik.WinControls.UI.RadLabel();
            this.cbImgMax = new Telerik.WinControls.UI.RadDropDownList();
            this.chkOnePicture = new System.Windows.Forms.CheckBox();
            this.chkTylkoZdjecia = new System.Windows.Forms.CheckBox();
            this.chkMojaKonfiguracja = new System.Windows.Forms.CheckBox();
            this.cbImgKwadrat = new System.Windows.Forms.CheckBox();
            this.txtAvg = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkBezBazy = new System.Windows.Forms.CheckBox();
            this.lbMozliwosc = new System.Windows.Forms.Label();
            this.rdEmpty = new System.Windows.Forms.RadioButton();
            this.rdProdukt = new System.Windows.Forms.RadioButton();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.butZapisz = new System.Windows.Forms.Button();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme = new Telerik.WinControls.Themes.Windows11Theme();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatZdjec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.txtFormatZdjec);
            this.groupBox1.Controls.Add(this.cbImgMax);
            this.groupBox1.Controls.Add(this.chkOnePicture);
            this.groupBox1.Controls.Add(this.chkTylkoZdjecia);
            this.groupBox1.Controls.Add(this.chkMojaKonfiguracja);
            this.groupBox1.Controls.Add(this.cbImgKwadrat);
            this.groupBox1.Controls.Add(this.txtAvg);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkBezBazy);
            this.groupBox1.Controls.Add(this.lbMozliwosc);
            this.groupBox1.Controls.Add(this.rdEmpty);
            this.groupBox1.Controls.Add(this.rdProdukt);
            this.groupBox1.Controls.Add(this.rdAll);
            this.groupBox1.Controls.Add(this.butZapisz);
            this.groupBox1.Controls.Add(this.txtMin);
            this.groupBox1.Controls.Add(this.txtMax);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(21, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(377, 414);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ustawienia";
            // 
            // txtFormatZdjec
            // 
            this.txtFormatZdjec.Location = new System.Drawing.Point(24, 27);
            this.txtFormatZdjec.Name = "txtFormatZdjec";
            this.txtFormatZdjec.Size = new System.Drawing.Size(70, 18);
            this.txtFormatZdjec.TabIndex = 43;
            this.txtFormatZdjec.Text = "Format zdjęć";
            // 
            // cbImgMax
            // 
            this.cbImgMax.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbImgMax.Location = new System.Drawing.Point(153, 27);
            this.cbImgMax.Name = "cbImgMax";
            this.cbImgMax.Size = new System.Drawing.Size(178, 20);
            this.cbImgMax.TabIndex = 42;
            this.cbImgMax.ThemeName = "Windows8";
            // 
            // chkOnePicture
            // 
            this.chkOnePicture.AutoSize = true;
            this.chkOnePicture.Location = new System.Drawing.Point(49, 239);
            this.chkOnePicture.Name = "chkOnePicture";
            this.chkOnePicture.Size = new System.Drawing.Size(158, 17);
            this.chkOnePicture.TabIndex = 14;
            this.chkOnePicture.Text = "Wyślij tylko  jedno zdjęcie";
            this.chkOnePicture.UseVisualStyleBackColor = true;
            // 
            // chkTylkoZdjecia
            // 
            this.chkTylkoZdjecia.AutoSize = true;
            this.chkTylkoZdjecia.Location = new System.Drawing.Point(49, 216);
            this.chkTylkoZdjecia.Name = "chkTylkoZdjecia";
            this.chkTylkoZdjecia.Size = new System.Drawing.Size(236, 17);
            this.chkTylkoZdjecia.TabIndex = 13;
            this.chkTylkoZdjecia.Text = "Wyślij tylko produkty posiadające zdjęcia";
            this.chkTylkoZdjecia.UseVisualStyleBackColor = true;
            // 
            // chkMojaKonfiguracja
            // 
            this.chkMojaKonfiguracja.AutoSize = true;
            this.chkMojaKonfiguracja.Location = new System.Drawing.Point(49, 192);
            this.chkMojaKonfiguracja.Name = "chkMojaKonfiguracja";
            this.chkMojaKonfiguracja.Size = new System.Drawing.Size(215, 17);
            this.chkMojaKonfiguracja.TabIndex = 12;
            this.chkMojaKonfiguracja.Text = "Pobierz zdjęcia z \"Moja konfiguracja\"";
            this.chkMojaKonfiguracja.UseVisualStyleBackColor = true;
            // 
            // cbImgKwadrat
            // 
            this.cbImgKwadrat.AutoSize = true;
            this.cbImgKwadrat.Location = new System.Drawing.Point(49, 168);
            this.cbImgKwadrat.Name = "cbImgKwadrat";
            this.cbImgKwadrat.Size = new System.Drawing.Size(194, 17);
            this.cbImgKwadrat.TabIndex = 11;
            this.cbImgKwadrat.Text = "Zdjęcie ma mieć kształt kwadratu";
            this.cbImgKwadrat.UseVisualStyleBackColor = true;
            // 
            // txtAvg
            // 
            this.txtAvg.Location = new System.Drawing.Point(153, 84);
            this.txtAvg.Name = "txtAvg";
            this.txtAvg.Size = new System.Drawing.Size(100, 20);
            this.txtAvg.TabIndex = 2;
            this.txtAvg.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Rozmiar średniego";
            // 
            // chkBezBazy
            // 
            this.chkBezBazy.AutoSize = true;
            this.chkBezBazy.Location = new System.Drawing.Point(49, 145);
            this.chkBezBazy.Name = "chkBezBazy";
            this.chkBezBazy.Size = new System.Drawing.Size(190, 17);
            this.chkBezBazy.TabIndex = 4;
            this.chkBezBazy.Text = "Miniaturka bez bazy. Prefix min_";
            this.chkBezBazy.UseVisualStyleBackColor = true;
            // 
            // lbMozliwosc
            // 
            this.lbMozliwosc.AutoSize = true;
            this.lbMozliwosc.Location = new System.Drawing.Point(21, 285);
            this.lbMozliwosc.Name = "lbMozliwosc";
            this.lbMozliwosc.Size = new System.Drawing.Size(133, 13);
            this.lbMozliwosc.TabIndex = 9;
            this.lbMozliwosc.Text = "Dodaj zdjęcie do sklepu:";
            // 
            // rdEmpty
            // 
            this.rdEmpty.AutoSize = true;
            this.rdEmpty.Location = new System.Drawing.Point(105, 327);
            this.rdEmpty.Name = "rdEmpty";
            this.rdEmpty.Size = new System.Drawing.Size(54, 17);
            this.rdEmpty.TabIndex = 6;
            this.rdEmpty.TabStop = true;
            this.rdEmpty.Text = "nigdy";
            this.rdEmpty.UseVisualStyleBackColor = true;
            // 
            // rdProdukt
            // 
            this.rdProdukt.AutoSize = true;
            this.rdProdukt.Location = new System.Drawing.Point(105, 350);
            this.rdProdukt.Name = "rdProdukt";
            this.rdProdukt.Size = new System.Drawing.Size(133, 17);
            this.rdProdukt.TabIndex = 7;
            this.rdProdukt.TabStop = true;
            this.rdProdukt.Text = "jeżeli produkt nie ma";
            this.rdProdukt.UseVisualStyleBackColor = true;
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.Location = new System.Drawing.Point(105, 303);
            this.rdAll.Name = "rdAll";
            this.rdAll.Size = new System.Drawing.Size(61, 17);
            this.rdAll.TabIndex = 5;
            this.rdAll.TabStop = true;
            this.rdAll.Text = "zawsze";
            this.rdAll.UseVisualStyleBackColor = true;
            // 
            // butZapisz
            // 
            this.butZapisz.Image = ((System.Drawing.Image)(resources.GetObject("butZapisz.Image")));
            this.butZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZapisz.Location = new System.Drawing.Point(148, 379);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(105, 29);
            this.butZapisz.TabIndex = 8;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(153, 110);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(100, 20);
            this.txtMin.TabIndex = 3;
            this.txtMin.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(153, 58);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(100, 20);
            this.txtMax.TabIndex = 1;
            this.txtMax.TextChanged += new System.EventHandler(this.txtMax_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rozmiar miniaturki";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rozmiar zdjęcia";
            // 
            // sklep_zdjecia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(448, 444);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sklep_zdjecia";
            this.Text = "Zdjęcia produktów";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sklep_zdjecia_FormClosed);
            this.Load += new System.EventHandler(this.sklep_zdjecia_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormatZdjec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbImgMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkBezBazy;
        private System.Windows.Forms.Label lbMozliwosc;
        private System.Windows.Forms.RadioButton rdEmpty;
        private System.Windows.Forms.RadioButton rdProdukt;
        private System.Windows.Forms.RadioButton rdAll;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAvg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbImgKwadrat;
        private System.Windows.Forms.CheckBox chkMojaKonfiguracja;
        private System.Windows.Forms.CheckBox chkTylkoZdjecia;
        private System.Windows.Forms.CheckBox chkOnePicture;
        private Telerik.WinControls.UI.RadLabel txtFormatZdjec;
        private Telerik.WinControls.UI.RadDropDownList cbImgMax;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme;
    }
}
