namespace wapro2sklep.Formatki.Sklep
{
    partial class AddUwaga
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpUwaga;
        private Telerik.WinControls.UI.RadLabel lblNazwa;
        private System.Windows.Forms.TextBox txtNazwa;
        private Telerik.WinControls.UI.RadLabel lblTekst;
        private System.Windows.Forms.TextBox txtTekst;
        private System.Windows.Forms.Button butZapisz;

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
            this.tlpUwaga = new System.Windows.Forms.TableLayoutPanel();
            this.lblNazwa = new Telerik.WinControls.UI.RadLabel();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblTekst = new Telerik.WinControls.UI.RadLabel();
            this.txtTekst = new System.Windows.Forms.TextBox();
            this.butZapisz = new System.Windows.Forms.Button();
            this.tlpUwaga.SuspendLayout();
            this.SuspendLayout();
            //
            // tlpUwaga
            //
            this.tlpUwaga.ColumnCount = 2;
            this.tlpUwaga.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpUwaga.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUwaga.RowCount = 3;
            this.tlpUwaga.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpUwaga.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUwaga.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpUwaga.Controls.Add(this.lblNazwa, 0, 0);
            this.tlpUwaga.Controls.Add(this.txtNazwa, 1, 0);
            this.tlpUwaga.Controls.Add(this.lblTekst, 0, 1);
            this.tlpUwaga.Controls.Add(this.txtTekst, 1, 1);
            this.tlpUwaga.Controls.Add(this.butZapisz, 1, 2);
            this.tlpUwaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpUwaga.Name = "tlpUwaga";
            //
            // lblNazwa
            //
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Text = "Nazwa";
            //
            // txtNazwa
            //
            this.txtNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            //
            // lblTekst
            //
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Text = "Treść";
            //
            // txtTekst
            //
            this.txtTekst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTekst.MaxLength = 250;
            this.txtTekst.Multiline = true;
            this.txtTekst.Name = "txtTekst";
            //
            // butZapisz
            //
            this.butZapisz.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            //
            // AddUwaga
            //
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.tlpUwaga);
            this.Name = "AddUwaga";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj uwagę";
            this.tlpUwaga.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
