namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The controls that InitializeComponent (sklep_invoice.InitializeComponent.cs) creates and the other pieces use.
    /// </summary>
    public partial class sklep_invoice
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button butPrzerwa;
        private Telerik.WinControls.UI.RadGridView dGVzam;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odznaczWszystkieToolStripMenuItem;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.Windows.Forms.Button butExport;
        private System.ComponentModel.BackgroundWorker bWload;
        private System.ComponentModel.BackgroundWorker bWexport;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
    }
}
