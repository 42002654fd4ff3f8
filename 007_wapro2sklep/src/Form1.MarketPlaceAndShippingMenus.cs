/*
 * Menu handlers for the main MDI form that fill marketplace and shipping submenus on click and
 * open child windows. The child windows are set up with this form's connection strings, licence
 * data and shared helper objects. Marketplace submenus are built lazily from MyPlaces, and each
 * added item stores ids that its own click handler reads back. The shipping submenu is rebuilt
 * from the database by SetMyShipping. Windows that edit accounts reload MyPlaces or MyShippings
 * when they close, so the next time a menu opens it picks up new entries. Most actions are gated
 * by a licence check, either the IsLicense property or a fresh CheckLicense() call.
 */
using allegro_api;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.formatki;
using lormeVan.Get.Query;
using ixraLio.Parcel;
using ixraLio.Parcel.Formatki;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using wapro2sklep.Formatki;
using wapro2sklep.Properties;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        #region >Menu

        /// <summary>
        /// Opens the order window for one marketplace account, or for all of them when the clicked
        /// item's RecordId is 0. Command-line parameters override the stored order settings.
        /// </summary>
        private void MarketPlaceChildren_OrderClick(object sender, EventArgs e)
        {
            var tsmi = (EmoTSMI)sender;

            if (CheckLicense().IsLicense)
            {
                // Produkty and Webserwis are created per click and bound to the clicked place's
                // RecordId, so each window works with that account's settings.
                var prod = new Produkty(GetConnStr("ERPXLLista"), "ListaBase", SklepId, tsmi.RecordId);
                var webser = new Webserwis(GetConnStr("ERPXLLista"), "ListaWebserwis", SklepId, tsmi.RecordId);

                var dod = new wapro2sklep.Formatki.Sklep.s_zam(GetConnStr(10), GetConnStr("ERPXLLista"), GetProgram(), uLicencja.User, uLicencja.Pwd);

                dod.IdUstawienia = SklepId;
                // RecordId 0 comes from the "without marketplace" item, whose RecordId is never
                // assigned, so the window receives the whole MyPlaces list. Any other id narrows
                // the list to the single matching place.
                dod.MyPlaces = (tsmi.RecordId == 0) ? MyPlaces : MyPlaces.Where(s => s.Id == tsmi.RecordId).ToList();
                dod.EnableModule2sklep = Is2sklep(uLicencja.Webserwis);
                dod.EnableB2B = IsB2B(uLicencja.Webserwis);
                dod.uSMTP = uSMTP;
                dod.uSMS = uSMS;
                dod.uProdukty = prod;
                dod.uWebserwis = webser;
                dod.uAllegro = uAllegro;
                dod.IdProgramu = GetProgram();
                dod.ZamUpdate = prod.ZamUpdate;
                // The look-back period defaults to the stored ZamowieniaZPrzed. A positive
                // command-line Days replaces it and is also passed to the window. Example: Days 7
                // gives ZamUpdateData of now minus 7 days; with Days 0 and ZamowieniaZPrzed 14 it
                // is now minus 14 days.
                int ilepob = prod.ZamowieniaZPrzed;
                if (parametryLiniiPolecen.Days > 0)
                {
                    ilepob = parametryLiniiPolecen.Days;
                    dod.Days = ilepob;
                }

                int dni = -1 * ilepob;
                DateTime ilepobd = DateTime.Now.AddDays(dni);

                // Explicit order numbers are passed only when some were given on the command line.
                // Otherwise the window keeps its own default.
                if (parametryLiniiPolecen.Numbers.Count > 0)
                {
                    dod.OrderNumbers = parametryLiniiPolecen.Numbers;
                }

                dod.ZamUpdateData = ilepobd;
                dod.MdiParent = this;
                dod.evLog = evLog();

                dod.UpdateOrderOnlyPayment = parametryLiniiPolecen.UpdateOrderOnlyPayment;
                dod.UpdateOrderOnlyPackage = parametryLiniiPolecen.UpdateOrderOnlyPackage;
                dod.WithOutPaymentTransaction = parametryLiniiPolecen.WithOutPaymentTransaction;
                dod.CurrentStates = parametryLiniiPolecen.CurrentStates;

                dod.Show();
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.msgLicence, Properties.Settings.Default.caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears and rebuilds the shipping submenu from the active Shipping rows for the given
        /// settings id, and returns those rows. A row whose TypeShipping matches no known courier
        /// stays in the returned list but gets no menu entry.
        /// </summary>
        public List<wapro2sklep.model.Shipping> SetMyShipping(string connStrEmo, int settings)
        {
            var items = new List<wapro2sklep.model.Shipping>();
            try
            {
                // Clearing first means repeated calls never duplicate entries. It also means the
                // submenu stays empty if the query below throws.
                tSMIShippingList.DropDownItems.Clear();

                using (var emo2sql = new wapro2sklep.model.emow2s(connStrEmo))
                {
                    var query = emo2sql.Shippings;

                    items = query.Where(w => w.Settings == settings && w.Active == true).ToList();
                    foreach (wapro2sklep.model.Shipping m in items)
                    {
                        string courier = string.Empty;
                        // The courier list is looked up again for every row. Rows with no matching
                        // courier are skipped silently.
                        var client = ixraLio.Parcel.Shipping.GetCurriers().Where(w => w.Id == m.TypeShipping).FirstOrDefault();
                        if (client != null)
                        {
                            courier = client.Name;
                            EmoShippingTSMI subItemS = new EmoShippingTSMI(string.Format("{0} ({1})", m.Name, courier));
                            subItemS.Image = GetImageCurriers(client.Id);
                            subItemS.RecordId = m.Id;
                            // TypeShipping is nullable, so a missing type becomes key 0 for the
                            // configuration window.
                            subItemS.Key = m.TypeShipping ?? 0;
                            subItemS.Click += new EventHandler(this.ChildrenShipping_Click);
                            tSMIShippingList.DropDownItems.Add(subItemS);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller then receives whatever list had been built:
                // empty if the query failed, full if the failure came later in the loop.
                evLog().WriteEntry("SetMyShipping => " + ex.Message, EventType.Error);
            }
            return items;
        }

        /// <summary>
        /// Adds one connection sub-item per place in MyPlaces whose marketplace type is known and
        /// which is not yet in the dropdown, judged by RecordId. Repeated clicks add only new
        /// places and never remove places that have since disappeared. Every existing dropdown item
        /// must be an EmoTSMI, or Cast throws.
        /// </summary>
        private void tSMIMarketPlaceConnection_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            var subitems = tsmi.DropDownItems.Cast<EmoTSMI>().ToList();

            foreach (var m in MyPlaces)
            {
                string mtypeName = string.Empty;
                var mtype = fMarketPlace.TypesMarketPlace.Where(w => w.Id == m.TypeMarketPlace).FirstOrDefault();
                var isItem = subitems.Where(a => a.RecordId == m.Id).FirstOrDefault();
                if ((mtype != null) && (isItem == null))
                {
                    mtypeName = mtype.Name;
                    EmoTSMI subItemS = new EmoTSMI(string.Format("{0} ({1})", m.Name, mtypeName));
                    subItemS.Image = GetImageMarketPlace(mtype.Id);
                    subItemS.MarketPlace = mtype.Name;
                    subItemS.MarketPlaceId = mtype.Id;
                    subItemS.MarketPlaceUrl = mtype.Url;
                    subItemS.SandboxUrl = mtype.SandBox;
                    subItemS.RecordId = m.Id;
                    subItemS.Click += new EventHandler(this.MarketPlaceChildrenConnection_Click);
                    tsmi.DropDownItems.Add(subItemS);
                }
            }
        }

        /// <summary>
        /// Opens the HTTP connection window for the clicked account. It passes the marketplace type
        /// data stored on the item and a Webserwis bound to the item's RecordId.
        /// </summary>
        private void MarketPlaceChildrenConnection_Click(object sender, EventArgs e)
        {
            EmoTSMI cTsmi = (EmoTSMI)sender;

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            string version = string.Format("{0}.{1}.{2}", ver.Major.ToString(), ver.Minor.ToString(), ver.Build.ToString());

            var apii = new ixraLio.formatki.sklep_http(SklepId, GetConnStr("ERPXLLista"), uProdukty.ErrorLogCmd)
            {
                IdSoftu = 13,
                WersjaSoftu = version,
                uWebserwis = new Webserwis(GetConnStr("ERPXLLista"), "ListaWebserwis", SklepId, cTsmi.RecordId),
                MarketPlace = cTsmi.MarketPlace,
                MarketPlaceId = cTsmi.MarketPlaceId,
                MarketPlaceUrl = cTsmi.MarketPlaceUrl,
                SandboxUrl = cTsmi.SandboxUrl,
                Widok_Zrodla = true,
                HelpSubiekt = true,
                ModRewrite = true,
                MdiParent = this,
                softName = Properties.Settings.Default.AutoName,
                TimeOut = uProdukty.CzasPostoju
            };
            apii.Show();
        }

        /// <summary>
        /// Same lazy build as the connection menu, but only when licensed. Items added here open
        /// the product window.
        /// </summary>
        private void tSMIMarketPlaceProducts_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                var subitems = tsmi.DropDownItems.Cast<EmoTSMI>().ToList();
                foreach (var m in MyPlaces)
                {
                    string mtypeName = string.Empty;
                    var mtype = fMarketPlace.TypesMarketPlace.Where(w => w.Id == m.TypeMarketPlace).FirstOrDefault();
                    var isItem = subitems.Where(a => a.RecordId == m.Id).FirstOrDefault();
                    if ((mtype != null) && (isItem == null))
                    {
                        mtypeName = mtype.Name;
                        EmoTSMI subItemS = new EmoTSMI(string.Format("{0} ({1})", m.Name, mtypeName));
                        subItemS.Image = GetImageMarketPlace(mtype.Id);
                        subItemS.MarketPlace = mtype.Name;
                        subItemS.MarketPlaceId = mtype.Id;
                        subItemS.MarketPlaceUrl = mtype.Url;
                        subItemS.SandboxUrl = mtype.SandBox;
                        subItemS.RecordId = m.Id;
                        subItemS.Click += new EventHandler(this.MarketPlaceChildren_ClickProduct);
                        tsmi.DropDownItems.Add(subItemS);
                    }
                }
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.msgLicence, Properties.Settings.Default.caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the product export window for the clicked account after a fresh licence check.
        /// </summary>
        private void MarketPlaceChildren_ClickProduct(object sender, EventArgs e)
        {
            EmoTSMI cTsmi = (EmoTSMI)sender;
            if (CheckLicense().IsLicense)
            {
                // uProdukty and uWebserwis are passed as null. The warehouse selection is taken
                // separately from this form's uProdukty.Stan.
                var w_produkty = new wapro2sklep.Formatki.Wapro.w_produkty(GetConnStr(10), GetConnemoDB())
                {
                    IdUstawienia = SklepId,
                    IdProgramu = GetProgram(),
                    AddOnlyNewProduct = false,
                    uFTP = uFTP,
                    uSMTP = uSMTP,
                    uLicencja = uLicencja,
                    uProdukty = null,
                    uObrazki = uObrazki,
                    uWebserwis = null,
                    evLog = evLog()
                };
                w_produkty.MdiParent = this;
                w_produkty.jakieMagazyny = uProdukty.Stan;
                // MarketPlaceId here receives the account's RecordId, not the marketplace type id
                // that the item's own MarketPlaceId holds. MarketPlaceName is the full caption
                // "Name (type)".
                w_produkty.MarketPlaceId = cTsmi.RecordId;
                w_produkty.MarketPlaceName = cTsmi.Text;
                w_produkty.Show();
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.msgLicence, Properties.Settings.Default.caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tSMIMarketPlaceAccount_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                var mpoff = new fMarketPlace(GetConnStr("ERPXLLista"), SklepId)
                {
                    evLog = evLog(),
                    MdiParent = this
                };
                // Closing the account editor reloads MyPlaces, so accounts added there appear the
                // next time a submenu is opened.
                mpoff.FormClosed += MarketPlaceOkno_FormClosed1;
                mpoff.Show();
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.msgLicence, Properties.Settings.Default.caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void MarketPlaceOkno_FormClosed1(object sender, FormClosedEventArgs e)
        {
            // MyPlaces is reloaded through the "emo2ERP" connection. Existing submenu items are
            // kept, and only places with new RecordIds are appended on the next click.
            MyPlaces = SetMyPlaces(GetConnStr("emo2ERP"), SklepId);
        }

        /// <summary>
        /// Same lazy build as the other marketplace menus, with items wired to the configuration
        /// handler.
        /// </summary>
        private void tSMIMarketPlaceConfig_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            var subitems = tsmi.DropDownItems.Cast<EmoTSMI>().ToList();

            foreach (var m in MyPlaces)
            {
                string mtypeName = string.Empty;
                var mtype = fMarketPlace.TypesMarketPlace.Where(w => w.Id == m.TypeMarketPlace).FirstOrDefault();
                var isItem = subitems.Where(a => a.RecordId == m.Id).FirstOrDefault();
                if ((mtype != null) && (isItem == null))
                {
                    mtypeName = mtype.Name;
                    EmoTSMI subItemS = new EmoTSMI(string.Format("{0} ({1})", m.Name, mtypeName));
                    subItemS.Image = GetImageMarketPlace(mtype.Id);
                    subItemS.MarketPlace = mtype.Name;
                    subItemS.MarketPlaceId = mtype.Id;
                    subItemS.MarketPlaceUrl = mtype.Url;
                    subItemS.SandboxUrl = mtype.SandBox;
                    subItemS.RecordId = m.Id;
                    subItemS.Click += new EventHandler(this.MarketPlaceChildren_ClickConfig);
                    tsmi.DropDownItems.Add(subItemS);
                }
            }
        }

        /// <summary>
        /// Builds the order submenu: one fixed entry for orders without a marketplace, plus one
        /// entry per marketplace type. Duplicates are detected by MarketPlaceId, which for these
        /// items is the type id, not the account id.
        /// </summary>
        private void tSMIMarketPlaceOrder_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            var subitems = tsmi.DropDownItems.Cast<EmoTSMI>().ToList();

            EmoTSMI orderTsmi = null;
            // The fixed entry is recognised by MarketPlaceId 0 and added only once.
            var orderNotMarketPlaceId = subitems.Where(w => w.MarketPlaceId == 0).FirstOrDefault();
            if (orderNotMarketPlaceId == null)
            {
                orderTsmi = new EmoTSMI("Zamówienia bez marketplace");
                orderTsmi.MarketPlaceId = 0;
                orderTsmi.Click += new EventHandler(this.MarketPlaceChildren_OrderClick);
                tsmi.DropDownItems.Add(orderTsmi);
            }

            foreach (var m in MyPlaces)
            {
                string mtypeName = string.Empty;
                var mtype = fMarketPlace.TypesMarketPlace.Where(w => w.Id == m.TypeMarketPlace).FirstOrDefault();
                // subitems is captured before anything is added in this call. On the first click,
                // two accounts of the same type therefore both get an entry. On later clicks, any
                // type already present blocks every account of that type, so new accounts of an
                // existing type are not added.
                var isItem = subitems.Where(a => a.MarketPlaceId == m.TypeMarketPlace).FirstOrDefault();
                if ((mtype != null) && (isItem == null))
                {
                    mtypeName = mtype.Name;
                    orderTsmi = new EmoTSMI(string.Format("{0} ({1})", m.Name, mtypeName));
                    orderTsmi.Image = GetImageMarketPlace(mtype.Id);
                    orderTsmi.MarketPlace = mtype.Name;
                    orderTsmi.MarketPlaceId = mtype.Id;
                    orderTsmi.MarketPlaceUrl = mtype.Url;
                    orderTsmi.SandboxUrl = mtype.SandBox;
                    orderTsmi.RecordId = m.Id;
                    orderTsmi.Click += new EventHandler(this.MarketPlaceChildren_OrderClick);
                    tsmi.DropDownItems.Add(orderTsmi);
                }
            }
        }

        /// <summary>
        /// Opens the licence window for the B2B module, reading its licence through uLicencjaModule
        /// with the ListaLicenceB2B key. No licence check gates this item.
        /// </summary>
        private void b2BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var b2b = new firma_licencja(GetConnStr("ERPXLLista"))
            {
                MdiParent = this,
                HelpSubiekt = true,
                Soft_ID = 28,
                uLicencja = uLicencjaModule("ListaLicenceB2B")
            };
            b2b.Show();
        }
        #endregion

        #region >Shipping

        /// <summary>
        /// Maps a courier type id to its menu icon. Ids 1 to 7 each have a resource icon; any other
        /// id returns null, and the menu item then shows no image.
        /// </summary>
        public Image GetImageCurriers(int typ)
        {
            Image image = null;
            switch (typ)
		    {
                case 1: image = Resources.DHL.ToBitmap(); break;
                case 2: image = Resources.DPD.ToBitmap(); break;
                case 3: image = Resources.Mellera.ToBitmap(); break;
                case 4: image = Resources.Poczta.ToBitmap(); break;
                case 5: image = Resources.GLS.ToBitmap(); break;
                case 6: image = Resources.CYVANO.ToBitmap(); break;
                case 7: image = Resources.OrlenPaczka.ToBitmap(); break;
		    }
            return image;
        }

        /// <summary>
        /// Opens shipping configuration with the main form's uDelivery when licensed.
        /// </summary>
        private void tSMIShippingSettings_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                var conf = new config_cs(GetConnStr("lormeVan"), GetConnStr(10), GetERPDatabase(), SklepId, GetProgram())
                {
                    MdiParent = this,
                    uDelivery = this.uDelivery,
                    evLog = evLog()
                };
                conf.Show();
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.msgLicence, Properties.Settings.Default.caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the shipping account editor. Its query flag and code come from program settings
        /// read through ConfigurationManager.GetWartosc.
        /// </summary>
        private void tSMITShippingAccount_Click(object sender, EventArgs e)
        {
            if (IsLicense)
            {
                var mySh = new MyShipping(GetConnStr("lormeVan"), GetConnStr(10), SklepId)
                {
                    MdiParent = this,
                    QueryFlag = ConfigurationManager.GetWartosc(GetProgram(), "Dospedflag"),
                    QueryShipping = ConfigurationManager.GetWartosc(GetProgram(), "Dospedcode"),
                    evLog = evLog(),
                    EmoProgramName = "Sferis",
                    uDeliveryMain = this.uDelivery
                };
                // Closing the editor rebuilds the shipping submenu, so new or deactivated accounts
                // are reflected at once.
                mySh.FormClosed += OknoShipping_FormClosed;
                mySh.Show();
            }
            else
            {
                MessageBox.Show(Properties.Settings.Default.msgLicence, Properties.Settings.Default.caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OknoShipping_FormClosed(object sender, FormClosedEventArgs e)
        {
            // SetMyShipping clears and refills tSMIShippingList as a side effect, in addition to
            // returning the rows stored in MyShippings.
            MyShippings = SetMyShipping(GetConnStr("lormeVan"), SklepId);
        }

        /// <summary>
        /// Opens the courier window for the clicked shipping account. Key is the courier type and
        /// the Delivery object is bound to the account's RecordId.
        /// </summary>
        private void ChildrenShipping_Click(object sender, EventArgs e)
        {
            try
            {
                EmoShippingTSMI cTsmi = (EmoShippingTSMI)sender;

                var spedzk = new spedytorzy_cs(GetConnStr("lormeVan2"))
                {
                    MdiParent = this,
                    Key = cTsmi.Key,
                    uDelivery = new Delivery(GetConnStr("ERPXLLista"), "ListaDelivery", SklepId, cTsmi.RecordId),
                    evLog = evLog(),
                    EnableDebug = uDelivery.EnableDebug
                };
                spedzk.Show();
            }
            catch (Exception ex)
            {
                // Failures are logged only, so the user sees no window and no message.
                evLog().WriteEntry("Spedytorzy konfiguracja: => " + ex.Message, EventType.Error);
            }
        }

        /// <summary>
        /// An empty dropdown means SetMyShipping found no active account with a known courier for
        /// this SklepId. The user is told to create one first.
        /// </summary>
        private void tSMIShippingList_Click(object sender, EventArgs e)
        {
            if (tSMIShippingList.DropDownItems.Count == 0)
            {
                MessageBox.Show("Utwórz najpierw 'Własne połączenia'.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
