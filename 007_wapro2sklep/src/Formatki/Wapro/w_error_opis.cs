/*
 * Shows an error text in a fixed-size dialog. The caller sets ErrMsg, and the Load handler copies
 * it into a multiline text box that fills the window. Changing ErrMsg after the form has loaded
 * does not update the text shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_error_opis : RadForm
    {
        /// <summary>
        /// Read only on Load. If it is null, the text box shows empty.
        /// </summary>
        private string errMsg;
        private IContainer components;
        private TextBox txtErrorMsg;
        private Windows8Theme windows8Theme1;
        private Windows11DarkTheme windows11DarkTheme1;
        private Windows11Theme windows11Theme1;

        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        public w_error_opis()
        {
            this.InitializeComponent();
        }

        private void w_error_opis_Load(object sender, EventArgs e)
        {
            this.txtErrorMsg.Text = this.errMsg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Load handler, so the constructor must call this for the message to appear.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(w_error_opis));
            this.txtErrorMsg = new TextBox();
            this.windows8Theme1 = new Windows8Theme();
            this.windows11DarkTheme1 = new Windows11DarkTheme();
            this.windows11Theme1 = new Windows11Theme();
            ((ISupportInitialize) this).BeginInit();
            this.SuspendLayout();
            this.txtErrorMsg.Dock = DockStyle.Fill;
            this.txtErrorMsg.Location = new Point(0, 0);
            this.txtErrorMsg.Multiline = true;
            this.txtErrorMsg.Name = "txtErrorMsg";
            this.txtErrorMsg.Size = new Size(644, 394);
            this.txtErrorMsg.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 394);
            this.Controls.Add((Control) this.txtErrorMsg);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.Name = "w_error_opis";
            this.Text = "Opis błędu";
            this.Load += new EventHandler(this.w_error_opis_Load);
            ((ISupportInitialize) this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
