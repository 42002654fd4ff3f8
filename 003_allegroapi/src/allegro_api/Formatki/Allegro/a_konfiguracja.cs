/*
 * Shows one Allegro settings object in a property grid and saves it when the button is pressed.
 * The constructor only stores its arguments. The Load handler binds uAllegro to the grid, so the
 * caller must set uAllegro before showing the form. Edits in the grid change that same object. The
 * button asks the object to save itself and reports success, or logs and shows the exception
 * message.
 */
namespace allegro_api.Formatki.Allegro
{
    using System;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// The Allegro settings of the shop settings IdUstawienia (uAllegro): shown for editing and
    /// written back with "Zapisz". Opened from Form1's Allegro menu.
    /// </summary>
    public class a_konfiguracja : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string App;
        private PropertyGrid pgUstawienia;
        private RadButton btnZapisz;

        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public string FirmaId { get; set; }
        public string MagId { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public string HashLicencji { get; set; }

        public a_konfiguracja(string connStr, string connStrEmo, string emoBaza, string app)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.App = app;
        }

        private void a_konfiguracja_Load(object sender, EventArgs e)
        {
            // The grid edits the caller's object directly, so the caller sees changed values even
            // if Save is never pressed.
            this.pgUstawienia.SelectedObject = this.uAllegro;
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                this.uAllegro.Save();
                MessageBox.Show("Zapisano ustawienia.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Logging happens only when evLog is set; the message box appears either way and
                // the form stays open.
                this.evLog?.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.pgUstawienia = new PropertyGrid();
            this.btnZapisz = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.pgUstawienia.Dock = DockStyle.Fill;
            this.pgUstawienia.Name = "pgUstawienia";
            this.btnZapisz.Dock = DockStyle.Bottom;
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.pgUstawienia);
            this.Controls.Add(this.btnZapisz);
            this.Name = "a_konfiguracja";
            this.Text = "Allegro - konfiguracja";
            this.Load += new EventHandler(this.a_konfiguracja_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
