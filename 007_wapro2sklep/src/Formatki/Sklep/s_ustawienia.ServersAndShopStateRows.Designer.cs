using calbetro.Connection;
using bralaVik.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Newtonsoft.Json;

namespace wapro2sklep.Formatki.Sklep
{
    partial class s_ustawienia
    {

        private void rGVServers_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo gridView = e.NewItems[0] as GridViewDataRowInfo;

                    if (gridView != null)
                    {
                    string idLink = gridView.Cells[0].Value == null ? "Brak" : (string)gridView.Cells[0].Value;
                    int serverId = gridView.Cells[1].Value == null ? 0 : (int)gridView.Cells[1].Value;

                        using (emow2s context = new emow2s(ConnEmo.ConnectionString))
                        {
                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove)
                            {
                                context.Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.DoNotEnsureTransaction, "EXEC sp_dropserver @server, 'droplogins';", new SqlParameter("@server", idLink));
                                context.BulkDelete(context.linked_servers.Where(x => x.linked_Setting == IdUstawienia && x.linked_SQL == serverId));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Zapis linkowanego serwera do bazy. " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
            }
        }

        private void chkVATzSubiekt_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadCheckBox)sender).Checked)
            {
                chkWithOutVATzSubiekt.Enabled = false;
                chkWithOutVATzSubiekt.Checked = false;
            }
            else
            {
                chkWithOutVATzSubiekt.Enabled = true;
            }
        }
        private void chkWithOutVATzSubiekt_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadCheckBox)sender).Checked)
            {
                chkVATzSubiekt.Enabled = false;
                chkVATzSubiekt.Checked = false;
            }
            else
            {
                chkVATzSubiekt.Enabled = true;
            }
        }
        private void rgvAdditionalFields_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo gridView = e.NewItems[0] as GridViewDataRowInfo;

                    if (gridView != null)
                    {
                        int Id = gridView.Cells[0].Value == null ? 0 : (int)gridView.Cells[0].Value;

                        using (emow2s context = new emow2s(ConnEmo.ConnectionString))
                        {
                            var mapp = context.additional_field.FirstOrDefault(x => x.addf_Sklep == IdUstawienia && x.addf_Id == Id);

                            if (mapp != null)
                            {

                                mapp.addf_Export = gridView.Cells[2].Value != null && (bool)gridView.Cells[2].Value;
                                mapp.addf_PoleWlasne = gridView.Cells[4].Value == null ? string.Empty : gridView.Cells[4].Value.ToString();
                                context.SingleUpdate(mapp);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Zapis pól dodatkowych do bazy. " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
            }
        }
        private void rGVShopStateMap_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo gridView = e.NewItems[0] as GridViewDataRowInfo;

                    if (gridView != null)
                    {
                        int Id = gridView.Cells[0].Value == null ? 0 : (int)gridView.Cells[0].Value;

                        using (emow2s contestEMO = new emow2s(ConnEmo.ConnectionString))
                        {

                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add)
                            {
                                var A = new ShopStateMap
                                {
                                    ssm_Setting = IdUstawienia,
                                    ssm_StateIn = gridView.Cells[2].Value == null ? 0 : (int)gridView.Cells[2].Value,
                                    ssm_StateOut = gridView.Cells[3].Value == null ? 0 : (int)gridView.Cells[3].Value,
                                    ssm_Type = 1
                                };
                                contestEMO.SingleInsert(A);
                                gridView.Cells[0].Value = A.ssm_Id;
                            }
                            else
                            {
                                var mapp = contestEMO.ShopStateMaps.FirstOrDefault(x => x.ssm_Setting == IdUstawienia && x.ssm_Id == Id && x.ssm_Type == 1);
                                if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove)
                                {
                                    contestEMO.SingleDelete(mapp);
                                }
                                else
                                {
                                    if (mapp != null)
                                    {
                                        mapp.ssm_StateIn = gridView.Cells[2].Value == null ? 0 : (int)gridView.Cells[2].Value;
                                        mapp.ssm_StateOut = gridView.Cells[3].Value == null ? 0 : (int)gridView.Cells[3].Value;
                                        contestEMO.SingleUpdate(mapp);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Zapis mapowania zamówień do bazy. " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
            }
        }
        private void rGVShopStateMap2_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo gridView = e.NewItems[0] as GridViewDataRowInfo;

                    if (gridView != null)
                    {
                        int Id = gridView.Cells[0].Value == null ? 0 : (int)gridView.Cells[0].Value;

                        using (emow2s contestEMO = new emow2s(ConnEmo.ConnectionString))
                        {

                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add)
                            {
                                var A = new ShopStateMap
                                {
                                    ssm_Setting = IdUstawienia,
                                    ssm_StateIn = gridView.Cells[2].Value == null ? 0 : (int)gridView.Cells[2].Value,
                                    ssm_StateOut = gridView.Cells[3].Value == null ? 0 : (int)gridView.Cells[3].Value,
                                    ssm_Type = 2
                                };
                                contestEMO.SingleInsert(A);
                                gridView.Cells[0].Value = A.ssm_Id;
                            }
                            else
                            {
                                var mapp = contestEMO.ShopStateMaps.FirstOrDefault(x => x.ssm_Setting == IdUstawienia && x.ssm_Id == Id && x.ssm_Type == 2);
                                if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove)
                                {
                                    contestEMO.SingleDelete(mapp);
                                }
                                else
                                {
                                    if (mapp != null)
                                    {
                                        mapp.ssm_StateIn = gridView.Cells[2].Value == null ? 0 : (int)gridView.Cells[2].Value;
                                        mapp.ssm_StateOut = gridView.Cells[3].Value == null ? 0 : (int)gridView.Cells[3].Value;
                                        contestEMO.SingleUpdate(mapp);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Zapis mapowania zamówień do bazy. " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                    }
                }
            }
        }
    }
}
