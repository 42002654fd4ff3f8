/*
 * Opens the main window's child forms and builds the marketplace submenus. The forms cover
 * receipts, invoices, order and document history, error repeats, sales reports, blocks, order
 * statuses, shop products and cache, license setup and marketplace documents. Each method creates
 * its form, copies shared state from this Form1 into it and shows it as an MDI child. That state
 * is the static SklepId and FirmaId, the u* settings objects, the log from evLog() and connection
 * strings from GetConnStr. Methods that need a license or a live connection check it first and
 * show a message box instead of the form when a check fails. SetMyPlaces fills the marketplace
 * submenus with items carrying a marketplace record and type, which the marketplace click handlers
 * such as MarketPlaceChildren_ClickConfig read back from the sender.
 */
using bralaVik.Helpers;
using bralaVik.Rejestry.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using allegro_api.Formatki.Allegro;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.model;
using wapro2sklep.Properties;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the receipt form only when all of these hold: the program license, the module
        /// license result, the same webservice in the global and module licenses, a webservice
        /// connection, and a positive receipt warehouse and price list. Every condition is
        /// evaluated up front, so the connection check and the license lookups run even when an
        /// earlier condition already fails.
        /// </summary>
        private void OtwarcieParagonow()
        {
            string webserwis = Form1.uLicencja.Webserwis;
            Licencja licencja = uLicencjaModule("#modWapro2SklepERP#");
            // True only when the global license and the module license name the same webservice; a
            // mismatch is reported further down as a missing module license.
            bool flag = webserwis == licencja.Webserwis;
            bool flag2 = this.checkWebConnection();
            bool isLicense = this.IsLicense;
            Form1.ResultLicense resultLicense = SprawdzLicencjeModule("#modWapro2SklepERP#", 20);
            int receiptWarehouse = this.uProdukty.ReceiptWarehouse;
            int receiptPriceId = this.uProdukty.ReceiptPriceId;
            if (isLicense && resultLicense.IsLicense && flag && flag2 && receiptWarehouse > 0 && receiptPriceId > 0)
            {
                // The receipt form gets the default connection string and the named-database one,
                // both requested with argument 0 rather than the 10 used by most other forms here.
                sklep_receipt sklep_receipt = new sklep_receipt(GetConnStr(10), GetConnStr("Wapro2Sklep", 0));
                sklep_receipt.IdUstawienia = Form1.SklepId;
                sklep_receipt.IdFirma = Form1.FirmaId;
                sklep_receipt.uSMTP = this.uSMTP;
                // Each of these properties reads from its own uLicencjaModule call with the same
                // module key.
                sklep_receipt.BWSUser = uLicencjaModule("#modWapro2SklepERP#").User;
                sklep_receipt.BWSPwd = uLicencjaModule("#modWapro2SklepERP#").User;
                sklep_receipt.uProdukty = this.uProdukty;
                sklep_receipt.uWebserwis = this.uWebserwis;
                sklep_receipt.uFTP = this.uFTP;
                sklep_receipt.IdProgramu = GetProgram();
                sklep_receipt.evLog = this.evLog();
                sklep_receipt.MdiParent = this;
                sklep_receipt.wTle = parametryLiniiPolecen.Exit;
                // Reprocessing incomplete orders, switched on either in settings or on the command
                // line, takes priority over any order filter. The user is only informed, and the
                // form still opens below with neither OneOrderIDs nor OrderNumbers set.
                if (this.uProdukty.ReprocessIncompleteOrders || Form1.parametryLiniiPolecen.ReprocessIncompleteOrders)
                {
                    MessageBox.Show("Włączone jest przeliczenie niekompletnych zamówień.\r\nPrzeliczone zostaną wszystkie zamówienia do tej pory niekompletne.\r\nJeżeli chcesz wypisać paragony to wyłącz przeliczenie niekompletnych zamówień w opcjach programu.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Form1.parametryLiniiPolecen.OneOrderIDs.Count > 0)
                {
                    sklep_receipt.OneOrderIDs = Form1.parametryLiniiPolecen.OneOrderIDs;
                    sklep_receipt.OneOrder = false;
                    sklep_receipt.OneOrderID = default(int?);
                }
                else if (Form1.parametryLiniiPolecen.Numbers.Count > 0)
                {
                    sklep_receipt.OrderNumbers = Form1.parametryLiniiPolecen.Numbers;
                }
                // Runs after every branch above, including the one that only shows the
                // reprocessing message.
                sklep_receipt.Show();
                return;
            }
            // Failures are reported in a fixed order: connection, warehouse, price list, module
            // license result, then webservice match. The warehouse and price checks compare with
            // 0, so a negative id passes them. A false IsLicense with everything else valid passes
            // too, and both cases end at the generic message; for example, warehouse -1 with price
            // list 3 reaches the final line.
            if (!flag2)
            {
                MessageBox.Show("Nie ma połączenia z WebSerwisem", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (receiptWarehouse == 0)
            {
                MessageBox.Show("Nie podałeś magazynu wystawionych paragonów", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (receiptPriceId == 0)
            {
                MessageBox.Show("Nie podałeś cennika wystawianych paragonów", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!resultLicense.IsLicense)
            {
                MessageBox.Show("Nie masz aktywnej licencji. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!flag)
            {
                MessageBox.Show("Nie masz aktywnej licencji na moduł. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Nie można otworzyć formatki", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opens the task scheduler in new-record mode with both product and marketplace settings.
        /// No license or connection check is made here.
        /// </summary>
        private void harmonogramZadanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wapro2sklep.Formatki.Harmonogram.TaskScheduler taskScheduler = new wapro2sklep.Formatki.Harmonogram.TaskScheduler(GetConnStr("Wapro2Sklep", 10), GetProgram());
            taskScheduler.MdiParent = this;
            taskScheduler.evLog = this.evLog();
            taskScheduler.SklepId = Form1.SklepId;
            taskScheduler.Nowy = true;
            taskScheduler.uProdukty = this.uProdukty;
            taskScheduler.uAllegro = this.uAllegro;
            taskScheduler.Show();
        }

        /// <summary>
        /// Requires both the program license and a webservice connection. When both fail, the
        /// connection message is shown because it is checked first.
        /// </summary>
        private void fakturyIZamówieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool flag = this.checkWebConnection();
            bool isLicense = this.IsLicense;
            if (isLicense && flag)
            {
                // Several uProdukty flags go into the constructor directly, in addition to the
                // whole uProdukty object assigned below.
                wapro2sklep.Formatki.Wapro.w_faktury w_faktury = new wapro2sklep.Formatki.Wapro.w_faktury(GetConnStr(10), GetConnStr("Wapro2Sklep", 10), this.uProdukty.WylaczRaportDokumentowFaktur, this.uProdukty.FormOnlyInvoice, this.uProdukty.FormOnlyInvoiceEmail, this.uProdukty.InvoicesFromBefore, this.uProdukty.FormOnlyReceipt, this.uProdukty.FormOnlyReceiptEmail, this.uProdukty.NotSent);
                w_faktury.IdUstawienia = Form1.SklepId;
                w_faktury.evLog = this.evLog();
                w_faktury.uSMTP = this.uSMTP;
                w_faktury.uProdukty = this.uProdukty;
                w_faktury.uFTP = this.uFTP;
                w_faktury.uWebserwis = this.uWebserwis;
                w_faktury.uSMS = this.uSMS;
                // Webserwis is the webservice type from uWebserwis, while EnableModuleInvoice is
                // derived from the global license's webservice through IsModuleInvoice.
                w_faktury.Webserwis = this.uWebserwis.typWebserwisu;
                w_faktury.IdProgramu = GetProgram();
                w_faktury.MdiParent = this;
                w_faktury.wTle = parametryLiniiPolecen.Exit;
                w_faktury.IdFirma = Form1.FirmaId;
                w_faktury.EnableModuleInvoice = IsModuleInvoice(Form1.uLicencja.Webserwis);
                w_faktury.Show();
                return;
            }
            if (!flag)
            {
                MessageBox.Show("Nie ma połączenia z WebSerwisem", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show("Nie masz aktywnej licencji. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opens the license and company setup form with database credentials from
        /// DbConfigParameters. The user name and password are held encrypted there and are
        /// decrypted with CryptoDES before being handed to the form.
        /// </summary>
        private void bWSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbConfigParameters = new DbConfigParameters();
            ixraLio.formatki.firma_licencja firma_licencja = new ixraLio.formatki.firma_licencja(GetConnStr("Wapro2Sklep", 10));
            firma_licencja.MdiParent = this;
            firma_licencja.CmdUser = bralaVik.Cryptography.CryptoDES.Decrypt(dbConfigParameters.UserName, "FakeDB");
            firma_licencja.CmdPwd = bralaVik.Cryptography.CryptoDES.Decrypt(dbConfigParameters.Password, "FakeDB");
            // The second database name is used whenever it is not null, empty or whitespace;
            // otherwise the main database name is used.
            firma_licencja.CmdDatabase = (!string.IsNullOrWhiteSpace(dbConfigParameters.SecondDatabaseName) ? dbConfigParameters.SecondDatabaseName : dbConfigParameters.DatabaseName);
            firma_licencja.CmdServer = dbConfigParameters.Server;
            firma_licencja.CmdIsAuth = dbConfigParameters.IsWindowsAuthentication;
            firma_licencja.UpdateOrders = this.uProdukty.ZamUpdateBSW;
            firma_licencja.DebugBSW = this.uProdukty.DebugBSW;
            firma_licencja.HelpSubiekt = true;
            firma_licencja.UstawieniaId = Form1.SklepId;
            firma_licencja.ApplicationSource = "WAPRO2SKLEP";
            firma_licencja.ApplicationPath = Application.StartupPath;
            // This handler and sklepToolStripMenuItem1_Click set the same properties and differ
            // only in Soft_ID (21 here, 7 there).
            firma_licencja.Soft_ID = 21;
            firma_licencja.uLicencja = uLicencjaModule("#modWapro2SklepERP#");
            firma_licencja.Show();
        }

        /// <summary>
        /// Opens order history for the current shop settings, passing the ZamowieniaZPrzed setting
        /// to the constructor and the IsCheckFileBWS flag as a property.
        /// </summary>
        private void historiaZamówieńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OrderHistory orderHistory = new OrderHistory(GetConnStr("Wapro2Sklep", 10), Form1.SklepId, this.uProdukty.ZamowieniaZPrzed);
            orderHistory.MdiParent = this;
            orderHistory.IsCheckFileBWS = this.IsCheckFileBWS;
            orderHistory.evLog = this.evLog();
            orderHistory.Show();
        }

        /// <summary>
        /// Passes the larger of the invoice and receipt download day settings. For example, 7 and
        /// 30 give 30, and equal values keep the invoice value.
        /// </summary>
        private void tSMIHistoryDoc_Click(object sender, EventArgs e)
        {
            int days = this.uProdukty.InvoiceDownload;
            if (days < this.uProdukty.ReceiptDownload)
            {
                days = this.uProdukty.ReceiptDownload;
            }
            DocumentHistory documentHistory = new DocumentHistory(GetConnStr("Wapro2Sklep", 10), Form1.SklepId, days);
            documentHistory.MdiParent = this;
            documentHistory.Show();
        }

        /// <summary>
        /// The repeat-errors form is scoped only by the shop settings id; it gets no connection
        /// string or event log from here.
        /// </summary>
        private void tSMIRepeatErrors_Click(object sender, EventArgs e)
        {
            w_error_repeat w_error_repeat = new w_error_repeat();
            w_error_repeat.IdUstawienia = Form1.SklepId;
            w_error_repeat.MdiParent = this;
            w_error_repeat.Show();
        }

        /// <summary>
        /// The sales report receives the MagDoSklepu warehouse as its MagazynId, together with the
        /// FTP settings and the event log.
        /// </summary>
        private void raportSprzedażyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            w_raport_sprzedazy_cs w_raport_sprzedazy_cs = new w_raport_sprzedazy_cs();
            w_raport_sprzedazy_cs.uFTP = this.uFTP;
            w_raport_sprzedazy_cs.MagazynId = this.uProdukty.MagDoSklepu;
            w_raport_sprzedazy_cs.evLog = this.evLog();
            w_raport_sprzedazy_cs.MdiParent = this;
            w_raport_sprzedazy_cs.Show();
        }

        private void tSMIBlock_Click(object sender, EventArgs e)
        {
            sklep_block_cs sklep_block_cs = new sklep_block_cs();
            sklep_block_cs.MdiParent = this;
            sklep_block_cs.IdUstawienia = Form1.SklepId;
            sklep_block_cs.Show();
        }

        /// <summary>
        /// Order statuses form, opened with the named-database connection string and scoped to the
        /// current shop settings id.
        /// </summary>
        private void statusyZamówieńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSendStatus fSendStatus = new fSendStatus(GetConnStr("Wapro2Sklep", 10));
            fSendStatus.IdUstawienia = Form1.SklepId;
            fSendStatus.MdiParent = this;
            fSendStatus.evLog = this.evLog();
            fSendStatus.Show();
        }

        /// <summary>
        /// Matches bWSToolStripMenuItem_Click apart from Soft_ID. The database choice uses the
        /// inverted condition and gives the same result.
        /// </summary>
        private void sklepToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbConfigParameters = new DbConfigParameters();
            ixraLio.formatki.firma_licencja firma_licencja = new ixraLio.formatki.firma_licencja(GetConnStr("Wapro2Sklep", 10));
            firma_licencja.MdiParent = this;
            firma_licencja.CmdUser = bralaVik.Cryptography.CryptoDES.Decrypt(dbConfigParameters.UserName, "FakeDB");
            firma_licencja.CmdPwd = bralaVik.Cryptography.CryptoDES.Decrypt(dbConfigParameters.Password, "FakeDB");
            firma_licencja.CmdDatabase = (string.IsNullOrWhiteSpace(dbConfigParameters.SecondDatabaseName) ? dbConfigParameters.DatabaseName : dbConfigParameters.SecondDatabaseName);
            firma_licencja.CmdServer = dbConfigParameters.Server;
            firma_licencja.CmdIsAuth = dbConfigParameters.IsWindowsAuthentication;
            firma_licencja.UpdateOrders = this.uProdukty.ZamUpdateBSW;
            firma_licencja.DebugBSW = this.uProdukty.DebugBSW;
            firma_licencja.HelpSubiekt = true;
            firma_licencja.UstawieniaId = Form1.SklepId;
            firma_licencja.ApplicationSource = "WAPRO2SKLEP";
            firma_licencja.ApplicationPath = Application.StartupPath;
            firma_licencja.Soft_ID = 7;
            firma_licencja.uLicencja = uLicencjaModule("#modWapro2SklepERP#");
            firma_licencja.Show();
        }

        /// <summary>
        /// Requires the program license and a configured marketplace API connection from
        /// checkAllegroConnection. A failed connection check is reported first, with configuration
        /// instructions.
        /// </summary>
        private void dokumentyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bool flag = this.checkAllegroConnection();
            bool isLicense = this.IsLicense;
            if (isLicense && flag)
            {
                // The document form gets fresh DbConfigParameters, both connection strings
                // requested with argument 0, the literal "doklad" and the InvoiceDays setting from
                // uAllegro.
                a_document a_document = new a_document(new DbConfigParameters(), GetConnStr(0), GetConnStr("Wapro2Sklep", 0), "doklad", this.uAllegro.InvoiceDays);
                a_document.IdProgramu = GetProgram();
                a_document.IdUstawienia = Form1.SklepId;
                a_document.IdFirmy = Form1.FirmaId;
                a_document.MdiParent = this;
                a_document.evLog = this.evLog();
                a_document.uAllegro = this.uAllegro;
                a_document.uProdukty = this.uProdukty;
                a_document.Show();
                return;
            }
            if (!flag)
            {
                MessageBox.Show("AllegroApi:\nNie skonfigurowany! Wejdź w \"Opcje, Allegro\".\n\nPo wykonaniu konfiguracji odczekaj 1-2 minut i będzie już działać prawidłowo. :)", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show("Nie masz aktywnej licencji. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void informacjaOProduktachWSklepirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Product information form for the current shop settings id, using the named-database
            // connection string.
            ShopProducts shopProducts = new ShopProducts(GetConnStr("Wapro2Sklep", 10), Form1.SklepId);
            shopProducts.MdiParent = this;
            shopProducts.evLog = this.evLog();
            shopProducts.Show();
        }

        private void sklepowyCacheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shop cache form, built the same way as the product information form above.
            ShopCache shopCache = new ShopCache(GetConnStr("Wapro2Sklep", 10), Form1.SklepId);
            shopCache.MdiParent = this;
            shopCache.evLog = this.evLog();
            shopCache.Show();
        }

        /// <summary>
        /// Maps a marketplace type id to its menu image. Ids 1 to 5 each select their own embedded
        /// resource; any other id returns null, and the menu item then has no image.
        /// </summary>
        public Image GetImageMarketPlace(int typ)
        {
            Image result = null;
            switch (typ)
            {
                case 1:
                    result = Resources.Ceneo.ToBitmap();
                    break;
                case 2:
                    result = Resources.erli.ToBitmap();
                    break;
                case 3:
                    // This resource is turned into a Bitmap through ImageConverter, while the
                    // other cases use ToBitmap.
                    result = (Bitmap)new ImageConverter().ConvertFrom(Resources.empik);
                    break;
                case 4:
                    result = Resources.BRW.ToBitmap();
                    break;
                case 5:
                    result = Resources.hebe.ToBitmap();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the four marketplace submenus from the active MarketPlaces rows for the given
        /// settings id and returns those rows. Each call clears the menus first, so calling it
        /// again replaces the items instead of adding duplicates.
        /// </summary>
        public List<MarketPlace> SetMyPlaces(string connStrEmo, int settings)
        {
            List<MarketPlace> marketPlaces = new List<MarketPlace>();
            try
            {
                this.tSMIMarketPlaceConnection.DropDownItems.Clear();
                this.tSMIMarketPlaceProducts.DropDownItems.Clear();
                this.tSMIMarketPlaceOrder.DropDownItems.Clear();
                this.tSMIMarketPlaceConfig.DropDownItems.Clear();
                // The order menu starts with a fixed modules entry that carries MarketPlaceId 0
                // and shares its click handler with the per-marketplace order items added below.
                Form1.EmoTSMI orderModulesItem = new Form1.EmoTSMI("Moduły wystawiające zamówienie");
                orderModulesItem.MarketPlaceId = 0;
                orderModulesItem.Click += new EventHandler(this.MarketPlaceChildren_OrderClick);
                this.tSMIMarketPlaceOrder.DropDownItems.Add(orderModulesItem);
                using (emow2s emow2s = new emow2s(connStrEmo))
                {
                    // ToList materializes the rows before the context is disposed at the end of
                    // the using block. Kept rows are those whose Settings equals the argument and
                    // whose Active is true.
                    marketPlaces = emow2s.MarketPlaces.Where(m => m.Settings == (int?)settings && m.Active == true).ToList<MarketPlace>();
                    foreach (MarketPlace marketPlace in marketPlaces)
                    {
                        string typeName = string.Empty;
                        // Rows whose TypeMarketPlace matches no entry in
                        // fMarketPlace.TypesMarketPlace get no menu items but still stay in the
                        // returned list.
                        fMarketPlace.TypeMarketPlace typeMarketPlace = fMarketPlace.TypesMarketPlace.Where(t => t.Id == marketPlace.TypeMarketPlace).FirstOrDefault<fMarketPlace.TypeMarketPlace>();
                        if (typeMarketPlace != null)
                        {
                            typeName = typeMarketPlace.Name;
                            // All four items carry the same type name, type id, URLs and record
                            // id. They differ only in click handler and, for the configuration
                            // item, in the "zestaw" label.
                            Form1.EmoTSMI connectionItem = new Form1.EmoTSMI(string.Format("{0}, {1}", marketPlace.Name, typeName));
                            connectionItem.Image = this.GetImageMarketPlace(typeMarketPlace.Id);
                            connectionItem.MarketPlace = typeMarketPlace.Name;
                            connectionItem.MarketPlaceId = typeMarketPlace.Id;
                            connectionItem.MarketPlaceUrl = typeMarketPlace.Url;
                            connectionItem.SandboxUrl = typeMarketPlace.SandBox;
                            connectionItem.RecordId = marketPlace.Id;
                            connectionItem.Click += new EventHandler(this.MarketPlaceChildrenConnection_Click);
                            this.tSMIMarketPlaceConnection.DropDownItems.Add(connectionItem);
                            Form1.EmoTSMI productsItem = new Form1.EmoTSMI(string.Format("{0}, {1}", marketPlace.Name, typeName));
                            productsItem.Image = this.GetImageMarketPlace(typeMarketPlace.Id);
                            productsItem.MarketPlace = typeMarketPlace.Name;
                            productsItem.MarketPlaceId = typeMarketPlace.Id;
                            productsItem.MarketPlaceUrl = typeMarketPlace.Url;
                            productsItem.SandboxUrl = typeMarketPlace.SandBox;
                            productsItem.RecordId = marketPlace.Id;
                            productsItem.Click += new EventHandler(this.MarketPlaceChildren_ClickProduct);
                            this.tSMIMarketPlaceProducts.DropDownItems.Add(productsItem);
                            Form1.EmoTSMI configItem = new Form1.EmoTSMI(string.Format("{0} - zestaw {1}", marketPlace.Name, typeName));
                            configItem.Image = this.GetImageMarketPlace(typeMarketPlace.Id);
                            configItem.MarketPlace = typeMarketPlace.Name;
                            configItem.MarketPlaceId = typeMarketPlace.Id;
                            configItem.MarketPlaceUrl = typeMarketPlace.Url;
                            configItem.SandboxUrl = typeMarketPlace.SandBox;
                            configItem.RecordId = marketPlace.Id;
                            configItem.Click += new EventHandler(this.MarketPlaceChildren_ClickConfig);
                            this.tSMIMarketPlaceConfig.DropDownItems.Add(configItem);
                            Form1.EmoTSMI orderItem = new Form1.EmoTSMI(string.Format("{0}, {1}", marketPlace.Name, typeName));
                            orderItem.Image = this.GetImageMarketPlace(typeMarketPlace.Id);
                            orderItem.MarketPlace = typeMarketPlace.Name;
                            orderItem.MarketPlaceId = typeMarketPlace.Id;
                            orderItem.MarketPlaceUrl = typeMarketPlace.Url;
                            orderItem.SandboxUrl = typeMarketPlace.SandBox;
                            orderItem.RecordId = marketPlace.Id;
                            orderItem.Click += new EventHandler(this.MarketPlaceChildren_OrderClick);
                            this.tSMIMarketPlaceOrder.DropDownItems.Add(orderItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure the error is logged and the method returns what was assigned so
                // far. A failed query gives an empty list; a failure inside the loop gives all
                // rows with only part of the menus built.
                this.evLog().WriteEntry("Mechanizm pobiernia dodatków do moderowania ofert (po dodaniu nowego dodatku proszę restartu WAPRO2SKLEP). Przyczyna: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
            }
            return marketPlaces;
        }

        /// <summary>
        /// Opens the settings form for one marketplace record, identified by the RecordId and menu
        /// text of the clicked item. The cast expects an EmoTSMI sender, which is what SetMyPlaces
        /// wires to this handler.
        /// </summary>
        private void MarketPlaceChildren_ClickConfig(object sender, EventArgs e)
        {
            Form1.EmoTSMI emoTSMI = (Form1.EmoTSMI)sender;
            // Uses CheckLicense rather than IsLicense and makes no connection check.
            if (this.CheckLicense().IsLicense)
            {
                s_ustawienia s_ustawienia = new s_ustawienia(GetConnStr(10), GetConnStr("Wapro2Sklep", 10), Form1.SklepId);
                s_ustawienia.IdProgramu = GetProgram();
                s_ustawienia.MarketPlaceId = emoTSMI.RecordId;
                s_ustawienia.MarketPlaceName = emoTSMI.Text;
                s_ustawienia.evLog = this.evLog();
                s_ustawienia.uLicencja = Form1.uLicencja;
                // B2B, the invoice module and BSW are switched off, and uProdukty and uWebserwis
                // are passed as null, so the form gets no product or webservice settings.
                s_ustawienia.EnableB2B = false;
                s_ustawienia.EnableModuleInvoice = false;
                s_ustawienia.EnableBSW = false;
                s_ustawienia.uDB = this.uDB;
                s_ustawienia.uProdukty = null;
                s_ustawienia.uSMS = this.uSMS;
                s_ustawienia.uSMTP = this.uSMTP;
                s_ustawienia.uWebserwis = null;
                s_ustawienia.MdiParent = this;
                s_ustawienia.Show();
                return;
            }
            MessageBox.Show("Nie masz aktywnej licencji. Jeżeli potrzebujesz dostępu skontaktuj się z producentem.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
