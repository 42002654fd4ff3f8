using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Harmonogram
{
    /// <summary>
    /// The input box in which TaskScheduler asks for the options of a product update
    /// (MetodaAktualizacji: 1 full, 2 fast, 3 incremental) or of a product download
    /// (PobieranieProduktow); the text typed is handed back in OpcjeAktualizacji and goes into the
    /// task's --cochange: or -downprod: switch.
    /// </summary>
    public class TaskScheduler_OpcjeAktualizacji : RadForm
    {
        private readonly RadLabel lbOpcje = new RadLabel();
        private readonly RadTextBox tBOpcje = new RadTextBox();
        private readonly Button butOK = new Button();
        private readonly Button butAnuluj = new Button();

        public int MetodaAktualizacji { get; set; }

        public bool PobieranieProduktow { get; set; }

        public string OpcjeAktualizacji { get; set; } = string.Empty;

        public TaskScheduler_OpcjeAktualizacji()
        {
            Text = "Opcje aktualizacji";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 110);
            lbOpcje.SetBounds(12, 12, 396, 18);
            tBOpcje.SetBounds(12, 36, 396, 20);
            butOK.SetBounds(252, 72, 75, 25);
            butOK.Text = "OK";
            butOK.DialogResult = DialogResult.OK;
            butAnuluj.SetBounds(333, 72, 75, 25);
            butAnuluj.Text = "Anuluj";
            butAnuluj.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbOpcje, tBOpcje, butOK, butAnuluj });
            AcceptButton = butOK;
            CancelButton = butAnuluj;
            Load += (s, e) =>
            {
                lbOpcje.Text = PobieranieProduktow ? "Opcje pobierania produktów" : string.Format("Opcje metody aktualizacji {0}", MetodaAktualizacji);
                tBOpcje.Text = OpcjeAktualizacji;
            };
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    OpcjeAktualizacji = tBOpcje.Text.Trim();
                }
            };
        }
    }
}
