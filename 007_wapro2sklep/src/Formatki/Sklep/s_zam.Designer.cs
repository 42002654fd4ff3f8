namespace wapro2sklep.Formatki.Sklep
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class s_zam
    {
        private ContextMenuStrip contextMenuStrip1;

        public BackgroundWorker bWload;

        public BackgroundWorker bWexport;

        private Panel panel;

        private TableLayoutPanel tableLayoutPanel1;

        private Button butPrzerwa;

        private Telerik.WinControls.UI.RadGridView dGVzam;

        private Button butExport;

        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;

        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement2;

        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;

        private ToolStripMenuItem tsmiSelectAll;

        private ToolStripMenuItem tmsiUnSelectAll;

        private ToolStripMenuItem tSMIRemoveProcessing;

        private ToolStripMenuItem tsmiShowLines;

        private ToolStripMenuItem tmsiShowAddresses;

        private ToolStripMenuItem tsmiOrderContent;
    }
}
