/*
 * Test-prints an invoice with the chosen template, saves edits from the document-mapping grid,
 * links two settings checkboxes, and registers a linked SQL server for this shop. The print button
 * saves the template choice, builds an invoice object from the factory and fills in its connection
 * data using decrypted stored credentials. It then finds a sample document with GetSamplesInvoice
 * and shows the PDF path or the error text. Each grid row change becomes an insert, delete or
 * update on documents_maps. Adding a server runs the linked-server procedures, stores the
 * encrypted credentials and then refreshes the server list and the database list.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using System.Collections.Generic;
using lormeVan.Set.Connection;
using calbetro.Connection.Connection.Configuration;
using System.Data.SqlClient;
using lormeVan.Set.Faktury;
using lormeVan.Set;
using Telerik.WinControls;
using bralaVik.Cryptography;
using System.Data.Entity;
using ixraLio.Eksport.Interface;
using bralaVik;
using System.Security.AccessControl;
using static lormeVan.Set.Zamowienia.ITwierdzenie;
using lormeVan.Set.Zamowienia;
using bralaVik.Rejestry.Helpers;
using bralaVik.Helpers;
using wapro2sklep.model;
using Fabryka = lormeVan.Set.Fabryka;



namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        public partial class SamplesInvoice
        {
            /// <summary>
            /// 0 means no matching document and -1 means the lookup threw; the print handler goes
            /// on only when the value is above 0.
            /// </summary>
            public int DokumentId { get; set; }
            public int UserId { get; set; }
            /// <summary>
            /// Kept when the query row carries no currency; the typ 3 query selects no Currency
            /// column.
            /// </summary>
            public string Currency { get; set; } = "PLN";
            public Currencies Currencies { get; set; } = new Currencies();
        }

        /// <summary>
        /// Never returns null: failures come back as DokumentId -1 with ErrMsg, and "nothing found"
        /// comes back as the initial object with DokumentId 0.
        /// </summary>
        private SamplesInvoice GetSamplesInvoice(int FirmaId, int typ, string sygnatura)
        {
            // Returned unchanged when the query yields no row, so the caller takes its error
            // branch.
            SamplesInvoice samplesInvoice = new SamplesInvoice { DokumentId = 0, Numer = string.Empty, UserId = 0 };
            try
            {
                // Doubles single quotes so the value stays inside the quoted '{1}' literal; O'K
                // becomes O''K, and null becomes an empty string.
                string safeSygnatura = (sygnatura ?? string.Empty).Replace("'", "''");

                using (var emow2sKlep = new model.emow2s(Form1.GetConnStr(10)))
                {
                    // The header must carry 'PCL.' + symbol + '.' + id of the same ZamTowElem row,
                    // with GID type 896 and element 'sf'. FirmaId is matched against zte_ZamID,
                    // and TOP 1 keeps a single row.
                    string strSql = string.Format(@"SELECT TOP 1 g.gtr_Id AS DokumentId
                                                ,g.gtr_NrPelny AS Numer
                                                ,c.zte_UzwID AS UserId
                                                ,c.zte_Waluta AS Currency
                                                FROM [gIDtrNag] AS g WITH (NOLOCK)
                                                INNER JOIN [gIDtrElem] AS e WITH (NOLOCK) ON e.gte_GIDTyp=g.gtr_GIDTyp AND e.gte_GIDNumer=g.gtr_GIDNumer
                                                INNER JOIN [cdn].[ZamTowElem] AS c WITH (NOLOCK) ON e.gte_TwrNumer = c.zte_ZamElId
                                                WHERE g.gtr_FrmId = CONCAT('PCL.', c.zte_BAZSYM, '.', c.zte_BAZID) AND g.gtr_GIDTyp=896 AND e.gte_FrmId='sf' AND c.zte_ZamID={0} AND c.zte_BAZSYM='{1}'", FirmaId, safeSygnatura);

                    // For typ 3 the lookup switches to the wTra header/element tables, joins
                    // through wte_PozCechP4, and requires GID type 1984 and wte_TwrWlasna = 1.
                    if (typ == 3)
                        strSql = string.Format(@"SELECT TOP 1 w.wnm_WNMId AS DokumentId
                                                ,w.wnm_NumerPelny AS Numer
                                                ,z.zte_UzwID AS UserId
                                                FROM [gIDwTraNag] AS w WITH (NOLOCK)
                                                INNER JOIN [gIDwTraElem] AS e WITH (NOLOCK) ON e.wte_GIDTyp=w.wnm_GIDTyp AND e.wte_GIDNumer=w.wnm_GIDNumer
                                                INNER JOIN [cdn].[ZamTowElem] AS z WITH (NOLOCK) ON e.wte_PozCechP4 = z.zte_ZamElId
                                                WHERE w.wnm_FrmSymbol = CONCAT('PCL.', z.zte_BAZSYM, '.', z.zte_BAZID) AND w.wnm_GIDTyp = 1984 AND e.wte_TwrWlasna = 1 AND z.zte_ZamID={0} AND z.zte_BAZSYM='{1}'", FirmaId, safeSygnatura);

                    // The column aliases match SamplesInvoice property names so rows map onto the
                    // class.
                    var es = emow2sKlep.Database.ExecuteEntities<SamplesInvoice>(strSql);
                    // A null result sets only the message and leaves DokumentId at 0; an empty
                    // result keeps the initial object.
                    if (es != null)
                        samplesInvoice = es.FirstOrDefault() ?? samplesInvoice;
                    else
                        samplesInvoice.ErrMsg = "Błąd pozyskania danych z bazy danych";
                }
            }
            catch (Exception ex)
            {
                // -1 separates an exception from "not found", but both fail the caller's > 0 test.
                samplesInvoice.DokumentId = -1;
                samplesInvoice.ErrMsg = ex.Message;
            }
            return samplesInvoice;
        }

        private void butCheckPrintInvoice_Click(object sender, EventArgs e)
        {
            // TryParse leaves 0 when the text does not parse, and a null selection skips parsing,
            // so both values default to 0.
            int modelId = 0, typ = 0;

            if(cbWzorFaktur.SelectedValue != null)
                int.TryParse(cbWzorFaktur.SelectedValue.ToString(), out modelId);

            if(cbInvoiceType.SelectedValue != null)
                int.TryParse(cbInvoiceType.SelectedValue.ToString(), out typ);

            // The template choice is saved before printing, so it persists even if the print then
            // fails.
            uProdukty.WzorFaktur = modelId;
            uProdukty.Save();

            // The SKU of the document-type entry matching typ is passed as the base symbol and
            // also sets the FUE and correction flags.
            var shopStatus = lDocType.Where(o => o.Id == typ).FirstOrDefault();

            int shopIdOfDocType = uProdukty.WzorFaktur;

            IFaktura faktura = Fabryka.GetInvoice(Form1.GetProgram());

            faktura.Conn = Conn;
            faktura.Trans = null;
            faktura.Dane = new Wejcie() { AppConfig = new DbConfigParameters(), DefaultConfig = new DbConfigParametersDefault(), IdUstawienia = this.IdUstawienia };

            // A separate config instance supplies the credentials, PDFPath and AppPath used below.
            var appConf = new DbConfigParameters();

            // Stored user names and passwords are DES-encrypted and are decrypted here with the
            // key from getCryptoKey; server and database name are used as stored.
            faktura.ConnectionInfo = new ConnectionInfo()
            {
                AppPassword = CryptoDES.Decrypt(appConf.AppPassword, bralaVik.Cryptography.CryptoKey.getCryptoKey()),
                AppUserName = CryptoDES.Decrypt(appConf.AppUserName, bralaVik.Cryptography.CryptoKey.getCryptoKey()),
                DatabaseName = appConf.DatabaseName,
                IsWindowsAuthentication = appConf.IsWindowsAuthentication,
                Password = CryptoDES.Decrypt(appConf.Password, bralaVik.Cryptography.CryptoKey.getCryptoKey()),
                Server = appConf.Server,
                UserName = CryptoDES.Decrypt(appConf.UserName, bralaVik.Cryptography.CryptoKey.getCryptoKey()),
                Przekazano = true,
            };

            var data = GetSamplesInvoice(FirmaId, typ, shopStatus.SKU);

            // Both 0 (no document) and -1 (exception) end in the error message below.
            if (data.DokumentId > 0)
            {
                // For typ 3 the document is passed as a WZ. For example, with template 12 and
                // document 500, IdRaportu is 0, IdRaportuWZ is 12, WZId is 500 and InvoiceNumber
                // is empty. Other types get IdRaportu 12 and the invoice number instead.
                var resPrint = faktura.PrintInvoice(new IvoicePrintInput()
                {
                    Currency = data.Currency,
                    IsFUE = shopStatus.SKU == @"FUE" ? true : false,
                    IsCorrectionDocument = shopStatus.SKU == @"FK" ? true : false,
                    IdUstawienia = this.IdUstawienia,
                    InvoiceNumber = typ == 3 ? string.Empty : data.Numer,
                    PDFPath = appConf.PDFPath,
                    AppPath = appConf.AppPath,
                    IdFirmy = FirmaId,
                    IdMagazynu = uProdukty.InvoiceWarehouse,
                    IdRaportu = typ == 3 ? 0 : shopIdOfDocType,
                    IdRaportuWZ = typ == 3 ? shopIdOfDocType : 0,
                    WZId = typ == 3 ? data.DokumentId : 0,
                    NumerWZ = typ == 3 ? data.Numer : string.Empty,
                    SUId = 0,
                    IdUzytkownika = data.UserId,
                    IdDokumentu = data.DokumentId,
                    PrintName = string.Empty,
                    WybranyWzorzec = new List<WzorzecWydruku>(),
                    DebugPrint = true,
                    WindowsUserName = Environment.UserName
                });

                // On success the output PDF path is shown; otherwise the printer's debug message
                // is shown.
                if (resPrint.Result)
                {
                    MessageBox.Show(string.Format(@"Wygenerowana faktura znajduje się w pliku {0}.", resPrint.OutPDFFile), @"Wygenerowana faktura", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(string.Format(@"Błąd na wydruku - {0} {1}", Environment.NewLine, resPrint.OutDebugMsg), @"Wygeneruj", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // ErrMsg is empty when the query simply found no row, so then only the fixed text
                // appears.
                MessageBox.Show(string.Format(@"Wygenerowana faktura znajduje się w pliku demo-firma.0399 {0}{1}", Environment.NewLine, data.ErrMsg), @"Wygeneruj", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the first item of NewItems is handled, and the action decides whether it is
        /// inserted, deleted or updated in documents_maps.
        /// </summary>
        private void rGVMapsDocs_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo r = e.NewItems[0] as GridViewDataRowInfo;
                    if (r != null)
                    {
                        // Empty cells default to 0, or to "4" for state. A cell holding another
                        // type makes the cast throw, which ends in the catch and is only logged.
                        int Id = r.Cells["Id"].Value == null ? 0 : (int)(r.Cells["Id"].Value);
                        string state = r.Cells["state"].Value == null ? "4" : (string)(r.Cells["state"].Value);
                        int typeId = r.Cells["TypeId"].Value == null ? 0 : (int)(r.Cells["TypeId"].Value);
                        int typDoc = r.Cells["typDoc"].Value == null ? 0 : (int)(r.Cells["typDoc"].Value);
                        int inputID = r.Cells["inputID"].Value == null ? 0 : (int)(r.Cells["inputID"].Value);

                        using (model.emow2s emow2sKlep = new model.emow2s(ConnEmo.ConnectionString))
                        {
                            if (e.Action == NotifyCollectionChangedAction.Add)
                            {
                                // A row with the same shop, state, type and input blocks the
                                // insert and marks the grid row with an error text.
                                if (emow2sKlep.documents_maps.Where(o => o.docm_Sklep == this.IdUstawienia && o.docm_State == state && o.docm_Type == typeId && o.docm_Input == inputID).Count() == 0)
                                {
                                    // The grid's Id cell value is stored as docm_Status.
                                    model.documents_map dm = new model.documents_map { docm_Sklep = this.IdUstawienia, docm_State = state, docm_Type = typeId, docm_TypeDoc = typDoc, docm_Input = inputID, docm_Status = Id };
                                    emow2sKlep.SingleInsert(dm);
                                    // The generated docm_Id is written back into the Id cell, so
                                    // later edits and removals find the row by that key.
                                    r.Cells["Id"].Value = dm.docm_Id;
                                    r.Cells["TypeId"].Value = dm.docm_Type;
                                }
                                else
                                    r.ErrorText = "istniejący wiersz";
                            }
                            else if (e.Action == NotifyCollectionChangedAction.Remove)
                            {
                                var id = r.Cells["Id"].Value == null ? 0 : (int)(r.Cells["Id"].Value);
                                emow2sKlep.documents_maps.Where(o => o.docm_Id == id).BulkDelete();
                            }
                            else
                            //modyfikacja wiersza
                            {
                                // Every action other than Add and Remove is treated as an edit of
                                // the row whose docm_Id is in the Id cell; no matching row means
                                // nothing is written.
                                var id = r.Cells["Id"].Value == null ? 0 : (int)(r.Cells["Id"].Value);
                                var dbRow = emow2sKlep.documents_maps.Where(o => o.docm_Id == id).FirstOrDefault();
                                if (dbRow != null)
                                {
                                    dbRow.docm_TypeDoc = typDoc;
                                    dbRow.docm_Input = inputID;
                                    dbRow.docm_State = state;
                                    dbRow.docm_Type = typeId;
                                    dbRow.docm_Status = Id;
                                    emow2sKlep.SingleUpdate(dbRow);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors reach only the event log, and only when evLog exists; the user gets
                    // no message.
                    if (evLog != null) evLog.WriteEntry("Wystąpił błąd podczas zapisu do bazy danych emoWapro2Sklep" + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }

        private void chkKopletacjaZawsze_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox radChkBox = sender as RadCheckBox;
            if (radChkBox.Checked)
            {

            }
        }

        /// <summary>
        /// Checking Rezerwuj disables and clears the Kompletacja checkbox; unchecking only
        /// re-enables it.
        /// </summary>
        private void chkRezerwuj_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox radChkBox = sender as RadCheckBox;
            // The handler is detached while Checked is changed in code and re-attached at the end.
            chkKopletacjaZawsze.CheckStateChanged -= chkKopletacjaZawsze_CheckedChanged;
            if (radChkBox.Checked)
            {
                chkKopletacjaZawsze.Enabled = false;
                chkKopletacjaZawsze.Checked = false;
            }
            else
            {
                chkKopletacjaZawsze.Enabled = true;
            }
            chkKopletacjaZawsze.CheckStateChanged += chkKopletacjaZawsze_CheckedChanged;
        }

        


        private void butAddServer_Click(object sender, EventArgs e)
        {
            try
            {
                using (model.emow2s emow2sKlep = new model.emow2s(ConnEmo.ConnectionString))
                {
                    // Lists the distinct upper-cased hosts linked to this setting plus the current
                    // server name, with nulls removed. UNION ALL lets the current server appear
                    // twice if it is also linked.
                    string strSql = @"WITH s as(
                                                    SELECT DISTINCT UPPER([linked_Host]) as [Host] FROM [emo2].[dbo].[linkedshopsdb] WHERE [linked_Setting] = {0}
                                                    UNION ALL
                                                    SELECT @@SERVERNAME
                                                    )
                                                    SELECT [Host] FROM s WHERE [Host] IS NOT NULL;";

                    dbServers = emow2sKlep.Database.SqlQuery<ServerLocation>(string.Format(strSql, this.IdUstawienia))
                        .ToList();

                    // Registers the host as a SQLOLEDB linked server, then maps every local login
                    // (locallogin NULL) to the given remote user and password.
                    string strAddLinkedServer = @"sp_addlinkedserver
										        @server=N'{0}',   
										        @srvproduct=N'', 
										        @provider=N'SQLOLEDB', 
										        @datasrc='{0}', 
										        @catalog='master';  

										        EXEC sp_addlinkedsrvlogin   
										        @rmtsrvname=N'{0}',   
										        @useself=N'False',  
										        @locallogin=NULL,   
										        @rmtuser = N'{1}',  
										        @rmtpassword=N'{2}' ";

                    // The host is upper-cased and quote-escaped, and is used both as the
                    // linked-server name and in the config lookup.
                    string safeHost = txtHostAddServer.Text.ToUpper().Replace("'", "''");

                    int result = emow2sKlep.Database.ExecuteNonQuery(string.Format(strAddLinkedServer, safeHost, txtUserAddServer.Text.Replace("'", "''"), txtPwdAddServer.Text.Replace("'", "''"), bralaVik.Cryptography.CryptoDES.Decrypt(Properties.Settings.Default.sqlUser, bralaVik.Cryptography.CryptoKey.getCryptoKey())));
                    // FirstOrDefault on int gives 0 when the host has no config row, and that 0 is
                    // stored as linked_SQL.
                    result = emow2sKlep.Database.SqlQuery<int>(string.Format(@"SELECT TOP 1 con_sqlId FROM [master].[dbo].[fn_config_db] WHERE [db_HostLocal] = '{0}'", safeHost)).FirstOrDefault();

                    // The host is stored as typed, not upper-cased; user and password are
                    // encrypted with the same key used for decryption elsewhere.
                    emow2sKlep.SingleInsert(new model.linked_server { linked_Host = txtHostAddServer.Text, linked_Pwd = CryptoDES.Encrypt(txtPwdAddServer.Text, bralaVik.Cryptography.CryptoKey.getCryptoKey()), linked_Setting = this.IdUstawienia, linked_SQL = result, linked_User = CryptoDES.Encrypt(txtUserAddServer.Text, bralaVik.Cryptography.CryptoKey.getCryptoKey()), linked_DBName = txtDBNameAddServer.Text });
                    MessageBox.Show(@"Baza została przypisana do sklepu", @"Powiązanie bazy danych ze sklpem w ramach silnika", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The list is re-read after the insert so the grid shows the new host.
                    dbServers = emow2sKlep.Database.SqlQuery<ServerLocation>(string.Format(strSql, this.IdUstawienia))
                        .ToList();

                    rGVServers.DataSource = dbServers.Where(x => x.Host != null).ToList();

                    // The tab switch, database reload and clearing of inputs happen only after
                    // every step has succeeded.
                    tabControlDatabase.SelectedTab = tabWieleBazSerwery;
                    ZaladujListeBaz(emow2sKlep);
                    txtHostAddServer.Text = String.Empty;
                    txtPwdAddServer.Text = String.Empty;
                    txtUserAddServer.Text = String.Empty;
                    txtDBNameAddServer.Text = String.Empty;

                }
            }
            catch (Exception ex)
            {
                // Steps that ran before a failure are not undone; for example, if the insert
                // fails, the linked server stays registered on SQL Server without a linked_server
                // row.
                MessageBox.Show(ex.Message, @"Połączenie do serwera", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
