// Stand-in for Telerik UI for WinForms, the plain controls of Telerik.WinControls.UI (forms, buttons,
// labels, text boxes, check boxes, panels, drop-down lists, tree view, page views, waiting bar, menus,
// layout control): each is the System.Windows.Forms control it looks like, with the members the
// program calls. Written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>The element at the root of a control: the values set on it are kept.</summary>
    public class RootRadElement : VisualElement { }

    /// <summary>
    /// BeginInit and EndInit are empty in RadForm and in every control below that has them, so
    /// nothing is held back between the two calls. The one exception is RadLayoutControl, whose
    /// EndInit runs a layout pass.
    /// </summary>
    public class RadForm : Form, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButtonElement : LightVisualElement
    {
        public ElementShape Shape { get; set; }
        public FillPrimitive ButtonFillElement { get; } = new FillPrimitive();
        public BorderPrimitive BorderElement { get; } = new BorderPrimitive();
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();
        public RadButton()
        {
            ButtonElement.MirrorTo(this);
            ButtonElement.ButtonFillElement.MirrorTo(this);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabelElement : LightVisualElement
    {
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { AutoSize = true; LabelElement.MirrorTo(this); }
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        /// <summary>
        /// AutoScroll is only stored. Text too long for the label is never scrolled.
        /// </summary>
        public bool AutoScroll { get; set; }
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadLabelElement LabelElement { get; } = new RadLabelElement();
        public void BeginInit() { }
        public void EndInit() { }
    }


    public class RadTextBox : TextBox, ISupportInitialize
    {
        string lastText = string.Empty;
        bool reverting;
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>Grey text shown while the box is empty.</summary>
        public string NullText { get; set; }
        public event TextChangingEventHandler TextChanging;

        /// <summary>
        /// In this stub, TextChanging is raised only after the box already holds the new text,
        /// unlike Telerik, which raises it before the change. When a handler cancels, the stub
        /// writes the previous text back while the reverting flag is set, so neither TextChanging
        /// nor TextChanged is raised for the write-back. The cancelled edit raises no TextChanged
        /// either.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (reverting) return;
            if (TextChanging != null)
            {
                var args = new TextChangingEventArgs(lastText, Text);
                TextChanging(this, args);
                if (args.Cancel)
                {
                    reverting = true;
                    try { Text = lastText; } finally { reverting = false; }
                    return;
                }
            }
            lastText = Text;
            base.OnTextChanged(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The grey NullText is painted on top of the native paint only while the box is empty
            // and unfocused. Once the box gets focus, the hint disappears at the next repaint.
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(NullText) && !Focused)
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, NullText, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupBoxElement : VisualElement
    {
        /// <summary>The frame's content: its fill, then its border.</summary>
        public RadElement Content { get; } = new RadElement();
        public GroupBoxElement()
        {
            Content.Add(new FillPrimitive());
            Content.Add(new BorderPrimitive());
        }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public GroupBoxElement GroupBoxElement { get; } = new GroupBoxElement();
        /// <summary>The caption drawn in the frame.</summary>
        public string HeaderText { get => Text; set => Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public ToggleState ToggleState { get; }
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class CheckStateChangingEventArgs : CancelEventArgs
    {
        public ToggleState OldValue { get; }
        public ToggleState NewValue { get; }
        public CheckStateChangingEventArgs(ToggleState oldValue, ToggleState newValue) { OldValue = oldValue; NewValue = newValue; }
    }
    public delegate void CheckStateChangingEventHandler(object sender, CheckStateChangingEventArgs args);

    static class Toggle
    {
        public static ToggleState From(CheckState s) => s == CheckState.Checked ? ToggleState.On : s == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
        public static CheckState To(ToggleState s) => s == ToggleState.On ? CheckState.Checked : s == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
    }

    /// <summary>A button that stays pressed: a check box drawn as a button.</summary>
    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        public RadToggleButton() { Appearance = Appearance.Button; }
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// The Indeterminate state maps to CheckState.Indeterminate and back, so a three-state
        /// value survives a round trip through this property.
        /// </summary>
        public ToggleState ToggleState { get => Toggle.From(CheckState); set => CheckState = Toggle.To(value); }
        public bool IsChecked { get => Checked; set => Checked = value; }
        /// <summary>A read-only box does not change when clicked.</summary>
        public bool ReadOnly { get => !AutoCheck; set => AutoCheck = !value; }
        public event StateChangedEventHandler ToggleStateChanged;
        public event CheckStateChangingEventHandler CheckStateChanging;

        /// <summary>
        /// CheckStateChanging is raised only for a click on a box that is not read-only. It is
        /// never raised when code sets Checked, CheckState or ToggleState. The proposed next state
        /// is only ever On or Off: a checked box proposes Off and any other state proposes On.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (CheckStateChanging != null && AutoCheck)
            {
                var next = CheckState == CheckState.Checked ? ToggleState.Off : ToggleState.On;
                var args = new CheckStateChangingEventArgs(ToggleState, next);
                CheckStateChanging(this, args);
                if (args.Cancel) return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : RadToggleButton
    {
        public RadCheckBox() { Appearance = Appearance.Normal; }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public bool IsChecked { get => Checked; set => Checked = value; }
        public ToggleState ToggleState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        public event EventHandler CheckStateChanged;
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanelElement : VisualElement
    {
        public BorderPrimitive PanelBorder { get; } = new BorderPrimitive();
        public FillPrimitive PanelFill { get; } = new FillPrimitive();
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadPanelElement PanelElement { get; } = new RadPanelElement();
        public RadPanel() { PanelElement.PanelFill.MirrorTo(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPictureBox : PictureBox { }

    public class RadProgressBar : ProgressBar, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        /// <summary>The first (main) progress value.</summary>
        public int Value1 { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public void BeginInit() { }
        public void EndInit() { }
        // Text that doesn't parse in the picker's format (designer text like "14.09.2023") leaves the value as it is.
        public override string Text { get => base.Text; set { try { base.Text = value; } catch (FormatException) { } } }
    }

    // ---------------- lists ----------------

    /// <summary>One entry of a drop-down list: its text, value and the bound item it came from.</summary>
    public class RadListDataItem : RadItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        object value;
        public object Value { get => value ?? (DataBoundItem == null ? Text : null); set => this.value = value; }
        public object DataBoundItem { get; internal set; }
        public bool Selected { get; set; }
        public int Index => Owner?.IndexOf(this) ?? -1;
        internal RadListDataItemCollection Owner;
        public override string ToString() => Text;
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        public RadCheckedListDataItem() { }
        public RadCheckedListDataItem(string text) : base(text) { }
        public RadCheckedListDataItem(string text, bool isChecked) : base(text) { Checked = isChecked; }
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Owner?.OnChanged(); }
        }
        public ToggleState CheckState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public RadListDataItem Add(string text) { var i = new RadListDataItem(text); Add(i); return i; }
        public void AddRange(IEnumerable<RadListDataItem> items) { foreach (var i in items) Add(i); }
        public void AddRange(params string[] texts) { foreach (var t in texts) Add(t); }
        protected override void InsertItem(int index, RadListDataItem item) { item.Owner = this; base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, RadListDataItem item) { item.Owner = this; base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { foreach (var i in this) i.Owner = null; base.ClearItems(); OnChanged(); }
    }

    /// <summary>Fills a list's items from a data source through its display and value members.</summary>
    static class ListBinding
    {
        public static List<object> Items(object dataSource, string dataMember)
        {
            var list = ListBindingHelper.GetList(dataSource, dataMember ?? string.Empty);
            var res = new List<object>();
            if (list is IEnumerable e) foreach (var o in e) res.Add(o);
            return res;
        }

        public static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item;
            var p = TypeDescriptor.GetProperties(item).Find(member, true);
            return p == null ? item : p.GetValue(item);
        }

        public static void Fill(RadListDataItemCollection items, object dataSource, string dataMember, string display, string value, Func<RadListDataItem> make)
        {
            items.Clear();
            if (dataSource == null) return;
            foreach (var o in Items(dataSource, dataMember))
            {
                var i = make();
                i.DataBoundItem = o;
                i.Text = Convert.ToString(Member(o, display));
                i.Value = Member(o, value);
                items.Add(i);
            }
        }
    }

    public delegate void PositionChangedEventHandler(object sender, Data.PositionChangedEventArgs e);

    /// <summary>A combo box whose entries are RadListDataItems, bound or added by hand.</summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        readonly RadListDataItemCollection items = new RadListDataItemCollection();
        object dataSource;
        string dataMember, displayMember, valueMember;
        bool syncing;

        public RadDropDownList()
        {
            base.DropDownStyle = ComboBoxStyle.DropDown;
            items.Changed += (s, e) => Sync();
        }

        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// DropDownAnimationEnabled and NullText are only stored here. The list opens without
        /// animation, and no hint text is drawn when nothing is selected, unlike Telerik's
        /// drop-down list, which shows its NullText in that case.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public string NullText { get; set; }

        public new RadListDataItemCollection Items => items;

        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public new object DataSource { get => dataSource; set { dataSource = value; Rebind(); } }
        public string DataMember { get => dataMember; set { dataMember = value; Rebind(); } }
        public new string DisplayMember { get => displayMember; set { displayMember = value; Rebind(); } }
        public new string ValueMember { get => valueMember; set { valueMember = value; Rebind(); } }

        void Rebind()
        {
            if (dataSource is IBindingList bl)
            {
                bl.ListChanged -= OnSourceChanged;
                bl.ListChanged += OnSourceChanged;
            }
            ListBinding.Fill(items, dataSource, dataMember, displayMember, valueMember, () => new RadListDataItem());
            if (items.Count > 0 && dataSource != null) SelectedIndex = 0;
        }

        void OnSourceChanged(object sender, ListChangedEventArgs e)
        {
            var keep = SelectedValue;
            ListBinding.Fill(items, dataSource, dataMember, displayMember, valueMember, () => new RadListDataItem());
            SelectedValue = keep;
        }

        void Sync()
        {
            syncing = true;
            try
            {
                var sel = base.SelectedItem;
                base.Items.Clear();
                foreach (var i in items) base.Items.Add(i);
                if (sel != null && items.Contains(sel as RadListDataItem)) base.SelectedItem = sel;
            }
            finally { syncing = false; }
        }

        public new RadListDataItem SelectedItem
        {
            get => base.SelectedItem as RadListDataItem;
            set => base.SelectedItem = value;
        }

        public new object SelectedValue
        {
            get => SelectedItem?.Value;
            set
            {
                var hit = items.FirstOrDefault(i => Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString()));
                if (hit != null) SelectedItem = hit;
                else if (value == null) SelectedIndex = -1;
            }
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;
        public new event EventHandler SelectedValueChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing) return;
            foreach (var i in items) i.Selected = ReferenceEquals(i, base.SelectedItem);
            SelectedIndexChanged?.Invoke(this, new Data.PositionChangedEventArgs(SelectedIndex));
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A box that lists the checked entries and drops down a checked list to pick them.</summary>
    public class RadCheckedDropDownList : Control, ISupportInitialize
    {
        readonly RadListDataItemCollection items = new RadListDataItemCollection();
        readonly ToolStripDropDown drop = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
        object dataSource;
        string displayMember, valueMember;
        bool filling;

        public RadCheckedDropDownList()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(125, 20);
            BackColor = SystemColors.Window;
            drop.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false });
            list.ItemCheck += (s, e) =>
            {
                if (filling) return;
                if (items[e.Index] is RadCheckedListDataItem ci) ci.Checked = e.NewValue == CheckState.Checked;
            };
            items.Changed += (s, e) => Invalidate();
        }

        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RadListDataItemCollection Items => items;
        public IEnumerable<RadCheckedListDataItem> CheckedItems => items.OfType<RadCheckedListDataItem>().Where(i => i.Checked).ToList();

        public object DataSource { get => dataSource; set { dataSource = value; Rebind(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; Rebind(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; Rebind(); } }
        void Rebind() => ListBinding.Fill(items, dataSource, null, displayMember, valueMember, () => new RadCheckedListDataItem());

        public override string Text
        {
            get => string.Join(";", CheckedItems.Select(i => i.Text));
            // Setting Text is ignored, so checking entries is the only way to change what the box
            // shows. The text is always the checked entries' texts joined by semicolons; for
            // example, checked "A" and "C" read "A;C".
            set { }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var arrow = new Rectangle(Width - 16, 0, 16, Height);
            ControlPaint.DrawComboButton(e.Graphics, arrow, Enabled ? ButtonState.Flat : ButtonState.Inactive);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(2, 0, Width - 20, Height), Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled) return;
            filling = true;
            try
            {
                list.Items.Clear();
                foreach (var i in items) list.Items.Add(i.Text, i is RadCheckedListDataItem c && c.Checked);
            }
            finally { filling = false; }
            var host = (ToolStripControlHost)drop.Items[0];
            host.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(20, items.Count * list.ItemHeight + 6)));
            drop.Show(this, new Point(0, Height));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // ---------------- tree ----------------

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode() { }
        public RadTreeNode(string text) : base(text) { }
        public new RadTreeNodeCollection Nodes => new RadTreeNodeCollection(base.Nodes);
        public new RadTreeNode Parent => base.Parent as RadTreeNode;
        public bool Expanded
        {
            get => IsExpanded;
            set { if (value) Expand(); else Collapse(); }
        }
        public object Value { get; set; }
    }

    /// <summary>The nodes under a tree or a node, seen as RadTreeNodes.</summary>
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        readonly TreeNodeCollection inner;
        internal RadTreeNodeCollection(TreeNodeCollection inner) { this.inner = inner; }
        public int Count => inner.Count;
        public RadTreeNode this[int index] => (RadTreeNode)inner[index];
        public RadTreeNode this[string key] => inner[key] as RadTreeNode;
        public void Add(RadTreeNode node) => inner.Add(node);
        public RadTreeNode Add(string text) { var n = new RadTreeNode(text); inner.Add(n); return n; }
        public void AddRange(params RadTreeNode[] nodes) => inner.AddRange(nodes);
        public void Remove(RadTreeNode node) => inner.Remove(node);
        public void Clear() => inner.Clear();
        public bool Contains(RadTreeNode node) => inner.Contains(node);
        public IEnumerator<RadTreeNode> GetEnumerator() => inner.Cast<RadTreeNode>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeNode Node { get; }
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
    }

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        /// <summary>
        /// SpacingBetweenNodes is only stored. Rows keep the native TreeView height, unlike
        /// Telerik's tree view, which adds this space between nodes.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }
        public new RadTreeNodeCollection Nodes => new RadTreeNodeCollection(base.Nodes);
        public new RadTreeNode SelectedNode { get => base.SelectedNode as RadTreeNode; set => base.SelectedNode = value; }
        public new event TreeViewEventHandler NodeMouseClick;

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Node is RadTreeNode n)
            {
                base.SelectedNode = n;
                NodeMouseClick?.Invoke(this, new RadTreeViewEventArgs(n));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // ---------------- pages ----------------

    public class RadPageViewPage : TabPage
    {
        /// <summary>
        /// Image, ItemSize and SvgImageXml are only stored. Tab headers show the page's text alone,
        /// unlike Telerik's page view, which draws the page image in the page's item.
        /// </summary>
        public Image Image { get; set; }
        public SizeF ItemSize { get; set; }
        public string SvgImageXml { get; set; }
        public string Title { get => Text; set => Text = value; }
    }

    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        readonly TabControl owner;
        internal RadPageViewPageCollection(TabControl owner) { this.owner = owner; }
        public int Count => owner.TabPages.Count;
        public RadPageViewPage this[int index] => (RadPageViewPage)owner.TabPages[index];
        public void Add(RadPageViewPage page) => owner.TabPages.Add(page);
        public void Remove(RadPageViewPage page) => owner.TabPages.Remove(page);
        public IEnumerator<RadPageViewPage> GetEnumerator() => owner.TabPages.Cast<RadPageViewPage>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RadPageView : TabControl, ISupportInitialize
    {
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public RadPageViewPageCollection Pages => new RadPageViewPageCollection(this);
        public RadPageViewPage SelectedPage { get => SelectedTab as RadPageViewPage; set => SelectedTab = value; }
        public event EventHandler SelectedPageChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A page view whose page headers are its navigation items.</summary>
    public class RadNavigationView : RadPageView
    {
        /// <summary>
        /// HeaderHeight is only stored and does not change the height of the tab strip.
        /// </summary>
        public int HeaderHeight { get; set; }
    }

    // ---------------- waiting bar ----------------

    public class RadWaitingBarElement : VisualElement { public int WaitingSpeed { get; set; } = 90; }
    public class WaitingBarContentElement : VisualElement { public WaitingBarStyles WaitingStyle { get; set; } }
    public class WaitingBarSeparatorElement : VisualElement { public bool Dash { get; set; } = true; }
    public class WaitingBarTextElement : VisualElement { public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter; }

    public class BaseWaitingBarIndicatorElement : VisualElement
    {
        public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
        public System.Drawing.Text.TextRenderingHint DisabledTextRenderingHint { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
    }
    public class DotsSpinnerWaitingBarIndicatorElement : BaseWaitingBarIndicatorElement { }
    public class DotsRingWaitingBarIndicatorElement : BaseWaitingBarIndicatorElement { }

    /// <summary>A busy indicator: while waiting, dots turn round and the text (if shown) is drawn.</summary>
    public class RadWaitingBar : Control, ISupportInitialize
    {
        readonly Timer timer = new Timer();
        readonly RadWaitingBarElement element = new RadWaitingBarElement();
        readonly WaitingBarContentElement content = new WaitingBarContentElement();
        readonly WaitingBarTextElement textElement = new WaitingBarTextElement();
        int phase;

        public RadWaitingBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            element.Add(content).Add(new WaitingBarSeparatorElement());
            var indicators = element.Add(new RadElement());
            indicators.Add(new RadElement());
            indicators.Add(textElement);
            Size = new Size(130, 24);
            timer.Tick += (s, e) => { phase = (phase + 1) % 8; Invalidate(); };
        }

        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public Control AssociatedControl { get; set; }
        public bool ShowText { get; set; }
        public Size WaitingIndicatorSize { get; set; } = new Size(50, 14);
        public List<BaseWaitingBarIndicatorElement> WaitingIndicators { get; } = new List<BaseWaitingBarIndicatorElement>();
        public int WaitingSpeed { get => element.WaitingSpeed; set => element.WaitingSpeed = value; }
        public WaitingBarStyles WaitingStyle { get => content.WaitingStyle; set => content.WaitingStyle = value; }
        public bool IsWaiting { get; private set; }
        public RadElement GetChildAt(int index) => index == 0 ? element : null;

        /// <summary>
        /// The tick interval is 200 ms minus the speed, where the speed is capped at 185, and the
        /// interval never falls below 15 ms. For example, the default speed of 90 gives a step
        /// every 110 ms, and any speed of 185 or more gives 15 ms.
        /// </summary>
        public void StartWaiting()
        {
            IsWaiting = true;
            timer.Interval = Math.Max(15, 200 - Math.Min(185, WaitingSpeed));
            timer.Start();
            Invalidate();
        }

        public void StopWaiting()
        {
            IsWaiting = false;
            timer.Stop();
            Invalidate();
        }

        public void ResetWaiting() { phase = 0; Invalidate(); }

        /// <summary>
        /// This stub always draws the same ring of eight dots, whatever WaitingStyle or
        /// WaitingIndicators hold, unlike Telerik's waiting bar, where WaitingStyle selects the
        /// animation drawn. Each dot's alpha rises with its distance behind the current phase. For
        /// example, with phase 0, dot 0 gets alpha 40 and dot 7 gets 40 + 215 = 255.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int d = Math.Max(3, Math.Min(Width, Height) / 8);
            var c = new PointF(Width / 2f, Height / 2f);
            float r = Math.Min(Width, Height) / 2f - d;
            if (IsWaiting)
                for (int i = 0; i < 8; i++)
                {
                    double a = Math.PI * 2 * i / 8;
                    int alpha = 40 + 215 * ((i - phase + 8) % 8) / 7;
                    using (var b = new SolidBrush(Color.FromArgb(alpha, 30, 120, 200)))
                        g.FillEllipse(b, c.X + (float)(r * Math.Cos(a)) - d / 2f, c.Y + (float)(r * Math.Sin(a)) - d / 2f, d, d);
                }
            string text = !string.IsNullOrEmpty(textElement.Text) ? textElement.Text : Text;
            if (ShowText && !string.IsNullOrEmpty(text))
                TextRenderer.DrawText(g, text, textElement.Font ?? Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // ---------------- menus ----------------

    public class RadMenuItemBase : RadItem
    {
        public RadItemCollection Items { get; } = new RadItemCollection();
    }

    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public bool IsChecked { get; set; }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase { }

    /// <summary>A drop-down menu of RadItems, shown through a ContextMenuStrip.</summary>
    public class RadDropDownMenu : Component
    {
        public RadItemCollection Items { get; } = new RadItemCollection();

        internal static ToolStripItem[] ToStrip(IEnumerable<RadItem> items)
        {
            var res = new List<ToolStripItem>();
            foreach (var i in items)
            {
                if (i.Visibility != ElementVisibility.Visible) continue;
                if (i is RadMenuSeparatorItem) { res.Add(new ToolStripSeparator()); continue; }
                var t = new ToolStripMenuItem(i.Text, i.Image) { ToolTipText = i.ToolTipText, Enabled = i.Enabled };
                if (i is RadMenuItem m)
                {
                    t.Checked = m.IsChecked;
                    if (m.Items.Count > 0) t.DropDownItems.AddRange(ToStrip(m.Items));
                }
                var src = i;
                t.Click += (s, e) => src.PerformClick();
                res.Add(t);
            }
            return res.ToArray();
        }

        /// <summary>
        /// The strip is disposed only after it has closed, and the dispose is posted through
        /// BeginInvoke so that it runs after the close has finished. The overload that takes a
        /// screen point below does not dispose its strip.
        /// </summary>
        public void Show(Control control, Point location)
        {
            var strip = new ContextMenuStrip();
            strip.Items.AddRange(ToStrip(Items));
            strip.Closed += (s, e) => strip.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }

        public void Show(Point screenLocation)
        {
            var strip = new ContextMenuStrip();
            strip.Items.AddRange(ToStrip(Items));
            strip.Show(screenLocation);
        }
    }

    public class RadContextMenu : RadDropDownMenu
    {
        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }
    }

    // ---------------- layout control ----------------

    public class LayoutControlItem : RadItem
    {
        public Control AssociatedControl { get; set; }
        public Rectangle Bounds { get; set; }
        public RadVerticalAlignment ControlVerticalAlignment { get; set; }
    }

    public enum RadVerticalAlignment { Top, Center, Bottom, Stretch }

    /// <summary>Places each item's control in the item's bounds, scaled with the control's size.</summary>
    public class RadLayoutControl : Panel, ISupportInitialize
    {
        public RadItemCollection Items { get; } = new RadItemCollection();
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;

        /// <summary>
        /// Item bounds are treated as a design grid and stretched to fill the client area. For
        /// example, items reaching x 200 in a control 400 wide get sx = 2, so an item at x 50 and
        /// width 100 lands at x 100 and width 200. Controls that are not auto-sized, and tree and
        /// list views, fill their cell inset by 2 pixels. Other controls keep their own height and
        /// are placed at the top, bottom or middle of the cell according to the item's vertical
        /// alignment.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var lis = Items.OfType<LayoutControlItem>().Where(i => i.AssociatedControl != null).ToList();
            if (lis.Count == 0) return;
            int w = Math.Max(1, lis.Max(i => i.Bounds.Right)), h = Math.Max(1, lis.Max(i => i.Bounds.Bottom));
            float sx = ClientSize.Width / (float)w, sy = ClientSize.Height / (float)h;
            foreach (var i in lis)
            {
                var b = i.Bounds;
                var r = new Rectangle((int)(b.X * sx), (int)(b.Y * sy), (int)(b.Width * sx), (int)(b.Height * sy));
                var c = i.AssociatedControl;
                if (!c.AutoSize || c is TreeView || c is ListView) { c.Bounds = Rectangle.Inflate(r, -2, -2); continue; }
                int y = i.ControlVerticalAlignment == RadVerticalAlignment.Top ? r.Y + 2
                    : i.ControlVerticalAlignment == RadVerticalAlignment.Bottom ? r.Bottom - c.Height - 2
                    : r.Y + (r.Height - c.Height) / 2;
                c.Bounds = new Rectangle(r.X + 2, y, r.Width - 4, c.Height);
            }
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>Kinds of label printer, as the program names them in this namespace (1 Zebra, 2 laser, 3 thermal).</summary>
    public enum TypePrinter { Zebra = 1, Laser = 2, Termical = 3 }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public int Position { get; }
        public PositionChangedEventArgs(int position) { Position = position; }
    }
}
