/*
 * Dialog that prints label files. On load it lists the installed printers, preselects the system
 * default and binds print types from PrinterHelper.TypePrinters. The print button sends every
 * non-empty byte array in Contens to PrintPDF.PrintFile with the chosen printer and type id, then
 * closes with OK. Contens starts empty, so the caller fills it before showing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using Telerik.WinControls.UI;

namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Wydruk etykiet nadanej przesyłki: wybór drukarki i rodzaju wydruku (jak w PrintPDF.PrintFile),
    /// potem każda etykieta z Contens idzie na wybraną drukarkę.
    /// </summary>
    public class PrintDialog : RadForm
    {
        public List<byte[]> Contens { get; set; } = new List<byte[]>();
        public EventLogHelper evLog { get; set; }

        private RadLabel lbPrinter;
        private RadDropDownList cbPrinter;
        private RadLabel lbTypePrint;
        private RadDropDownList cbTypePrint;
        private RadButton butPrint;

        public PrintDialog()
        {
            InitializeComponent();
        }

        private void PrintDialog_Load(object sender, EventArgs e)
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cbPrinter.Items.Add(printer);
            string defaultPrinter = new PrinterSettings().PrinterName;
            if (cbPrinter.Items.Count > 0)
                cbPrinter.SelectedIndex = Math.Max(0, cbPrinter.FindStringExact(defaultPrinter));
            cbTypePrint.DataSource = ixraLio.Parcel.model.PrinterHelper.TypePrinters;
            cbTypePrint.DisplayMember = "Name";
            cbTypePrint.ValueMember = "Id";
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            string printer = cbPrinter.Text;
            // With no type selected the value is 0, the PDF value of TypePrint.
            int typePrint = cbTypePrint.SelectedValue == null ? 0 : Convert.ToInt32(cbTypePrint.SelectedValue);
            foreach (byte[] content in Contens)
            {
                // Null or empty entries are skipped; with no printers installed, printer is the
                // empty combo text.
                if (content != null && content.Length > 0)
                    PrintPDF.PrintFile(content, printer, evLog, typePrint);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbPrinter = new RadLabel();
            this.cbPrinter = new RadDropDownList();
            this.lbTypePrint = new RadLabel();
            this.cbTypePrint = new RadDropDownList();
            this.butPrint = new RadButton();
            this.SuspendLayout();
            this.lbPrinter.Location = new System.Drawing.Point(12, 14);
            this.lbPrinter.Name = "lbPrinter";
            this.lbPrinter.Text = "Drukarka:";
            this.cbPrinter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbPrinter.Location = new System.Drawing.Point(110, 12);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(260, 20);
            this.lbTypePrint.Location = new System.Drawing.Point(12, 42);
            this.lbTypePrint.Name = "lbTypePrint";
            this.lbTypePrint.Text = "Rodzaj wydruku:";
            this.cbTypePrint.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbTypePrint.Location = new System.Drawing.Point(110, 40);
            this.cbTypePrint.Name = "cbTypePrint";
            this.cbTypePrint.Size = new System.Drawing.Size(260, 20);
            this.butPrint.Location = new System.Drawing.Point(250, 72);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(120, 24);
            this.butPrint.Text = "Drukuj";
            this.butPrint.Click += new EventHandler(this.butPrint_Click);
            this.ClientSize = new System.Drawing.Size(384, 108);
            this.Controls.Add(this.lbPrinter);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.lbTypePrint);
            this.Controls.Add(this.cbTypePrint);
            this.Controls.Add(this.butPrint);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wydruk etykiety";
            this.Load += new EventHandler(this.PrintDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
