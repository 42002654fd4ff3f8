using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Z.EntityFramework.Extensions;
using allegro_api;
using Telerik.WinControls.UI;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the menu tree and wires each item to its handler. Layout stays suspended until
        /// every item is added. Icons load from resources by the item's name, so renaming an item
        /// means renaming its resource key. The form is an MDI container.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wapro2sklep.Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.waProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIcechy = new System.Windows.Forms.ToolStripMenuItem();
            this.cechyProduktówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grupujCechyProduktowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fakturyIZamówieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontrahentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stanMagazynowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grupyVsKategorieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produktyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.połaczenieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powiazaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WirtualneStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.produktyWKategoriiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raportSprzedażyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spakujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sklepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.tStMIInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.fTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIHistoryDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.historiaZamówieńToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kategoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kolejkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tStMIReceipts = new System.Windows.Forms.ToolStripMenuItem();
            this.połaczenieToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.produktyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.zamówieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zdjęciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konfiguracjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.błedyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIRepeatErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aukcjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allegroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPairedAuctions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWayBills = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDescriptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaps = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPairing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProductsCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVirtualProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAuctions = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawDokladna = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawPrzyrostowa = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawCeny = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawStan = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawPorownaj = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawProduktyzacja = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawSprawdz = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIWystawWznow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendWithAllegro = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendWithERP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.eBayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBaymapowanieMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.eBaykonfiguracjaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBayszablonyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBayWystawAukcjeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBayCennikiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBayZamowieniaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instalacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiwizacjaDanychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopiaBazyDanychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odtworzenieBazyDanychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kompaktowanieBazyDanychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informacjaOProduktachWSklepirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sklepowyCacheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusyZamówieńToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webserwisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapytaniaDoStronySklepuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.harmonogramZadanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paczkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingFlags = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMITShippingAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingList = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingTemplates = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingWaybills = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingWaybillStates = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIShippingOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.marketPlacebetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMarketPlaceConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMarketPlaceProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMarketPlaceAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMarketPlaceConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIMarketPlaceOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licencjatoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oFirmieToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wersjaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.modułyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fakturyIParagonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bWSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sklepToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.b2BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bWwersja = new System.ComponentModel.BackgroundWorker();
            this.bwLiniaPolecen = new System.ComponentModel.BackgroundWorker();
            this.bWtemp = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waProToolStripMenuItem,
            this.sklepToolStripMenuItem,
            this.konfiguracjaToolStripMenuItem,
            this.aukcjeToolStripMenuItem,
            this.instalacjaToolStripMenuItem,
            this.harmonogramZadanToolStripMenuItem,
            this.paczkiToolStripMenuItem,
            this.marketPlacebetaToolStripMenuItem,
            this.oProgramieToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(874, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // waProToolStripMenuItem
            // 
            this.waProToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIcechy,
            this.cechyProduktówToolStripMenuItem,
            this.grupujCechyProduktowToolStripMenuItem,
            this.fakturyIZamówieniaToolStripMenuItem,
            this.kontrahentToolStripMenuItem,
            this.stanMagazynowyToolStripMenuItem,
            this.grupyVsKategorieToolStripMenuItem,
            this.produktyToolStripMenuItem,
            this.połaczenieToolStripMenuItem,
            this.powiazaneToolStripMenuItem,
            this.statusyToolStripMenuItem,
            this.WirtualneStripMenuItem,
            this.toolStripMenuItem1,
            this.produktyWKategoriiToolStripMenuItem,
            this.raportSprzedażyToolStripMenuItem,
            this.spakujToolStripMenuItem});
            this.waProToolStripMenuItem.Name = "waProToolStripMenuItem";
            this.waProToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.waProToolStripMenuItem.Text = "WaPro2Sklep";
            // 
            // tSMIcechy
            // 
            this.tSMIcechy.Image = ((System.Drawing.Image)(resources.GetObject("tSMIcechy.Image")));
            this.tSMIcechy.Name = "tSMIcechy";
            this.tSMIcechy.Size = new System.Drawing.Size(242, 22);
            this.tSMIcechy.Text = "Cechy ProduktowSklep";
            this.tSMIcechy.Click += new System.EventHandler(this.tSMIcechy_Click);
            // 
            // cechyProduktówToolStripMenuItem
            // 
            this.cechyProduktówToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cechyProduktówToolStripMenuItem.Image")));
            this.cechyProduktówToolStripMenuItem.Name = "cechyProduktówToolStripMenuItem";
            this.cechyProduktówToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.cechyProduktówToolStripMenuItem.Text = "Cechy Produktów WaPro";
            this.cechyProduktówToolStripMenuItem.Click += new System.EventHandler(this.cechyProduktówToolStripMenuItem_Click);
            // 
            // grupujCechyProduktowToolStripMenuItem
            // 
            this.grupujCechyProduktowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("grupujCechyProduktowToolStripMenuItem.Image")));
            this.grupujCechyProduktowToolStripMenuItem.Name = "grupujCechyProduktowToolStripMenuItem";
            this.grupujCechyProduktowToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.grupujCechyProduktowToolStripMenuItem.Text = "Grupuj Cechy ProduktĂłw";
            this.grupujCechyProduktowToolStripMenuItem.Visible = false;
            this.grupujCechyProduktowToolStripMenuItem.Click += new System.EventHandler(this.grupujCechyProduktowToolStripMenuItem_Click);
            // 
            // fakturyIZamówieniaToolStripMenuItem
            // 
            this.fakturyIZamówieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fakturyIZamówieniaToolStripMenuItem.Image")));
            this.fakturyIZamówieniaToolStripMenuItem.Name = "fakturyIZamówieniaToolStripMenuItem";
            this.fakturyIZamówieniaToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.fakturyIZamówieniaToolStripMenuItem.Text = "Dokumenty";
            this.fakturyIZamówieniaToolStripMenuItem.Click += new System.EventHandler(this.fakturyIZamówieniaToolStripMenuItem_Click);
            // 
            // kontrahentToolStripMenuItem
            // 
            this.kontrahentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kontrahentToolStripMenuItem.Image")));
            this.kontrahentToolStripMenuItem.Name = "kontrahentToolStripMenuItem";
            this.kontrahentToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.kontrahentToolStripMenuItem.Text = "Kontrahent";
            this.kontrahentToolStripMenuItem.Click += new System.EventHandler(this.kontrahentToolStripMenuItem_Click);
            // 
            // stanMagazynowyToolStripMenuItem
            // 
            this.stanMagazynowyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("stanMagazynowyToolStripMenuItem.Image")));
            this.stanMagazynowyToolStripMenuItem.Name = "stanMagazynowyToolStripMenuItem";
            this.stanMagazynowyToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.stanMagazynowyToolStripMenuItem.Text = "Stan Magazynowy";
            this.stanMagazynowyToolStripMenuItem.Click += new System.EventHandler(this.stanMagazynowyToolStripMenuItem_Click);
            // 
            // grupyVsKategorieToolStripMenuItem
            // 
            this.grupyVsKategorieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("grupyVsKategorieToolStripMenuItem.Image")));
            this.grupyVsKategorieToolStripMenuItem.Name = "grupyVsKategorieToolStripMenuItem";
            this.grupyVsKategorieToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.grupyVsKategorieToolStripMenuItem.Text = "Kategorie WaPro vs Sklep";
            this.grupyVsKategorieToolStripMenuItem.Click += new System.EventHandler(this.grupyVsKategorieToolStripMenuItem_Click);
            // 
            // produktyToolStripMenuItem
            // 
            this.produktyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("produktyToolStripMenuItem.Image")));
            this.produktyToolStripMenuItem.Name = "produktyToolStripMenuItem";
            this.produktyToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.produktyToolStripMenuItem.Text = "Kategorie Sklep vs WaPro";
            this.produktyToolStripMenuItem.Click += new System.EventHandler(this.produktyToolStripMenuItem_Click);
            // 
            // połaczenieToolStripMenuItem
            // 
            this.połaczenieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("połaczenieToolStripMenuItem.Image")));
            this.połaczenieToolStripMenuItem.Name = "połaczenieToolStripMenuItem";
            this.połaczenieToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.połaczenieToolStripMenuItem.Text = "Połączenie z Sklepem";
            this.połaczenieToolStripMenuItem.Click += new System.EventHandler(this.polaczenieZBazaDanychToolStripMenuItem_Click);
            // 
            // powiazaneToolStripMenuItem
            // 
            this.powiazaneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("powiazaneToolStripMenuItem.Image")));
            this.powiazaneToolStripMenuItem.Name = "powiazaneToolStripMenuItem";
            this.powiazaneToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.powiazaneToolStripMenuItem.Text = "Powiązane Produkty Sklep vs WaPro";
            this.powiazaneToolStripMenuItem.Click += new System.EventHandler(this.powiazaneToolStripMenuItem_Click);
            // 
            // statusyToolStripMenuItem
            // 
            this.statusyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("statusyToolStripMenuItem.Image")));
            this.statusyToolStripMenuItem.Name = "statusyToolStripMenuItem";
            this.statusyToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.statusyToolStripMenuItem.Text = "Ikony Potwierdzonych Dokumentów";
            this.statusyToolStripMenuItem.Click += new System.EventHandler(this.statusyToolStripMenuItem_Click);
            // 
            // WirtualneStripMenuItem
            // 
            this.WirtualneStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("WirtualneStripMenuItem.Image")));
            this.WirtualneStripMenuItem.Name = "WirtualneStripMenuItem";
            this.WirtualneStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.WirtualneStripMenuItem.Text = "Produkty Wirtualne - Generator";
            this.WirtualneStripMenuItem.Click += new System.EventHandler(this.WirtualneStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(242, 22);
            this.toolStripMenuItem1.Text = "ponowienie?";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // produktyWKategoriiToolStripMenuItem
            // 
            this.produktyWKategoriiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("produktyWKategoriiToolStripMenuItem.Image")));
            this.produktyWKategoriiToolStripMenuItem.Name = "produktyWKategoriiToolStripMenuItem";
            this.produktyWKategoriiToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.produktyWKategoriiToolStripMenuItem.Text = "Produkty w Kategorii Sklep";
            this.produktyWKategoriiToolStripMenuItem.Click += new System.EventHandler(this.produktyWKategoriiToolStripMenuItem_Click);
            // 
            // raportSprzedażyToolStripMenuItem
            // 
            this.raportSprzedażyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("raportSprzedażyToolStripMenuItem.Image")));
            this.raportSprzedażyToolStripMenuItem.Name = "raportSprzedażyToolStripMenuItem";
            this.raportSprzedażyToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.raportSprzedażyToolStripMenuItem.Text = "Raport Sprzedaży Sklep WSS";
            this.raportSprzedażyToolStripMenuItem.Click += new System.EventHandler(this.raportSprzedażyToolStripMenuItem_Click);
            // 
            // spakujToolStripMenuItem
            // 
            this.spakujToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("spakujToolStripMenuItem.Image")));
            this.spakujToolStripMenuItem.Name = "spakujToolStripMenuItem";
            this.spakujToolStripMenuItem.ShowShortcutKeys = false;
            this.spakujToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.spakujToolStripMenuItem.Text = "Włącz toolTipy";
            this.spakujToolStripMenuItem.Click += new System.EventHandler(this.spakujToolStripMenuItem_Click);
            // 
            // sklepToolStripMenuItem
            // 
            this.sklepToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIBlock,
            this.tStMIInvoice,
            this.fTPToolStripMenuItem,
            this.tSMIHistoryDoc,
            this.historiaZamówieńToolStripMenuItem,
            this.kategoriaToolStripMenuItem,
            this.kolejkaToolStripMenuItem,
            this.tStMIReceipts,
            this.połaczenieToolStripMenuItem1,
            this.produktyToolStripMenuItem2,
            this.zamówieniaToolStripMenuItem,
            this.zdjęciaToolStripMenuItem});
            this.sklepToolStripMenuItem.Name = "sklepToolStripMenuItem";
            this.sklepToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.sklepToolStripMenuItem.Text = "Sklep";
            // 
            // tSMIBlock
            // 
            this.tSMIBlock.Image = ((System.Drawing.Image)(resources.GetObject("tSMIBlock.Image")));
            this.tSMIBlock.Name = "tSMIBlock";
            this.tSMIBlock.Size = new System.Drawing.Size(212, 26);
            this.tSMIBlock.Text = "Cechy ProduktowSklep";
            this.tSMIBlock.Click += new System.EventHandler(this.tSMIBlock_Click);
            // 
            // tStMIInvoice
            // 
            this.tStMIInvoice.Image = ((System.Drawing.Image)(resources.GetObject("tStMIInvoice.Image")));
            this.tStMIInvoice.Name = "tStMIInvoice";
            this.tStMIInvoice.Size = new System.Drawing.Size(212, 26);
            this.tStMIInvoice.Text = "Dokumenty";
            this.tStMIInvoice.Click += new System.EventHandler(this.tStMIInvoice_Click);
            this.tStMIInvoice.MouseEnter += new System.EventHandler(this.tStMIInvoice_MouseEnter);
            this.tStMIInvoice.MouseLeave += new System.EventHandler(this.tStMIInvoice_MouseLeave);
            // 
            // fTPToolStripMenuItem
            // 
            this.fTPToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fTPToolStripMenuItem.Image")));
            this.fTPToolStripMenuItem.Name = "fTPToolStripMenuItem";
            this.fTPToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.fTPToolStripMenuItem.Text = "Dokumenty Finalizacja Doc";
            this.fTPToolStripMenuItem.Click += new System.EventHandler(this.fTPToolStripMenuItem_Click);
            // 
            // tSMIHistoryDoc
            // 
            this.tSMIHistoryDoc.Image = ((System.Drawing.Image)(resources.GetObject("tSMIHistoryDoc.Image")));
            this.tSMIHistoryDoc.Name = "tSMIHistoryDoc";
            this.tSMIHistoryDoc.Size = new System.Drawing.Size(212, 26);
            this.tSMIHistoryDoc.Text = "Historia Faktur";
            this.tSMIHistoryDoc.Click += new System.EventHandler(this.tSMIHistoryDoc_Click);
            // 
            // historiaZamówieńToolStripMenuItem
            // 
            this.historiaZamówieńToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("historiaZamówieńToolStripMenuItem.Image")));
            this.historiaZamówieńToolStripMenuItem.Name = "historiaZamówieńToolStripMenuItem";
            this.historiaZamówieńToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.historiaZamówieńToolStripMenuItem.Text = "Historia Zamówień";
            this.historiaZamówieńToolStripMenuItem.Click += new System.EventHandler(this.historiaZamówieńToolStripMenuItem_Click);
            // 
            // kategoriaToolStripMenuItem
            // 
            this.kategoriaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kategoriaToolStripMenuItem.Image")));
            this.kategoriaToolStripMenuItem.Name = "kategoriaToolStripMenuItem";
            this.kategoriaToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.kategoriaToolStripMenuItem.Text = "Kategorie";
            this.kategoriaToolStripMenuItem.Click += new System.EventHandler(this.kategoriaToolStripMenuItem_Click);
            // 
            // kolejkaToolStripMenuItem
            // 
            this.kolejkaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kolejkaToolStripMenuItem.Image")));
            this.kolejkaToolStripMenuItem.Name = "kolejkaToolStripMenuItem";
            this.kolejkaToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.kolejkaToolStripMenuItem.Text = "Kolejka";
            this.kolejkaToolStripMenuItem.Click += new System.EventHandler(this.kolejkaToolStripMenuItem_Click);
            // 
            // tStMIReceipts
            // 
            this.tStMIReceipts.Image = ((System.Drawing.Image)(resources.GetObject("tStMIReceipts.Image")));
            this.tStMIReceipts.Name = "tStMIReceipts";
            this.tStMIReceipts.Size = new System.Drawing.Size(212, 26);
            this.tStMIReceipts.Text = "Paragony";
            this.tStMIReceipts.Click += new System.EventHandler(this.tStMIReceipts_Click);
            this.tStMIReceipts.MouseEnter += new System.EventHandler(this.tStMIReceipts_MouseEnter);
            this.tStMIReceipts.MouseLeave += new System.EventHandler(this.tStMIReceipts_MouseLeave);
            // 
            // połaczenieToolStripMenuItem1
            // 
            this.połaczenieToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("połaczenieToolStripMenuItem1.Image")));
            this.połaczenieToolStripMenuItem1.Name = "połaczenieToolStripMenuItem1";
            this.połaczenieToolStripMenuItem1.Size = new System.Drawing.Size(212, 26);
            this.połaczenieToolStripMenuItem1.Text = "Połączenie";
            this.połaczenieToolStripMenuItem1.Click += new System.EventHandler(this.połaczenieToolStripMenuItem1_Click);
            // 
            // produktyToolStripMenuItem2
            // 
            this.produktyToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("produktyToolStripMenuItem2.Image")));
            this.produktyToolStripMenuItem2.Name = "produktyToolStripMenuItem2";
            this.produktyToolStripMenuItem2.Size = new System.Drawing.Size(212, 26);
            this.produktyToolStripMenuItem2.Text = "Produkty";
            this.produktyToolStripMenuItem2.Click += new System.EventHandler(this.produktyToolStripMenuItem2_Click);
            // 
            // zamówieniaToolStripMenuItem
            // 
            this.zamówieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zamówieniaToolStripMenuItem.Image")));
            this.zamówieniaToolStripMenuItem.Name = "zamówieniaToolStripMenuItem";
            this.zamówieniaToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.zamówieniaToolStripMenuItem.Text = "Zamówienia";
            this.zamówieniaToolStripMenuItem.Click += new System.EventHandler(this.zamówieniaToolStripMenuItem_Click);
            this.zamówieniaToolStripMenuItem.MouseEnter += new System.EventHandler(this.zamówieniaToolStripMenuItem_MouseEnter);
            this.zamówieniaToolStripMenuItem.MouseLeave += new System.EventHandler(this.zamówieniaToolStripMenuItem_MouseLeave);
            // 
            // zdjęciaToolStripMenuItem
            // 
            this.zdjęciaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zdjęciaToolStripMenuItem.Image")));
            this.zdjęciaToolStripMenuItem.Name = "zdjęciaToolStripMenuItem";
            this.zdjęciaToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.zdjęciaToolStripMenuItem.Text = "Zdjęcia";
            this.zdjęciaToolStripMenuItem.Click += new System.EventHandler(this.zdjęciaToolStripMenuItem_Click);
            // 
            // konfiguracjaToolStripMenuItem
            // 
            this.konfiguracjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.błedyToolStripMenuItem,
            this.tSMIRepeatErrors,
            this.ustawieniaToolStripMenuItem});
            this.konfiguracjaToolStripMenuItem.Name = "konfiguracjaToolStripMenuItem";
            this.konfiguracjaToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.konfiguracjaToolStripMenuItem.Text = "Konfiguracja";
            // 
            // błedyToolStripMenuItem
            // 
            this.błedyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("błedyToolStripMenuItem.Image")));
            this.błedyToolStripMenuItem.Name = "błedyToolStripMenuItem";
            this.błedyToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.błedyToolStripMenuItem.Text = "Ustawienia Integracji";
            this.błedyToolStripMenuItem.Click += new System.EventHandler(this.błedyToolStripMenuItem_Click);
            // 
            // tSMIRepeatErrors
            // 
            this.tSMIRepeatErrors.Image = ((System.Drawing.Image)(resources.GetObject("tSMIRepeatErrors.Image")));
            this.tSMIRepeatErrors.Name = "tSMIRepeatErrors";
            this.tSMIRepeatErrors.Size = new System.Drawing.Size(192, 22);
            this.tSMIRepeatErrors.Text = "Błędy";
            this.tSMIRepeatErrors.Click += new System.EventHandler(this.tSMIRepeatErrors_Click);
            // 
            // ustawieniaToolStripMenuItem
            // 
            this.ustawieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ustawieniaToolStripMenuItem.Image")));
            this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
            this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
            this.ustawieniaToolStripMenuItem.Click += new System.EventHandler(this.ustawieniaToolStripMenuItem_Click);
            // 
            // aukcjeToolStripMenuItem
            // 
            this.aukcjeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allegroToolStripMenuItem,
            this.eBayToolStripMenuItem});
            this.aukcjeToolStripMenuItem.Name = "aukcjeToolStripMenuItem";
            this.aukcjeToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.aukcjeToolStripMenuItem.Text = "Aukcje";
            // 
            // allegroToolStripMenuItem
            // 
            this.allegroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPairedAuctions,
            this.tsmiTransactions,
            this.tsmiDocuments,
            this.tsmiConfig,
            this.tsmiWayBills,
            this.tsmiDescriptions,
            this.tsmiMaps,
            this.tsmiPairing,
            this.tsmiProductsCategories,
            this.tsmiVirtualProducts,
            this.tsmiAuctions,
            this.tsmiSendWithAllegro,
            this.tsmiSendWithERP,
            this.tsmiOrders});
            this.allegroToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("allegroToolStripMenuItem.Image")));
            this.allegroToolStripMenuItem.Name = "allegroToolStripMenuItem";
            this.allegroToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.allegroToolStripMenuItem.Text = "Allegro";
            // 
            // tsmiPairedAuctions
            // 
            this.tsmiPairedAuctions.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPairedAuctions.Image")));
            this.tsmiPairedAuctions.Name = "tsmiPairedAuctions";
            this.tsmiPairedAuctions.Size = new System.Drawing.Size(226, 22);
            this.tsmiPairedAuctions.Text = "Aukcje Sparowane";
            this.tsmiPairedAuctions.Click += new System.EventHandler(this.aukcjeSparowaneToolStripMenuItem_Click);
            // 
            // tsmiTransactions
            // 
            this.tsmiTransactions.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTransactions.Image")));
            this.tsmiTransactions.Name = "tsmiTransactions";
            this.tsmiTransactions.Size = new System.Drawing.Size(226, 22);
            this.tsmiTransactions.Text = "Aukcje Pobrane do Sklepu";
            this.tsmiTransactions.Click += new System.EventHandler(this.aukcjePobraneDoSubiektaToolStripMenuItem_Click);
            // 
            // tsmiDocuments
            // 
            this.tsmiDocuments.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDocuments.Image")));
            this.tsmiDocuments.Name = "tsmiDocuments";
            this.tsmiDocuments.Size = new System.Drawing.Size(226, 22);
            this.tsmiDocuments.Text = "Dokumenty ";
            this.tsmiDocuments.Click += new System.EventHandler(this.dokumentyToolStripMenuItem1_Click);
            // 
            // tsmiConfig
            // 
            this.tsmiConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsmiConfig.Image")));
            this.tsmiConfig.Name = "tsmiConfig";
            this.tsmiConfig.Size = new System.Drawing.Size(226, 22);
            this.tsmiConfig.Text = "Konfiguracja";
            this.tsmiConfig.Click += new System.EventHandler(this.konfiguracjaToolStripMenuItem1_Click);
            // 
            // tsmiWayBills
            // 
            this.tsmiWayBills.Image = ((System.Drawing.Image)(resources.GetObject("tsmiWayBills.Image")));
            this.tsmiWayBills.Name = "tsmiWayBills";
            this.tsmiWayBills.Size = new System.Drawing.Size(226, 22);
            this.tsmiWayBills.Text = "Lista Przewozowa";
            this.tsmiWayBills.Click += new System.EventHandler(this.tsmiWayBills_Click);
            // 
            // tsmiDescriptions
            // 
            this.tsmiDescriptions.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDescriptions.Image")));
            this.tsmiDescriptions.Name = "tsmiDescriptions";
            this.tsmiDescriptions.Size = new System.Drawing.Size(226, 22);
            this.tsmiDescriptions.Text = "Opisy Propozycja od Tomasza";
            this.tsmiDescriptions.Click += new System.EventHandler(this.nowyOpisToolStripMenuItem_Click);
            // 
            // tsmiMaps
            // 
            this.tsmiMaps.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMaps.Image")));
            this.tsmiMaps.Name = "tsmiMaps";
            this.tsmiMaps.Size = new System.Drawing.Size(226, 22);
            this.tsmiMaps.Text = "Mapowanei Aukcje";
            this.tsmiMaps.Click += new System.EventHandler(this.mapowanieAukcjetoolStripMenuItem_Click_1);
            // 
            // tsmiPairing
            // 
            this.tsmiPairing.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPairing.Image")));
            this.tsmiPairing.Name = "tsmiPairing";
            this.tsmiPairing.Size = new System.Drawing.Size(226, 22);
            this.tsmiPairing.Text = "ZAKŁADKA ma być w Paczkach";
            this.tsmiPairing.Click += new System.EventHandler(this.parowanieToolStripMenuItem_Click);
            // 
            // tsmiProductsCategories
            // 
            this.tsmiProductsCategories.Image = ((System.Drawing.Image)(resources.GetObject("tsmiProductsCategories.Image")));
            this.tsmiProductsCategories.Name = "tsmiProductsCategories";
            this.tsmiProductsCategories.Size = new System.Drawing.Size(226, 22);
            this.tsmiProductsCategories.Text = "KategORIE";
            this.tsmiProductsCategories.Visible = false;
            this.tsmiProductsCategories.Click += new System.EventHandler(this.produktyWKategoriachToolStripMenuItem_Click);
            // 
            // tsmiVirtualProducts
            // 
            this.tsmiVirtualProducts.Image = ((System.Drawing.Image)(resources.GetObject("tsmiVirtualProducts.Image")));
            this.tsmiVirtualProducts.Name = "tsmiVirtualProducts";
            this.tsmiVirtualProducts.Size = new System.Drawing.Size(226, 22);
            this.tsmiVirtualProducts.Text = "Produkty Wirtualne";
            this.tsmiVirtualProducts.Click += new System.EventHandler(this.wirtualneToolStripMenuItem_Click);
            // 
            // tsmiAuctions
            // 
            this.tsmiAuctions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMIWystawDokladna,
            this.TSMIWystawPrzyrostowa,
            this.TSMIWystawCeny,
            this.TSMIWystawStan,
            this.TSMIWystawPorownaj,
            this.TSMIWystawProduktyzacja,
            this.TSMIWystawSprawdz,
            this.TSMIWystawWznow});
            this.tsmiAuctions.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAuctions.Image")));
            this.tsmiAuctions.Name = "tsmiAuctions";
            this.tsmiAuctions.Size = new System.Drawing.Size(226, 22);
            this.tsmiAuctions.Text = "Wystawianie Allegro";
            // 
            // TSMIWystawDokladna
            // 
            this.TSMIWystawDokladna.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawDokladna.Image")));
            this.TSMIWystawDokladna.Name = "TSMIWystawDokladna";
            this.TSMIWystawDokladna.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawDokladna.Text = "Wystawienie Dokładne";
            this.TSMIWystawDokladna.Click += new System.EventHandler(this.TSMIWystawDokladna_Click);
            // 
            // TSMIWystawPrzyrostowa
            // 
            this.TSMIWystawPrzyrostowa.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawPrzyrostowa.Image")));
            this.TSMIWystawPrzyrostowa.Name = "TSMIWystawPrzyrostowa";
            this.TSMIWystawPrzyrostowa.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawPrzyrostowa.Text = "Wystawienie Przyrostowe";
            this.TSMIWystawPrzyrostowa.Click += new System.EventHandler(this.TSMIWystawPrzyrostowa_Click);
            // 
            // TSMIWystawCeny
            // 
            this.TSMIWystawCeny.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawCeny.Image")));
            this.TSMIWystawCeny.Name = "TSMIWystawCeny";
            this.TSMIWystawCeny.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawCeny.Text = "Aktualizacja Cen";
            this.TSMIWystawCeny.Click += new System.EventHandler(this.TSMIWystawCeny_Click);
            // 
            // TSMIWystawStan
            // 
            this.TSMIWystawStan.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawStan.Image")));
            this.TSMIWystawStan.Name = "TSMIWystawStan";
            this.TSMIWystawStan.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawStan.Text = "Aktualizacja Stanów";
            this.TSMIWystawStan.Click += new System.EventHandler(this.TSMIWystawStan_Click);
            // 
            // TSMIWystawPorownaj
            // 
            this.TSMIWystawPorownaj.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawPorownaj.Image")));
            this.TSMIWystawPorownaj.Name = "TSMIWystawPorownaj";
            this.TSMIWystawPorownaj.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawPorownaj.Text = "Porównanie";
            this.TSMIWystawPorownaj.Click += new System.EventHandler(this.TSMIWystawPorownaj_Click);
            // 
            // TSMIWystawProduktyzacja
            // 
            this.TSMIWystawProduktyzacja.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawProduktyzacja.Image")));
            this.TSMIWystawProduktyzacja.Name = "TSMIWystawProduktyzacja";
            this.TSMIWystawProduktyzacja.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawProduktyzacja.Text = "Produktyzacja";
            this.TSMIWystawProduktyzacja.Click += new System.EventHandler(this.TSMIWystawProduktyzacja_Click);
            // 
            // TSMIWystawSprawdz
            // 
            this.TSMIWystawSprawdz.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawSprawdz.Image")));
            this.TSMIWystawSprawdz.Name = "TSMIWystawSprawdz";
            this.TSMIWystawSprawdz.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawSprawdz.Text = "Sprawdzanie";
            this.TSMIWystawSprawdz.Click += new System.EventHandler(this.TSMIWystawSprawdz_Click);
            // 
            // TSMIWystawWznow
            // 
            this.TSMIWystawWznow.Image = ((System.Drawing.Image)(resources.GetObject("TSMIWystawWznow.Image")));
            this.TSMIWystawWznow.Name = "TSMIWystawWznow";
            this.TSMIWystawWznow.Size = new System.Drawing.Size(204, 22);
            this.TSMIWystawWznow.Text = "Wznawianie";
            this.TSMIWystawWznow.Click += new System.EventHandler(this.TSMIWystawWznow_Click);
            // 
            // tsmiSendWithAllegro
            // 
            this.tsmiSendWithAllegro.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSendWithAllegro.Image")));
            this.tsmiSendWithAllegro.Name = "tsmiSendWithAllegro";
            this.tsmiSendWithAllegro.Size = new System.Drawing.Size(226, 22);
            this.tsmiSendWithAllegro.Text = "Do Wysyłki";
            this.tsmiSendWithAllegro.Click += new System.EventHandler(this.paczkaToolStripMenuItem_Click);
            // 
            // tsmiSendWithERP
            // 
            this.tsmiSendWithERP.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSendWithERP.Image")));
            this.tsmiSendWithERP.Name = "tsmiSendWithERP";
            this.tsmiSendWithERP.Size = new System.Drawing.Size(226, 22);
            this.tsmiSendWithERP.Text = "Wysyłka Subiekt GT | WAPRO";
            this.tsmiSendWithERP.Click += new System.EventHandler(this.tsmiSendWithERP_Click);
            // 
            // tsmiOrders
            // 
            this.tsmiOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOrders.Image")));
            this.tsmiOrders.Name = "tsmiOrders";
            this.tsmiOrders.Size = new System.Drawing.Size(226, 22);
            this.tsmiOrders.Text = "Zamówienia";
            this.tsmiOrders.Click += new System.EventHandler(this.zamówieniaToolStripMenuItem1_Click);
            // 
            // eBayToolStripMenuItem
            // 
            this.eBayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eBaymapowanieMenu,
            this.eBaykonfiguracjaMenuItem,
            this.eBayszablonyMenuItem,
            this.eBayWystawAukcjeMenuItem,
            this.eBayCennikiMenuItem,
            this.eBayZamowieniaMenuItem});
            this.eBayToolStripMenuItem.Name = "eBayToolStripMenuItem";
            this.eBayToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.eBayToolStripMenuItem.Text = "eBay";
            this.eBayToolStripMenuItem.Visible = false;
            // 
            // eBaymapowanieMenu
            // 
            this.eBaymapowanieMenu.Name = "eBaymapowanieMenu";
            this.eBaymapowanieMenu.Size = new System.Drawing.Size(152, 22);
            this.eBaymapowanieMenu.Text = "Mapowanie";
            this.eBaymapowanieMenu.Click += new System.EventHandler(this.eBaymapowanieMenu_Click);
            // 
            // eBaykonfiguracjaMenuItem
            // 
            this.eBaykonfiguracjaMenuItem.Name = "eBaykonfiguracjaMenuItem";
            this.eBaykonfiguracjaMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eBaykonfiguracjaMenuItem.Text = "Konfiguracja";
            this.eBaykonfiguracjaMenuItem.Click += new System.EventHandler(this.eBaykonfiguracjaMenuItem_Click);
            // 
            // eBayszablonyMenuItem
            // 
            this.eBayszablonyMenuItem.Name = "eBayszablonyMenuItem";
            this.eBayszablonyMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eBayszablonyMenuItem.Text = "Szablony";
            this.eBayszablonyMenuItem.Click += new System.EventHandler(this.eBayszablonyMenuItem_Click);
            // 
            // eBayWystawAukcjeMenuItem
            // 
            this.eBayWystawAukcjeMenuItem.Name = "eBayWystawAukcjeMenuItem";
            this.eBayWystawAukcjeMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eBayWystawAukcjeMenuItem.Text = "Wystaw Aukcje";
            this.eBayWystawAukcjeMenuItem.Click += new System.EventHandler(this.eBayWystawAukcjeMenuItem_Click);
            // 
            // eBayCennikiMenuItem
            // 
            this.eBayCennikiMenuItem.Name = "eBayCennikiMenuItem";
            this.eBayCennikiMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eBayCennikiMenuItem.Text = "Cenniki";
            this.eBayCennikiMenuItem.Click += new System.EventHandler(this.eBayCennikiMenuItem_Click);
            // 
            // eBayZamowieniaMenuItem
            // 
            this.eBayZamowieniaMenuItem.Name = "eBayZamowieniaMenuItem";
            this.eBayZamowieniaMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eBayZamowieniaMenuItem.Text = "Zamówienia";
            this.eBayZamowieniaMenuItem.Click += new System.EventHandler(this.eBayZamowieniaMenuItem_Click);
            // 
            // instalacjaToolStripMenuItem
            // 
            this.instalacjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archiwizacjaDanychToolStripMenuItem,
            this.informacjaOProduktachWSklepirToolStripMenuItem,
            this.sklepowyCacheToolStripMenuItem,
            this.statusyZamówieńToolStripMenuItem,
            this.webserwisToolStripMenuItem,
            this.zapytaniaDoStronySklepuToolStripMenuItem});
            this.instalacjaToolStripMenuItem.Name = "instalacjaToolStripMenuItem";
            this.instalacjaToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.instalacjaToolStripMenuItem.Text = "Instalacja";
            // 
            // archiwizacjaDanychToolStripMenuItem
            // 
            this.archiwizacjaDanychToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopiaBazyDanychToolStripMenuItem,
            this.odtworzenieBazyDanychToolStripMenuItem,
            this.kompaktowanieBazyDanychToolStripMenuItem});
            this.archiwizacjaDanychToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("archiwizacjaDanychToolStripMenuItem.Image")));
            this.archiwizacjaDanychToolStripMenuItem.Name = "archiwizacjaDanychToolStripMenuItem";
            this.archiwizacjaDanychToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.archiwizacjaDanychToolStripMenuItem.Text = "Archiwizacja danych";
            // 
            // kopiaBazyDanychToolStripMenuItem
            // 
            this.kopiaBazyDanychToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kopiaBazyDanychToolStripMenuItem.Image")));
            this.kopiaBazyDanychToolStripMenuItem.Name = "kopiaBazyDanychToolStripMenuItem";
            this.kopiaBazyDanychToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.kopiaBazyDanychToolStripMenuItem.Text = "Kopia bazy danych";
            this.kopiaBazyDanychToolStripMenuItem.Click += new System.EventHandler(this.kopiaBazyDanychToolStripMenuItem_Click);
            // 
            // odtworzenieBazyDanychToolStripMenuItem
            // 
            this.odtworzenieBazyDanychToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("odtworzenieBazyDanychToolStripMenuItem.Image")));
            this.odtworzenieBazyDanychToolStripMenuItem.Name = "odtworzenieBazyDanychToolStripMenuItem";
            this.odtworzenieBazyDanychToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.odtworzenieBazyDanychToolStripMenuItem.Text = "Odtworzenie bazy danych";
            this.odtworzenieBazyDanychToolStripMenuItem.Click += new System.EventHandler(this.odtworzenieBazyDanychToolStripMenuItem_Click);
            // 
            // kompaktowanieBazyDanychToolStripMenuItem
            // 
            this.kompaktowanieBazyDanychToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kompaktowanieBazyDanychToolStripMenuItem.Image")));
            this.kompaktowanieBazyDanychToolStripMenuItem.Name = "kompaktowanieBazyDanychToolStripMenuItem";
            this.kompaktowanieBazyDanychToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.kompaktowanieBazyDanychToolStripMenuItem.Text = "Kompaktowanie bazy danych";
            this.kompaktowanieBazyDanychToolStripMenuItem.Click += new System.EventHandler(this.kompaktowanieBazyDanychToolStripMenuItem_Click);
            // 
            // informacjaOProduktachWSklepirToolStripMenuItem
            // 
            this.informacjaOProduktachWSklepirToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("informacjaOProduktachWSklepirToolStripMenuItem.Image")));
            this.informacjaOProduktachWSklepirToolStripMenuItem.Name = "informacjaOProduktachWSklepirToolStripMenuItem";
            this.informacjaOProduktachWSklepirToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.informacjaOProduktachWSklepirToolStripMenuItem.Text = "Informacja o produktach ze sklepu";
            this.informacjaOProduktachWSklepirToolStripMenuItem.Click += new System.EventHandler(this.informacjaOProduktachWSklepirToolStripMenuItem_Click);
            // 
            // sklepowyCacheToolStripMenuItem
            // 
            this.sklepowyCacheToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sklepowyCacheToolStripMenuItem.Image")));
            this.sklepowyCacheToolStripMenuItem.Name = "sklepowyCacheToolStripMenuItem";
            this.sklepowyCacheToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.sklepowyCacheToolStripMenuItem.Text = "Sklepowy cache i koszyk";
            this.sklepowyCacheToolStripMenuItem.Click += new System.EventHandler(this.sklepowyCacheToolStripMenuItem_Click);
            // 
            // statusyZamówieńToolStripMenuItem
            // 
            this.statusyZamówieńToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("statusyZamówieńToolStripMenuItem.Image")));
            this.statusyZamówieńToolStripMenuItem.Name = "statusyZamówieńToolStripMenuItem";
            this.statusyZamówieńToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.statusyZamówieńToolStripMenuItem.Text = "Statusy zamówień";
            this.statusyZamówieńToolStripMenuItem.Click += new System.EventHandler(this.statusyZamówieńToolStripMenuItem_Click);
            // 
            // webserwisToolStripMenuItem
            // 
            this.webserwisToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("webserwisToolStripMenuItem.Image")));
            this.webserwisToolStripMenuItem.Name = "webserwisToolStripMenuItem";
            this.webserwisToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.webserwisToolStripMenuItem.Text = "Instalacja webserwisów";
            this.webserwisToolStripMenuItem.Click += new System.EventHandler(this.webserwisToolStripMenuItem_Click);
            // 
            // zapytaniaDoStronySklepuToolStripMenuItem
            // 
            this.zapytaniaDoStronySklepuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zapytaniaDoStronySklepuToolStripMenuItem.Image")));
            this.zapytaniaDoStronySklepuToolStripMenuItem.Name = "zapytaniaDoStronySklepuToolStripMenuItem";
            this.zapytaniaDoStronySklepuToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.zapytaniaDoStronySklepuToolStripMenuItem.Text = "Zapytania do strony sklepu";
            this.zapytaniaDoStronySklepuToolStripMenuItem.Click += new System.EventHandler(this.zapytaniaDoStronySklepuToolStripMenuItem_Click);
            // 
            // harmonogramZadanToolStripMenuItem
            // 
            this.harmonogramZadanToolStripMenuItem.Name = "harmonogramZadanToolStripMenuItem";
            this.harmonogramZadanToolStripMenuItem.Size = new System.Drawing.Size(132, 20);
            this.harmonogramZadanToolStripMenuItem.Text = "Harmonogram zadań";
            this.harmonogramZadanToolStripMenuItem.Click += new System.EventHandler(this.harmonogramZadanToolStripMenuItem_Click);
            // 
            // paczkiToolStripMenuItem
            // 
            this.paczkiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIShippingSettings,
            this.tSMIShippingFlags,
            this.tSMITShippingAccount,
            this.tSMIShippingList,
            this.tSMIShippingTemplates,
            this.tSMIShippingWaybills,
            this.tSMIShippingWaybillStates,
            this.tSMIShippingOrders});
            this.paczkiToolStripMenuItem.Name = "paczkiToolStripMenuItem";
            this.paczkiToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.paczkiToolStripMenuItem.Text = "Przesyłki";
            // 
            // tSMIShippingSettings
            // 
            this.tSMIShippingSettings.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingSettings.Image")));
            this.tSMIShippingSettings.Name = "tSMIShippingSettings";
            this.tSMIShippingSettings.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingSettings.Text = "Ustawienia";
            this.tSMIShippingSettings.Click += new System.EventHandler(this.tSMIShippingSettings_Click);
            // 
            // tSMIShippingFlags
            // 
            this.tSMIShippingFlags.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingFlags.Image")));
            this.tSMIShippingFlags.Name = "tSMIShippingFlags";
            this.tSMIShippingFlags.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingFlags.Text = "Oznaczenia";
            this.tSMIShippingFlags.Click += new System.EventHandler(this.tSMIShippingFlags_Click);
            // 
            // tSMITShippingAccount
            // 
            this.tSMITShippingAccount.Image = ((System.Drawing.Image)(resources.GetObject("tSMITShippingAccount.Image")));
            this.tSMITShippingAccount.Name = "tSMITShippingAccount";
            this.tSMITShippingAccount.Size = new System.Drawing.Size(206, 22);
            this.tSMITShippingAccount.Text = "Konto";
            this.tSMITShippingAccount.Click += new System.EventHandler(this.tSMITShippingAccount_Click);
            // 
            // tSMIShippingList
            // 
            this.tSMIShippingList.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingList.Image")));
            this.tSMIShippingList.Name = "tSMIShippingList";
            this.tSMIShippingList.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingList.Text = "Ustawienia Allegro";
            this.tSMIShippingList.Click += new System.EventHandler(this.tSMIShippingList_Click);
            // 
            // tSMIShippingTemplates
            // 
            this.tSMIShippingTemplates.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingTemplates.Image")));
            this.tSMIShippingTemplates.Name = "tSMIShippingTemplates";
            this.tSMIShippingTemplates.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingTemplates.Text = "Szablony";
            this.tSMIShippingTemplates.Click += new System.EventHandler(this.tSMIShippingTemplates_Click);
            // 
            // tSMIShippingWaybills
            // 
            this.tSMIShippingWaybills.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingWaybills.Image")));
            this.tSMIShippingWaybills.Name = "tSMIShippingWaybills";
            this.tSMIShippingWaybills.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingWaybills.Text = "Paczki";
            this.tSMIShippingWaybills.Click += new System.EventHandler(this.tSMIShippingWaybills_Click);
            // 
            // tSMIShippingWaybillStates
            // 
            this.tSMIShippingWaybillStates.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingWaybillStates.Image")));
            this.tSMIShippingWaybillStates.Name = "tSMIShippingWaybillStates";
            this.tSMIShippingWaybillStates.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingWaybillStates.Text = "Statusy paczek";
            this.tSMIShippingWaybillStates.Click += new System.EventHandler(this.tSMIShippingWaybillStates_Click);
            // 
            // tSMIShippingOrders
            // 
            this.tSMIShippingOrders.Image = ((System.Drawing.Image)(resources.GetObject("tSMIShippingOrders.Image")));
            this.tSMIShippingOrders.Name = "tSMIShippingOrders";
            this.tSMIShippingOrders.Size = new System.Drawing.Size(206, 22);
            this.tSMIShippingOrders.Text = "Zamówienia Allegro";
            this.tSMIShippingOrders.Click += new System.EventHandler(this.tSMIShippingOrders_Click);
            // 
            // marketPlacebetaToolStripMenuItem
            // 
            this.marketPlacebetaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIMarketPlaceConnection,
            this.tSMIMarketPlaceProducts,
            this.tSMIMarketPlaceAccount,
            this.tSMIMarketPlaceConfig,
            this.tSMIMarketPlaceOrder});
            this.marketPlacebetaToolStripMenuItem.Name = "marketPlacebetaToolStripMenuItem";
            this.marketPlacebetaToolStripMenuItem.Size = new System.Drawing.Size(118, 20);
            this.marketPlacebetaToolStripMenuItem.Text = "MarketPlace (beta)";
            // 
            // tSMIMarketPlaceConnection
            // 
            this.tSMIMarketPlaceConnection.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMarketPlaceConnection.Image")));
            this.tSMIMarketPlaceConnection.Name = "tSMIMarketPlaceConnection";
            this.tSMIMarketPlaceConnection.Size = new System.Drawing.Size(139, 22);
            this.tSMIMarketPlaceConnection.Text = "Połączenie";
            this.tSMIMarketPlaceConnection.Click += new System.EventHandler(this.tSMIMarketPlaceConnection_Click_1);
            this.tSMIMarketPlaceConnection.DisplayStyleChanged += new System.EventHandler(this.tSMIMarketPlaceConnection_Click);
            // 
            // tSMIMarketPlaceProducts
            // 
            this.tSMIMarketPlaceProducts.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMarketPlaceProducts.Image")));
            this.tSMIMarketPlaceProducts.Name = "tSMIMarketPlaceProducts";
            this.tSMIMarketPlaceProducts.Size = new System.Drawing.Size(139, 22);
            this.tSMIMarketPlaceProducts.Text = "Tworzenie towarów";
            this.tSMIMarketPlaceProducts.Click += new System.EventHandler(this.tSMIMarketPlaceProducts_Click);
            // 
            // tSMIMarketPlaceAccount
            // 
            this.tSMIMarketPlaceAccount.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMarketPlaceAccount.Image")));
            this.tSMIMarketPlaceAccount.Name = "tSMIMarketPlaceAccount";
            this.tSMIMarketPlaceAccount.Size = new System.Drawing.Size(139, 22);
            this.tSMIMarketPlaceAccount.Text = "Konto";
            this.tSMIMarketPlaceAccount.Click += new System.EventHandler(this.tSMIMarketPlaceAccount_Click);
            // 
            // tSMIMarketPlaceConfig
            // 
            this.tSMIMarketPlaceConfig.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMarketPlaceConfig.Image")));
            this.tSMIMarketPlaceConfig.Name = "tSMIMarketPlaceConfig";
            this.tSMIMarketPlaceConfig.Size = new System.Drawing.Size(139, 22);
            this.tSMIMarketPlaceConfig.Text = "Konfiguracja";
            this.tSMIMarketPlaceConfig.Click += new System.EventHandler(this.tSMIMarketPlaceConfig_Click_1);
            this.tSMIMarketPlaceConfig.DisplayStyleChanged += new System.EventHandler(this.tSMIMarketPlaceConfig_Click);
            // 
            // tSMIMarketPlaceOrder
            // 
            this.tSMIMarketPlaceOrder.Image = ((System.Drawing.Image)(resources.GetObject("tSMIMarketPlaceOrder.Image")));
            this.tSMIMarketPlaceOrder.Name = "tSMIMarketPlaceOrder";
            this.tSMIMarketPlaceOrder.Size = new System.Drawing.Size(139, 22);
            this.tSMIMarketPlaceOrder.Text = "Zamówienia";
            this.tSMIMarketPlaceOrder.Click += new System.EventHandler(this.tSMIMarketPlaceOrder_Click_1);
            this.tSMIMarketPlaceOrder.DisplayStyleChanged += new System.EventHandler(this.tSMIMarketPlaceOrder_Click);
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licencjatoolStripMenuItem,
            this.pomocToolStripMenuItem,
            this.oFirmieToolStripMenuItem1,
            this.wersjaToolStripMenuItem1,
            this.modułyToolStripMenuItem});
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.oProgramieToolStripMenuItem.Text = "O programie";
            // 
            // licencjatoolStripMenuItem
            // 
            this.licencjatoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("licencjatoolStripMenuItem.Image")));
            this.licencjatoolStripMenuItem.Name = "licencjatoolStripMenuItem";
            this.licencjatoolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.licencjatoolStripMenuItem.Text = "Licencja";
            this.licencjatoolStripMenuItem.Click += new System.EventHandler(this.licencjaToolStripMenuItem_Click);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pomocToolStripMenuItem.Image")));
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            this.pomocToolStripMenuItem.Click += new System.EventHandler(this.pomocToolStripMenuItem_Click);
            // 
            // oFirmieToolStripMenuItem1
            // 
            this.oFirmieToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("oFirmieToolStripMenuItem1.Image")));
            this.oFirmieToolStripMenuItem1.Name = "oFirmieToolStripMenuItem1";
            this.oFirmieToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.oFirmieToolStripMenuItem1.Text = "O firmie";
            this.oFirmieToolStripMenuItem1.Click += new System.EventHandler(this.oFirmieToolStripMenuItem_Click_1);
            // 
            // wersjaToolStripMenuItem1
            // 
            this.wersjaToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("wersjaToolStripMenuItem1.Image")));
            this.wersjaToolStripMenuItem1.Name = "wersjaToolStripMenuItem1";
            this.wersjaToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
            this.wersjaToolStripMenuItem1.Text = "Wersja";
            this.wersjaToolStripMenuItem1.Click += new System.EventHandler(this.wersjaToolStripMenuItem_Click);
            // 
            // modułyToolStripMenuItem
            // 
            this.modułyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fakturyIParagonToolStripMenuItem,
            this.bWSToolStripMenuItem,
            this.sklepToolStripMenuItem1,
            this.b2BToolStripMenuItem});
            this.modułyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("modułyToolStripMenuItem.Image")));
            this.modułyToolStripMenuItem.Name = "modułyToolStripMenuItem";
            this.modułyToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.modułyToolStripMenuItem.Text = "Moduły";
            // 
            // fakturyIParagonToolStripMenuItem
            // 
            this.fakturyIParagonToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fakturyIParagonToolStripMenuItem.Image")));
            this.fakturyIParagonToolStripMenuItem.Name = "fakturyIParagonToolStripMenuItem";
            this.fakturyIParagonToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.fakturyIParagonToolStripMenuItem.Text = "Faktury i Paragon";
            this.fakturyIParagonToolStripMenuItem.Click += new System.EventHandler(this.fakturyIParagonToolStripMenuItem_Click);
            // 
            // bWSToolStripMenuItem
            // 
            this.bWSToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bWSToolStripMenuItem.Image")));
            this.bWSToolStripMenuItem.Name = "bWSToolStripMenuItem";
            this.bWSToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.bWSToolStripMenuItem.Text = "BWS - Zamówienia";
            this.bWSToolStripMenuItem.Click += new System.EventHandler(this.bWSToolStripMenuItem_Click);
            // 
            // sklepToolStripMenuItem1
            // 
            this.sklepToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("sklepToolStripMenuItem1.Image")));
            this.sklepToolStripMenuItem1.Name = "sklepToolStripMenuItem1";
            this.sklepToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.sklepToolStripMenuItem1.Text = "Sklep I B2B";
            this.sklepToolStripMenuItem1.Click += new System.EventHandler(this.sklepToolStripMenuItem1_Click);
            // 
            // b2BToolStripMenuItem
            // 
            this.b2BToolStripMenuItem.Name = "b2BToolStripMenuItem";
            this.b2BToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.b2BToolStripMenuItem.Text = "B2B";
            this.b2BToolStripMenuItem.Click += new System.EventHandler(this.b2BToolStripMenuItem_Click);
            // 
            // bWwersja
            // 
            this.bWwersja.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWersja_DoWork);
            this.bWwersja.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWersja_RunWorkerCompleted);
            // 
            // bwLiniaPolecen
            // 
            this.bwLiniaPolecen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWliniaPolecen_DoWork);
            this.bwLiniaPolecen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWliniaPolecen_RunWorkerCompleted);
            // 
            // bWtemp
            // 
            this.bWtemp.WorkerReportsProgress = true;
            this.bWtemp.WorkerSupportsCancellation = true;
            this.bWtemp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWtemp_DoWork);
            this.bWtemp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWtemp_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 482);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "WaPro2Sklep";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
