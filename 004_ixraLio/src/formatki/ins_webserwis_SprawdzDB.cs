/*
 * Provides a modal dialog for browsing directories over an already connected Chilkat FTP session
 * and choosing one. The constructor keeps the passed-in Ftp2 object and lists the root.
 * Double-clicking a row enters it or goes up a level, while a single click only marks a
 * subdirectory. The handlers share two paths: _currentPath, the directory being listed, and
 * _selectedPath, the marked child. OK sets SelectedDirectory and DialogResult, then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    public class ins_webserwis_SprawdzDB : RadForm
    {
        private System.ComponentModel.IContainer components;
        private RadListView       lstDirs;
        private RadButton         btnOk;
        private RadLabel          lblPath;
        private RadLabel          lblHint;
        private Chilkat.Ftp2      ftp;
        /// <summary>
        /// Starts and ends with "/" (root is just "/"); the path arithmetic in the click handlers
        /// relies on this.
        /// </summary>
        private string            _currentPath = "/";
        /// <summary>
        /// Null means nothing is marked; it is reset on every relisting and navigation.
        /// </summary>
        private string            _selectedPath;

        public string SelectedDirectory { get; private set; }

        public ins_webserwis_SprawdzDB(Chilkat.Ftp2 _ftp)
        {
            InitializeComponent();
            ftp = _ftp;
            LoadDirectories();
        }

        /// <summary>
        /// Shows only subdirectories, plus a synthetic ".." row below the root; a failed listing
        /// shows the error and leaves the list empty.
        /// </summary>
        private void LoadDirectories()
        {
            try
            {
                lstDirs.Items.Clear();
                _selectedPath = null;
                ftp.ChangeRemoteDir(_currentPath);

                // Must run before the indexed Get calls below, which read the listing fetched
                // here.
                if (ftp.GetTextDirListing("*") == null)
                {
                    MessageBox.Show(
                        "Blad pobierania listy katalogow:\n" + ftp.LastErrorText,
                        "Blad FTP",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                if (_currentPath != "/")
                {
                    lstDirs.Items.Add("..");
                }

                int count = ftp.GetDirCount();
                for (int i = 0; i < count; i++)
                {
                    if (ftp.GetIsDirectory(i))
                    {
                        string name = ftp.GetFilename(i);
                        // Skips the server's own dot entries so only the synthetic ".." row can
                        // appear.
                        if (name != "." && name != "..")
                        {
                            lstDirs.Items.Add(name);
                        }
                    }
                }

                lblPath.Text = "Aktualna sciezka: " + _currentPath;
            }
            catch (Exception)
            {
                // Ignore exceptions when listing directories
            }
        }

        private void lstDirs_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            string name = e.Item.Text;

            if (name == "..")
            {
                _selectedPath = null;
                lblPath.Text = "Aktualna sciezka: " + _currentPath;
                return;
            }

            // Example: current "/shop/" and name "img" give "/shop/img/".
            _selectedPath = _currentPath.TrimEnd('/') + "/" + name + "/";
            lblPath.Text = "Wybrany katalog: " + _selectedPath;
        }

        private void lstDirs_DoubleClick(object sender, EventArgs e)
        {
            if (lstDirs.SelectedItem == null)
            {
                return;
            }

            string previousPath = _currentPath;
            string name = lstDirs.SelectedItem.Text;
            if (name == "..")
            {
                // Example: "/shop/img/" trims to "/shop/img", whose last slash is at 5, giving
                // "/shop/". For "/shop/" that slash is at 0, so the path falls back to "/".
                int lastSlash = _currentPath.TrimEnd('/').LastIndexOf('/');
                _currentPath = lastSlash > 0
                    ? _currentPath.TrimEnd('/').Substring(0, lastSlash + 1)
                    : "/";
            }
            else
            {
                _currentPath = _currentPath.TrimEnd('/') + "/" + name + "/";
            }

            _selectedPath = null;
            if (!ftp.ChangeRemoteDir(_currentPath))
            {
                MessageBox.Show(
                    "Blad zmiany katalogu:\n" + ftp.LastErrorText,
                    "Blad FTP",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Restores the old path so the label and later navigation match the listing still
                // shown.
                _currentPath = previousPath;
                lblPath.Text = "Aktualna sciezka: " + _currentPath;
                return;
            }
            LoadDirectories();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If nothing is marked, the directory currently shown is returned.
            SelectedDirectory = _selectedPath ?? _currentPath;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstDirs    = new Telerik.WinControls.UI.RadListView();
            this.btnOk      = new Telerik.WinControls.UI.RadButton();
            this.lblPath    = new Telerik.WinControls.UI.RadLabel();
            this.lblHint    = new Telerik.WinControls.UI.RadLabel();

            ((System.ComponentModel.ISupportInitialize)(this.lstDirs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHint)).BeginInit();
            this.SuspendLayout();

            // lstDirs
            this.lstDirs.Location    = new System.Drawing.Point(12, 40);
            this.lstDirs.Name        = "lstDirs";
            this.lstDirs.Size        = new System.Drawing.Size(360, 280);
            this.lstDirs.ViewType    = Telerik.WinControls.UI.ListViewType.ListView;
            this.lstDirs.ItemSpacing = 5;
            this.lstDirs.DoubleClick += new System.EventHandler(this.lstDirs_DoubleClick);
            this.lstDirs.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lstDirs_ItemMouseClick);

            // lblPath
            this.lblPath.Location = new System.Drawing.Point(12, 12);
            this.lblPath.Name     = "lblPath";
            this.lblPath.Size     = new System.Drawing.Size(300, 18);
            this.lblPath.Text     = "Aktualna ścieżka: /";

            // lblHint
            this.lblHint.Location = new System.Drawing.Point(12, 325);
            this.lblHint.Name     = "lblHint";
            this.lblHint.Size     = new System.Drawing.Size(360, 30);
            this.lblHint.Text     = "Kliknij raz aby zaznaczyc  ·  Podwojnie aby wejsc do katalogu";

            // btnOk
            this.btnOk.Location = new System.Drawing.Point(216, 365);
            this.btnOk.Name     = "btnOk";
            this.btnOk.Size     = new System.Drawing.Size(75, 30);
            this.btnOk.Text     = "Wybierz";
            this.btnOk.Click   += new System.EventHandler(this.btnOk_Click);

            // Form
            this.ClientSize      = new System.Drawing.Size(384, 407);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lstDirs);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblHint);
            this.Name            = "FormSelectFtpDirectory";
            this.Text            = "Wybierz katalog sklepu (FTP)";
            this.StartPosition   = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox     = false;
            this.MinimizeBox     = false;

            ((System.ComponentModel.ISupportInitialize)(this.lstDirs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHint)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
