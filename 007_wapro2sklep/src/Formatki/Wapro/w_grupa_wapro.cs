/*
 * Shows a dialog with a tree of ERP categories taken from DS and lets the user pick one. Load
 * builds a root node from the level-0 entry, then Rekurencja nests the other entries under their
 * parents by KOD_TREE prefixes, three characters per level. Clicking a node copies its text and
 * Tag into Nazwa and Id, and Zapisz only closes the form, so those properties hold the last
 * clicked node. Typing in the search box first resets every node's colour and collapsed state,
 * then FindRecursive highlights matches and expands their ancestors, using originalNodeColor
 * captured at load.
 */
#pragma warning disable CS0162, CS0219, CS0618, CS0649, CS8600, CS8601, CS8602, CS8603, CS8604, CS8618, CS8625
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_grupa_wapro : RadForm
    {
        public EventLogHelper evLog { get; set; }
        /// <summary>
        /// Must be assigned before the form loads, since Load and Rekurencja enumerate it;
        /// Rekurencja also replaces null KOD_TREE values in these items with empty strings.
        /// </summary>
        public List<w_grupa.KategorieERP> DS { get; set; }

        /// <summary>
        /// Root node's background at load time; the search code paints it back onto every node that
        /// no longer matches.
        /// </summary>
        private System.Drawing.Color originalNodeColor;
        public string Id { get; set; }
        public string Nazwa { get; set; }

        public w_grupa_wapro()
        {
            InitializeComponent();
        }
        private void w_grupa_wapro_Load(object sender, EventArgs e)
        {
            var id = string.Empty; 
            var nazwa = String.Empty;

            // If several entries have POZIOM 0, the last one names the root; with none, the root
            // falls back to "Alegro" with Tag "0".
            foreach (var item in DS.Where(c => c.POZIOM == 0))
            {
                nazwa = item.Nazwa;
                id = item.ID.ToString();
            }

            if (nazwa == string.Empty)
                nazwa = "Alegro";
            if (id == string.Empty)
                id = "0";

            RadTreeNode xn = new RadTreeNode();
            xn.Text = nazwa;
            xn.Tag = id;
            Rekurencja(xn, string.Empty, 0, 1);
            tVErpKat.Nodes.Add(xn);
            tVErpKat.FullRowSelect = false;
            originalNodeColor = tVErpKat.Nodes[0].BackColor;
            tVErpKat.CollapseAll();
        }
        /// <summary>
        /// Adds under _kat every entry whose KOD_TREE is longer than _ile, whose first _ile
        /// characters (trimmed) equal _rodzic, and whose POZIOM equals _poziom, then recurses with
        /// _ile+3 and _poziom+1. Example: entry "001" at level 1 becomes a child of the root; in
        /// its own call _ile is 3, so "001002" with POZIOM 2 matches because its first 3 characters
        /// are "001".
        /// </summary>
        void Rekurencja(RadTreeNode _kat, string _rodzic, int _ile,int _poziom)
        {
            var lista=DS;
            // At level 1 only entries with POZIOM 1 or null are considered, and the second
            // condition below accepts every one of them because _rodzic is empty there.
            if (_poziom==1) 
                lista= DS.Where(c=>(c.POZIOM ?? 1)==1).ToList();
            try
            {
                foreach (var elem in lista)
                {
                    int l = elem.POZIOM ?? 1;
                    if (String.IsNullOrEmpty(elem.KOD_TREE))
                        elem.KOD_TREE = string.Empty;
                    if ((elem.KOD_TREE.Length > _ile && elem.KOD_TREE.Substring(0, _ile).Trim() == _rodzic.Trim() && _poziom == l) 
                        || ((_rodzic.Trim() == string.Empty) && (_poziom == 1)))
                    {
                        var xn = new RadTreeNode();
                        xn.Name = string.Format("n_{0}", elem.ID);
                        xn.Text = elem.Nazwa;
                        xn.Tag = elem.ID.ToString();
                        xn.ExpandAll();
                        // The subtree is filled before the node is attached to its parent.
                        Rekurencja(xn, elem.KOD_TREE, _ile + 3, _poziom + 1);
                        _kat.Nodes.Add(xn);
                    }
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("Blad parsowania drzewka: " + ex.Message, EventLogEntryType.Error);
            }
        }
        private void tVSklepKat_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            // Id and Nazwa keep the last clicked node; if nothing is clicked they keep their
            // initial values.
            gBKat.Text = e.Node.FullPath;
            Nazwa = e.Node.Text;
            Id = e.Node.Tag.ToString();
        }
        private void butZapisz_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Returns true when any node below treeNode matches SearchText, ignoring case via ToLower.
        /// A node with children stays yellow and expanded if it or any descendant matched,
        /// otherwise it is collapsed; leaves are only coloured.
        /// </summary>
        public static bool FindRecursive(RadTreeNode treeNode, System.Drawing.Color originalNodeColor, string SearchText)
        {
            var isChildSelectedOrFocused = false;
            var isChildSelectedOrFocusedByRecursive = false;

            foreach (RadTreeNode node in treeNode.Nodes)
            {
                var isNodeSelectedOrFocused = false;

                if (node.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    node.BackColor = Color.Yellow;

                    isNodeSelectedOrFocused = true;
                    isChildSelectedOrFocused = true;
                }
                else
                {
                    node.BackColor = originalNodeColor;
                }

                if (node.Nodes != null && node.Nodes.Count > 0)
                {
                    isChildSelectedOrFocusedByRecursive = FindRecursive(node, originalNodeColor, SearchText);

                    if (isNodeSelectedOrFocused || isChildSelectedOrFocusedByRecursive)
                    {
                        isNodeSelectedOrFocused = true;
                        isChildSelectedOrFocused = true;

                        node.BackColor = Color.Yellow;
                        node.Expanded = true;
                    }
                    else
                        node.Expanded = false;
                }
            }
            return isChildSelectedOrFocused;
        }
        public static void ClearRecursive(RadTreeNode treeNode, System.Drawing.Color originalNodeColor)
        {
            foreach (RadTreeNode node in treeNode.Nodes)
            {
                node.BackColor = originalNodeColor;
                node.Collapse();
                ClearRecursive(node, originalNodeColor);
            }
        }
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Restore colour and collapse every node first, so highlights from the previous text
            // never linger.
            RadTreeNodeCollection nodes = tVErpKat.Nodes;
            foreach (RadTreeNode node in nodes)
            {
                node.BackColor = originalNodeColor;
                node.Collapse();
                ClearRecursive(node, originalNodeColor);
            }
            if (!String.IsNullOrEmpty(txtSearch.Text))
            {
                foreach (RadTreeNode item in nodes)
                {
                    // The top node is matched case-sensitively here, while FindRecursive lowers
                    // the case for the nodes below.
                    if (item.Text.Contains(txtSearch.Text))
                    {
                        item.BackColor = Color.Yellow;
                    }
                    // The top node is expanded only when something under it matched.
                    item.Expanded = FindRecursive(item, originalNodeColor, txtSearch.Text);
                }
            }
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            // Clears the "Szukaj" prompt on focus; setting Text raises TextChanged, which resets
            // all highlighting.
            if (txtSearch.Text == "Szukaj")
                txtSearch.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the search box above the tree inside the group box, with the Zapisz button in a
        /// fixed 30-pixel bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_grupa_wapro));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.butZapisz = new Telerik.WinControls.UI.RadButton();
            this.gBKat = new Telerik.WinControls.UI.RadGroupBox();
            this.rLCTree = new Telerik.WinControls.UI.RadLayoutControl();
            this.tVErpKat = new Telerik.WinControls.UI.RadTreeView();
            this.txtSearch = new Telerik.WinControls.UI.RadTextBox();
            this.layoutControlItem1 = new Telerik.WinControls.UI.LayoutControlItem();
            this.layoutControlItem2 = new Telerik.WinControls.UI.LayoutControlItem();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butZapisz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gBKat)).BeginInit();
            this.gBKat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rLCTree)).BeginInit();
            this.rLCTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tVErpKat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.butZapisz, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gBKat, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(664, 514);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new System.Drawing.Point(3, 487);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(75, 23);
            this.butZapisz.TabIndex = 1;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.ThemeName = "Windows11";
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // gBKat
            // 
            this.gBKat.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gBKat.Controls.Add(this.rLCTree);
            this.gBKat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gBKat.HeaderText = "Kategorie";
            this.gBKat.Location = new System.Drawing.Point(3, 3);
            this.gBKat.Name = "gBKat";
            this.gBKat.Size = new System.Drawing.Size(658, 478);
            this.gBKat.TabIndex = 2;
            this.gBKat.TabStop = false;
            this.gBKat.Text = "Kategorie Wapro";
            this.gBKat.ThemeName = "Windows11";
            // 
            // rLCTree
            // 
            this.rLCTree.Controls.Add(this.tVErpKat);
            this.rLCTree.Controls.Add(this.txtSearch);
            this.rLCTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rLCTree.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.rLCTree.Location = new System.Drawing.Point(2, 18);
            this.rLCTree.Name = "rLCTree";
            this.rLCTree.Size = new System.Drawing.Size(654, 458);
            this.rLCTree.TabIndex = 2;
            // 
            // tVErpKat
            // 
            this.tVErpKat.Location = new System.Drawing.Point(3, 37);
            this.tVErpKat.Name = "tVErpKat";
            this.tVErpKat.Size = new System.Drawing.Size(648, 418);
            this.tVErpKat.TabIndex = 1;
            this.tVErpKat.ThemeName = "Windows11";
            this.tVErpKat.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.tVSklepKat_NodeMouseClick);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(3, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(648, 20);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.Text = "Szukaj";
            this.txtSearch.ThemeName = "Windows11";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AssociatedControl = this.tVErpKat;
            this.layoutControlItem1.Bounds = new System.Drawing.Rectangle(0, 34, 654, 424);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AssociatedControl = this.txtSearch;
            this.layoutControlItem2.Bounds = new System.Drawing.Rectangle(0, 0, 654, 34);
            this.layoutControlItem2.ControlVerticalAlignment = Telerik.WinControls.UI.RadVerticalAlignment.Top;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "layoutControlItem2";
            // 
            // w_grupa_wapro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 514);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "w_grupa_wapro";
            this.Text = "Wybór grupy";
            this.ThemeName = "Windows11";
            this.Load += new System.EventHandler(this.w_grupa_wapro_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.butZapisz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gBKat)).EndInit();
            this.gBKat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rLCTree)).EndInit();
            this.rLCTree.ResumeLayout(false);
            this.rLCTree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tVErpKat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadButton butZapisz;
        private Telerik.WinControls.UI.RadGroupBox gBKat;
        private Telerik.WinControls.UI.RadTreeView tVErpKat;
        private Telerik.WinControls.UI.RadLayoutControl rLCTree;
        private Telerik.WinControls.UI.RadTextBox txtSearch;
        private Telerik.WinControls.UI.LayoutControlItem layoutControlItem1;
        private Telerik.WinControls.UI.LayoutControlItem layoutControlItem2;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
