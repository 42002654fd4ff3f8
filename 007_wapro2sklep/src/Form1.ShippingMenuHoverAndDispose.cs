/*
 * Handles the main MDI window's menu commands for shipping, shop, marketplace and hover-opened
 * submenus. The shipping handlers open courier forms from the ixraLio parcel library as MDI
 * children, each given two connection strings from GetConnStr, the shop settings id SklepId, the
 * shared uDelivery object and an event log. Every shipping and marketplace handler checks
 * IsLicense first, while the packing, queue and shop-request handlers do not. The hover handlers
 * write the shared fields _openDocument, hoverItem and hoverModeTriggered and start hoverTimer,
 * and leaving the item stops it. Dispose releases the designer components before the base form.
 */
using calbetro.Connection.Connection.Configuration;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using bralaVik.Rejestry;
using bralaVik.Rejestry.Helpers;
using wapro2sklep.Formatki;
using wapro2sklep.model;
using System.ServiceProcess;
using Z.EntityFramework.Extensions;
using System.Data.SqlClient;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        #region Dostawa

        /// <summary>
        /// Opens the shipping templates form only for a licensed user; it gets both uDelivery and
        /// uDelivery.Settings, so the form sees the same delivery configuration object as this
        /// window.
        /// </summary>
        private void tSMIShippingTemplates_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                // Both connection strings come from GetConnStr with the same second argument of
                // 10: the first uses the default target, the second the courier module application
                // name from the string resources.
                new ixraLio.Parcel.Formatki.szablony_cs(GetConnStr(10), GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10))
                {
                    MdiParent = this,
                    IdUstawienia = SklepId,
                    uDeliveryMain = uDelivery,
                    Settings = uDelivery.Settings,
                    EmoProgramName = Strs.GetString(Strs.StringsList.strSKLEP_STR),
                    evLog = this.evLog()
                }.Show();
            }
            else
            {
                // Without a license only a warning box appears and no form is created; the same
                // message and title are used by every license-gated handler here.
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tSMIShippingWaybills_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                // A new DbConfigParameters is created on each click and handed to the waybill form
                // through the calbetro configuration interface, together with the ERP database
                // from GetERPDatabase.
                calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters iDbConnectionConfigurationParameters = new DbConfigParameters();
                new ixraLio.Parcel.Formatki.WayBill_cs(GetConnStr(10), GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10), GetERPDatabase(), iDbConnectionConfigurationParameters, string.Empty, false)
                {
                    MdiParent = this,
                    IdProgramu = GetProgram(),
                    UserID = uProdukty.Pracownik,
                    ErrorLogCmd = uProdukty.ErrorLogCmd,
                    uDeliveryMain = uDelivery,
                    EmoProgramName = Strs.GetString(Strs.StringsList.strSKLEP_STR),
                    Settings = uDelivery.Settings,
                    IdUstawienia = SklepId,
                    QueryFlag = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), Strs.GetString(Strs.StringsList.strMDEL_KURIER_WAPRO_FLAG_STR)),
                    PolePaczki = uProdukty.PolePaczki,
                    PoleSpedytor = uProdukty.PoleSpedytor,
                    evLog = this.evLog()
                }.Show();
            }
            else
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tSMIShippingOrders_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                // The program id is read once and reused for the configuration lookups below,
                // although IdProgramu further down calls GetProgram again.
                int program = GetProgram();
                IDbConnectionConfigurationParameters iDbConnectionConfigurationParameters = new DbConfigParameters();
                var frm = new ixraLio.Parcel.Formatki.Orders_cs(
                    GetConnStr(10), GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10), GetERPDatabase(),
                    iDbConnectionConfigurationParameters, string.Empty, false)
                {
                    MdiParent = this
                };
                // EmoUserID takes the logged-in user's Id, or null when EmoUser is not set, so the
                // form can run without a user.
                if (EmoUser != null)
                {
                    frm.EmoUserID = EmoUser.Id;
                }
                else
                {
                    frm.EmoUserID = null;
                }
                // The parcel-creating query text is taken from configuration for this program.
                string query = lormeVan.Get.Query.ConfigurationManager.GetWartosc(program, Strs.GetString(Strs.StringsList.strFKPAR_nrtransg_STR));
                // Each occurrence of the firm-id placeholder token is replaced with FirmaId as
                // text, so with FirmaId 5 every placeholder becomes 5 and the query is bound to
                // the current company.
                query = query.Replace(Strs.GetString(Strs.StringsList.strFIRMA_ID_STR), FirmaId.ToString());
                frm.EmoAppVersion = GetAppVersion();
                frm.uDeliveryMain = uDelivery;
                frm.UserID = uProdukty.Pracownik;
                frm.Settings = uDelivery.Settings;
                frm.EmoProgramName = Strs.GetString(Strs.StringsList.strSKLEP_STR);
                frm.QueryCreatingParcel = query;
                frm.QueryPakowanieItem = lormeVan.Get.Query.ConfigurationManager.GetWartosc(program, Strs.GetString(Strs.StringsList.strNMS_QUERYCHECKORDERELIGIBILITY_STR));
                // When uDelivery.ShowImage is false the join is an empty string, so the packing
                // query runs without the image join.
                frm.QueryPakowanieItemJoin = uDelivery.ShowImage ? lormeVan.Get.Query.ConfigurationManager.GetWartosc(program, Strs.GetString(Strs.StringsList.strNMS_QUERYPAKOWANIE_JOIN_STR)) : string.Empty;
                // With ShowImage off, the field list comes from a fixed string resource instead of
                // configuration, keeping the field part matched with the missing join.
                frm.QueryPakowanieItemField = uDelivery.ShowImage ? lormeVan.Get.Query.ConfigurationManager.GetWartosc(program, Strs.GetString(Strs.StringsList.strNMS_QUERYPAKOWANIEFIELD_STR)) : Strs.GetString(Strs.StringsList.strF_NIE_POKAZUJ_GRAFIKI_STR);
                frm.QueryDeliveryAddress = lormeVan.Get.Query.ConfigurationManager.GetWartosc(program, Strs.GetString(Strs.StringsList.strKLT_ADRZ_NA_DOKUMENCIE_STR));
                frm.QueryFlag = lormeVan.Get.Query.ConfigurationManager.GetWartosc(program, Strs.GetString(Strs.StringsList.strMDEL_KURIER_WAPRO_FLAG_STR));
                frm.Days = uDelivery.Days;
                frm.IdProgramu = GetProgram();
                frm.IdUstawienia = SklepId;
                frm.uDeliveryMain = uDelivery;
                frm.PolePaczki = uProdukty.PolePaczki;
                frm.PoleSpedytor = uProdukty.PoleSpedytor;
                frm.evLog = this.evLog();
                frm.Show();
            }
            else
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tSMIShippingWaybillStates_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                // The waybill states form gets the shop program name as a constructor argument
                // instead of through EmoProgramName.
                new ixraLio.Parcel.Formatki.WayBillStates(GetConnStr(10), GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10), Strs.GetString(Strs.StringsList.strSKLEP_STR))
                {
                    MdiParent = this,
                    IdUstawienia = SklepId,
                    evLog = this.evLog()
                }.Show();
            }
            else
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tSMIShippingFlags_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                // The flags form also needs the ERP database and the configured flag query to read
                // and set flags on documents.
                new ixraLio.Parcel.Formatki.WayBillFlags(GetConnStr(10), GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10), Strs.GetString(Strs.StringsList.strSKLEP_STR))
                {
                    MdiParent = this,
                    ERPDB = GetERPDatabase(),
                    IdUstawienia = SklepId,
                    QueryFlag = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), Strs.GetString(Strs.StringsList.strMDEL_KURIER_WAPRO_FLAG_STR)),
                    evLog = this.evLog()
                }.Show();
            }
            else
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Sklep

        /// <summary>
        /// Opens the packing form without an IsLicense check, copying the packing options (days,
        /// label printing, services) from uDelivery.
        /// </summary>
        private void spakujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new wapro2sklep.Formatki.Wapro.w_spakuj_cs(GetConnStr(10), GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10))
            {
                MdiParent = this,
                evLog = this.evLog(),
                uDeliveryMain = uDelivery,
                ERPDB = GetERPDatabase(),
                Settings = uDelivery.Settings,
                FirmaId = FirmaId,
                Days = uDelivery.Days,
                DoNotPrintLabelWhenPacking = uDelivery.DoNotPrintLabelWhenPacking,
                ShowServices = uDelivery.ShowServices,
                QueryDeliveryAddress = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), Strs.GetString(Strs.StringsList.strKLT_ADRZ_NA_DOKUMENCIE_STR)),
                QueryFlag = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), Strs.GetString(Strs.StringsList.strMDEL_KURIER_WAPRO_FLAG_STR)),
                UserID = uProdukty.Pracownik,
                EmoUserID = EmoUser != null ? EmoUser.Id : (Guid?)null,
                IdUstawienia = SklepId,
                PackedFlagID   = uProdukty.PackedFlagChange,
                UserFlagID = 0,
                IdProgramu = GetProgram()
                
            }.Show();
        }

        private void kolejkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks the license of module 21; the result does not block opening, it only decides
            // whether the queue form runs in demo mode.
            var License = SprawdzLicencjeModule(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_5), 21);

            // IsDemo is the negation of the module license, so an unlicensed module still shows
            // the queue but in demo mode.
            var frm = new wapro2sklep.Formatki.Sklep.Queues_cs() { IdUstawienia = SklepId, IsDemo = !License.IsLicense, evLog = this.evLog() } ;
            frm.MdiParent = this;
            frm.Show();
        }

        private void zapytaniaDoStronySklepuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shop request form receives only the courier module connection string, not the
            // default one.
            new ixraLio.formatki.fRequest(GetConnStr(Strs.GetString(Strs.StringsList.strMODUL_KURIER_APLIKACJA_STR), 10))
            {
                MdiParent = this,
                IdUstawienia = SklepId,
                evLog = this.evLog()
            }.Show();
        }

        #endregion

        #region MarketPlace

        /// <summary>
        /// The marketplace handlers only react when the license is missing, by showing the warning;
        /// with a license they do nothing.
        /// </summary>
        private void tSMIMarketPlaceConnection_Click_1(object sender, EventArgs e)
        {
            if (!IsLicense)
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tSMIMarketPlaceConfig_Click_1(object sender, EventArgs e)
        {
            if (!IsLicense)
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tSMIMarketPlaceOrder_Click_1(object sender, EventArgs e)
        {
            if (!IsLicense)
            {
                MessageBox.Show(Strs.GetString(Strs.StringsList.strNO_TAB_ACCESS_STR_1), Strs.GetString(Strs.StringsList.strNIE_POSIADASZ_LICENCJ_STR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Hover Functionality for Submenu Opening

        /// <summary>
        /// Records that invoices were hovered, remembers the hovered item (null if the sender is
        /// not a ToolStripMenuItem), clears hoverModeTriggered and starts hoverTimer.
        /// </summary>
        private void tStMIInvoice_MouseEnter(object sender, EventArgs e)
        {
            _openDocument = OpenDocument.Invoices;

            hoverItem = sender as ToolStripMenuItem;

            hoverModeTriggered = false;
            hoverTimer.Start();
        }

        /// <summary>
        /// Stopping the timer on leave means a short pass over the item does not start hover mode;
        /// _openDocument and hoverItem keep their last values.
        /// </summary>
        private void tStMIInvoice_MouseLeave(object sender, EventArgs e)
        {
            hoverTimer.Stop();
        }

        /// <summary>
        /// Same sequence as the invoice item, but marks receipts as the document to open.
        /// </summary>
        private void tStMIReceipts_MouseEnter(object sender, EventArgs e)
        {
            _openDocument = OpenDocument.Receipts;
            hoverItem = sender as ToolStripMenuItem;

            hoverModeTriggered = false;
            hoverTimer.Start();
        }

        private void tStMIReceipts_MouseLeave(object sender, EventArgs e)
        {
            hoverTimer.Stop();
        }

        #endregion

        /// <summary>
        /// Releases designer components only when called with disposing true, then always lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
