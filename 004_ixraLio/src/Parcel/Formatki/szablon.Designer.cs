namespace ixraLio.Parcel.Formatki {
    partial class szablon {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.ComponentModel.BackgroundWorker bwCheck;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.UI.RadPanel panelMain;
        private Telerik.WinControls.UI.RadNavigationView radNVSettings;
        private Telerik.WinControls.UI.RadPageViewPage radPVPSizes;
        private Telerik.WinControls.UI.RadPageViewPage radPVPPackage;
        private System.Windows.Forms.TableLayoutPanel tLPSizes;
        private System.Windows.Forms.TableLayoutPanel tLPTemplate;
        private Telerik.WinControls.UI.RadLabel lbShipping;
        private Telerik.WinControls.UI.RadLabel lbTemplate;
        private Telerik.WinControls.UI.RadDropDownList cbTemplate;
        private Telerik.WinControls.UI.RadDropDownList cbShipping;
        private Telerik.WinControls.UI.RadPageViewPage radPVPPrint;
        private Telerik.WinControls.UI.RadPageViewPage radPVPUsers;
        private Telerik.WinControls.UI.RadGridView dGVUsers;
        private System.Windows.Forms.TableLayoutPanel tLPPrint;
        private Telerik.WinControls.UI.RadDropDownList cbPrinterType;
        private Telerik.WinControls.UI.RadLabel lbTypePrinter;
        private Telerik.WinControls.UI.RadDropDownList cbPrinter;
        private Telerik.WinControls.UI.RadLabel lbPrinter;
        private Telerik.WinControls.UI.RadLabel lbWeight;
        private Telerik.WinControls.UI.RadSpinEditor nUDWeight;
        private Telerik.WinControls.UI.RadSpinEditor nUDDepth;
        private Telerik.WinControls.UI.RadLabel lbDepth;
        private Telerik.WinControls.UI.RadSpinEditor nUDWidth;
        private Telerik.WinControls.UI.RadLabel lbWidth;
        private Telerik.WinControls.UI.RadSpinEditor nUDHeight;
        private Telerik.WinControls.UI.RadLabel lbHeight;
        private Telerik.WinControls.UI.RadLabel lbAddServices;
        private Telerik.WinControls.UI.RadDropDownList cbPackageSize;
        private Telerik.WinControls.UI.RadLabel lbPackageSize;
        private Telerik.WinControls.UI.RadCheckedDropDownList cbAddServices;
        private Telerik.WinControls.UI.RadCheckBox chkInsurance;
        private Telerik.WinControls.UI.RadCheckBox chkCOD;
        private Telerik.WinControls.UI.RadButton butCheck;
        private Telerik.WinControls.UI.RadButton butSave;
        private Telerik.WinControls.UI.RadButton butSizesSave;
        private Telerik.WinControls.UI.RadButton butPrintSave;
        private Telerik.WinControls.UI.RadLabel lbLabel;
        private Telerik.WinControls.UI.RadDropDownList cbLabels;
        private System.Windows.Forms.PrintDialog printDialog1;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
