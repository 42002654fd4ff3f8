/*
 * Keeps the form open while package creation in bwMake or sending to the ERP queue is still
 * running, and tells the user why; on dispose it releases the form's components container.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ixraLio.Properties;
using System.Web.Services;
using System.Data.SqlClient;
using lormeVan;
using Microsoft.Win32.TaskScheduler;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using System.Media;
using HtmlAgilityPack;

namespace ixraLio.Parcel.Formatki
{
    public partial class Orders_cs : RadForm
    {
        #region --- ZAMYKANIE ---

        private void Orders_cs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bwMake is checked first, so if both jobs are busy only the package message is shown.
            // When neither is busy, e.Cancel stays untouched and closing goes ahead.
            if (bwMake != null && bwMake.IsBusy)
            {
                e.Cancel = true;
                MessageBox.Show(
                    "Trwa tworzenie paczek. Poczekaj na zakończenie operacji.",
                    "Operacja w toku",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );
            }
            else if (ErpQueue.IsBusy)
            {
                e.Cancel = true;
                MessageBox.Show(
                    "Trwa przetwarzanie danych (wysyłanie do ERP). Zamknięcie programu jest w tej chwili zablokowane. Poczekaj na zakończenie operacji.",
                    "Operacja w toku",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );
            }
            return;
          
        }
        
        #endregion

        #region --- USUWANIE (DISPOSE) ---
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not on the finalizer path, and
            // are skipped when the container is null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in every case.
            base.Dispose(disposing);
        }


        #endregion

    }

}
