// Stand-in for Telerik UI for WinForms, the less used controls of Telerik.WinControls.UI: list view,
// notify icon, desktop alert, task dialog, the rich text editor with its ribbon bar (a plain text box
// over the document's HTML) and the PDF viewer with its print document (no PDF renderer here: a loaded
// document is announced, nothing is drawn). Written from the program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.TaskDialog;
using Telerik.WinForms.Documents.Model;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.WinControls.UI
{
    // ---------------- list view ----------------

    public enum ListViewType { ListView, IconsView, DetailsView }

    public class ListViewDataItem : ListViewItem
    {
        public ListViewDataItem() { }
        public ListViewDataItem(string text) : base(text) { }
        public object Value { get; set; }
    }

    public class ListViewDataItemCollection : IEnumerable<ListViewDataItem>
    {
        readonly ListView owner;
        internal ListViewDataItemCollection(ListView owner) { this.owner = owner; }
        public int Count => owner.Items.Count;
        public ListViewDataItem this[int index] => (ListViewDataItem)owner.Items[index];
        public ListViewDataItem Add(string text) { var i = new ListViewDataItem(text); owner.Items.Add(i); return i; }
        public void Add(ListViewDataItem item) => owner.Items.Add(item);
        public void Remove(ListViewDataItem item) => owner.Items.Remove(item);
        public void Clear() => owner.Items.Clear();
        public IEnumerator<ListViewDataItem> GetEnumerator() => owner.Items.Cast<ListViewDataItem>().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item) { Item = item; }
        public ListViewDataItem Item { get; }
    }
    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public class RadListView : ListView, ISupportInitialize
    {
        ListViewType viewType;
        public RadListView() { View = View.List; MultiSelect = false; FullRowSelect = true; HideSelection = false; }
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;
        public new ListViewDataItemCollection Items => new ListViewDataItemCollection(this);
        public ListViewDataItem SelectedItem => SelectedItems.Count > 0 ? SelectedItems[0] as ListViewDataItem : null;
        public ListViewType ViewType
        {
            get => viewType;
            set { viewType = value; View = value == ListViewType.DetailsView ? View.Details : value == ListViewType.IconsView ? View.LargeIcon : View.List; }
        }
        public int ItemSpacing { get; set; }
        public bool AllowEdit { get => LabelEdit; set => LabelEdit = value; }
        public bool AllowRemove { get; set; } = true;
        public event ListViewItemEventHandler ItemMouseClick;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (GetItemAt(e.X, e.Y) is ListViewDataItem item) ItemMouseClick?.Invoke(this, new ListViewItemEventArgs(item));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && AllowRemove && SelectedItem != null) Items.Remove(SelectedItem);
            base.OnKeyDown(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The visual entry of a list as handed to formatting handlers.</summary>
    public class RadListVisualItem : LightVisualElement
    {
        public RadListDataItem Data { get; internal set; }
    }

    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem item) { VisualItem = item; }
        public RadListVisualItem VisualItem { get; }
    }

    // ---------------- notify icon and desktop alert ----------------

    public class RadNotifyIcon : Component
    {
        readonly NotifyIcon icon = new NotifyIcon();
        public RadNotifyIcon() { }
        public RadNotifyIcon(IContainer container) { container?.Add(this); }
        public string ThemeName { get; set; }
        public Icon TrayIcon { get => icon.Icon; set => icon.Icon = value; }
        public Icon BalloonIcon { get; set; }
        public bool ShowTrayIcon { get => icon.Visible; set => icon.Visible = value; }

        /// <summary>Shows the balloon over the tray icon.</summary>
        public void ShowBalloonTip(string title, string text, Icon balloonIcon = null)
        {
            icon.BalloonTipTitle = title ?? string.Empty;
            icon.BalloonTipText = text ?? string.Empty;
            icon.BalloonTipIcon = ToolTipIcon.Info;
            icon.ShowBalloonTip(5000);
        }

        public void ShowBalloonTip(string title, string text, Image image) => ShowBalloonTip(title, text, (Icon)null);

        /// <summary>Shows the balloon with its own icon for the given seconds (hidden again when autoHide is set).</summary>
        public void ShowBalloonTip(string title, string text, Icon balloonIcon, bool autoHide, int seconds)
        {
            BalloonIcon = balloonIcon;
            icon.BalloonTipTitle = title ?? string.Empty;
            icon.BalloonTipText = text ?? string.Empty;
            icon.BalloonTipIcon = ToolTipIcon.Info;
            icon.ShowBalloonTip(autoHide ? seconds * 1000 : int.MaxValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) icon.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DesktopAlertCaptionGrip : LightVisualElement { }
    public class DesktopAlertTextAndButtons : LightVisualElement { public LightVisualElement TextElement { get; } = new LightVisualElement(); }
    public class AlertWindowCaptionElement : LightVisualElement
    {
        public DesktopAlertCaptionGrip CaptionGrip { get; } = new DesktopAlertCaptionGrip();
        public DesktopAlertTextAndButtons TextAndButtonsElement { get; } = new DesktopAlertTextAndButtons();
    }
    public class RadDesktopAlertElement : LightVisualElement
    {
        public AlertWindowCaptionElement CaptionElement { get; } = new AlertWindowCaptionElement();
        public LightVisualElement ContentElement { get; } = new LightVisualElement();
    }
    public class DesktopAlertPopup
    {
        public RadDesktopAlertElement AlertElement { get; } = new RadDesktopAlertElement();
    }

    /// <summary>A small window at the bottom right of the screen that closes by itself.</summary>
    public class RadDesktopAlert : Component
    {
        public string ThemeName { get; set; }
        public string CaptionText { get; set; }
        public string ContentText { get; set; }
        public Image ContentImage { get; set; }
        /// <summary>Seconds before the alert closes.</summary>
        public int AutoCloseDelay { get; set; } = 10;
        public bool ShowPinButton { get; set; } = true;
        public bool ShowOptionsButton { get; set; } = true;
        public bool AutoSize { get; set; }
        public Size FixedSize { get; set; }
        public DesktopAlertPopup Popup { get; } = new DesktopAlertPopup();

        static Color Or(Color c, Color d) => c.IsEmpty ? d : c;

        public void Show()
        {
            var el = Popup.AlertElement;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual,
                BackColor = Or(el.BackColor, SystemColors.Info),
                Size = FixedSize.IsEmpty ? new Size(330, 110) : FixedSize
            };
            var caption = new Label
            {
                Dock = DockStyle.Top, Height = 24, Text = CaptionText, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold),
                BackColor = Or(el.CaptionElement.CaptionGrip.BackColor, SystemColors.ActiveCaption),
                ForeColor = Or(el.CaptionElement.TextAndButtonsElement.TextElement.ForeColor, SystemColors.ActiveCaptionText),
                TextAlign = ContentAlignment.MiddleLeft
            };
            var content = new Label
            {
                Dock = DockStyle.Fill, Text = ContentText, ForeColor = Or(el.ContentElement.ForeColor, SystemColors.InfoText),
                Image = ContentImage, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(ContentImage == null ? 4 : 40, 4, 4, 4)
            };
            form.Controls.Add(content);
            form.Controls.Add(caption);
            caption.Click += (s, e) => form.Close();
            content.Click += (s, e) => form.Close();
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            if (AutoCloseDelay > 0)
            {
                var t = new Timer { Interval = AutoCloseDelay * 1000 };
                t.Tick += (s, e) => { t.Dispose(); form.Close(); };
                t.Start();
            }
            form.FormClosed += (s, e) => form.Dispose();
            form.Show();
        }

        /// <summary>
        /// Hide has an empty body in this stub, so a shown alert stays until it is clicked or its
        /// AutoCloseDelay runs out. Telerik's RadDesktopAlert.Hide closes the alert that is
        /// showing.
        /// </summary>
        public void Hide() { }
    }

    // ---------------- task dialog ----------------

    public class RadRadioButtonElement : RadItem
    {
        public bool IsChecked { get; set; }
    }

    public class RadTaskDialogRadioButton : RadRadioButtonElement { }

    public class RadTaskDialogVerificationCheckBox : RadItem
    {
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckStateChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler CheckStateChanged;
    }

    public class RadTaskDialogButton : RadItem
    {
        public DialogResult DialogResult { get; set; } = DialogResult.OK;
    }

    /// <summary>A collection of items of one kind that also takes other items (as the owner's collections do).</summary>
    public class RadItemOwnerGenericCollection<T> : RadItemCollection where T : RadItem
    {
    }

    public class RadTaskDialogIcon
    {
        public static RadTaskDialogIcon Information => new RadTaskDialogIcon(SystemIcons.Information);
        public static RadTaskDialogIcon Warning => new RadTaskDialogIcon(SystemIcons.Warning);
        public static RadTaskDialogIcon Error => new RadTaskDialogIcon(SystemIcons.Error);
        public static RadTaskDialogIcon ShieldSuccessGreenBar => new RadTaskDialogIcon(SystemIcons.Shield);
        RadTaskDialogIcon(Icon icon) { Image = icon.ToBitmap(); }
        public Image Image { get; set; }
        /// <summary>The picture shown; an SVG image is drawn from its raster copy.</summary>
        public Image SvgImage { get => Image; set { if (value != null) Image = value; } }
        public static Image GetSvgImage(RadTaskDialogIconImage icon, Size size) => new Bitmap(SystemIcons.Shield.ToBitmap(), size);
    }

    public enum RadTaskDialogStartupLocation { CenterScreen, CenterOwner, Manual }

    public class RadTaskDialogPage
    {
        public string Caption { get; set; }
        public string Heading { get; set; }
        public string Text { get; set; }
        public RadTaskDialogIcon Icon { get; set; }
        public RadItemOwnerGenericCollection<RadTaskDialogRadioButton> RadioButtons { get; set; } = new RadItemOwnerGenericCollection<RadTaskDialogRadioButton>();
        public RadTaskDialogVerificationCheckBox Verification { get; set; }
        public RadItemOwnerGenericCollection<RadTaskDialogButton> CommandAreaButtons { get; } = new RadItemOwnerGenericCollection<RadTaskDialogButton>();
        public RadTaskDialogButton DefaultButton { get; set; }
    }

    /// <summary>Shows a page as a modal dialog: heading, text, radio choices, a check box and buttons.</summary>
    public static class RadTaskDialog
    {
        public static DialogResult ShowDialog(RadTaskDialogPage page, RadTaskDialogStartupLocation location = RadTaskDialogStartupLocation.CenterOwner)
        {
            using (var form = new Form
            {
                Text = page.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
                StartPosition = location == RadTaskDialogStartupLocation.CenterScreen ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ShowInTaskbar = false
            })
            {
                var flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12), WrapContents = false, MaximumSize = new Size(480, 0) };
                if (page.Icon?.Image != null) flow.Controls.Add(new PictureBox { Image = page.Icon.Image, SizeMode = PictureBoxSizeMode.AutoSize });
                if (!string.IsNullOrEmpty(page.Heading)) flow.Controls.Add(new Label { Text = page.Heading, AutoSize = true, MaximumSize = new Size(450, 0), Font = new Font(SystemFonts.DefaultFont.FontFamily, 10f, FontStyle.Bold) });
                if (!string.IsNullOrEmpty(page.Text)) flow.Controls.Add(new Label { Text = page.Text, AutoSize = true, MaximumSize = new Size(450, 0) });
                foreach (var rb in page.RadioButtons.OfType<RadRadioButtonElement>())
                {
                    var item = rb;
                    var r = new RadioButton { Text = item.Text, AutoSize = true, Checked = item.IsChecked };
                    r.CheckedChanged += (s, e) => item.IsChecked = r.Checked;
                    flow.Controls.Add(r);
                }
                if (page.Verification != null)
                {
                    var v = page.Verification;
                    var c = new CheckBox { Text = v.Text, AutoSize = true, Checked = v.Checked };
                    c.CheckedChanged += (s, e) => v.Checked = c.Checked;
                    flow.Controls.Add(c);
                }
                var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right };
                var result = DialogResult.Cancel;
                var list = page.CommandAreaButtons.OfType<RadTaskDialogButton>().ToList();
                if (list.Count == 0) list.Add(new RadTaskDialogButton { Text = "OK" });
                foreach (var b in list)
                {
                    var item = b;
                    var btn = new Button { Text = item.Text, AutoSize = true };
                    btn.Click += (s, e) => { item.PerformClick(); result = item.DialogResult; form.Close(); };
                    buttons.Controls.Add(btn);
                    if (item == page.DefaultButton) form.AcceptButton = btn;
                }
                flow.Controls.Add(buttons);
                form.Controls.Add(flow);
                form.ShowDialog(Form.ActiveForm);
                return result;
            }
        }
    }

    // ---------------- rich text editor ----------------

    public class RichTextBoxElement : VisualElement { }

    /// <summary>Edits the document as its HTML text (no layout engine here).</summary>
    public class RadRichTextEditor : TextBox
    {
        RadDocument document = new RadDocument();
        public RadRichTextEditor() { Multiline = true; ScrollBars = ScrollBars.Both; WordWrap = true; AcceptsReturn = true; AcceptsTab = true; }
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RichTextBoxElement RichTextBoxElement { get; } = new RichTextBoxElement();
        public RadDocument Document
        {
            get { document.Html = Text; return document; }
            set { document = value ?? new RadDocument(); Text = document.Html ?? string.Empty; }
        }
    }

    public class RadRibbonBar : VisualElement
    {
        public bool IsMinimized { get; set; }
    }

    /// <summary>The editor's tool bar: shows the quick access items as buttons.</summary>
    public class RichTextEditorRibbonBar : ToolStrip
    {
        readonly RadRibbonBar ribbon = new RadRibbonBar();
        public RichTextEditorRibbonBar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            QuickAccessToolBarItems.Changed += (s, e) => Rebuild();
        }
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RichTextBoxElement RichTextBoxElement { get; set; }
        public RadItemCollection QuickAccessToolBarItems { get; } = new RadItemCollection();
        public RadElement GetChildAt(int index) => index == 0 ? ribbon : null;

        void Rebuild()
        {
            Items.Clear();
            Items.AddRange(RadDropDownMenu.ToStrip(QuickAccessToolBarItems).Select(t =>
            {
                if (!(t is ToolStripMenuItem m)) return t;
                var b = new ToolStripButton(m.Text, m.Image) { Enabled = m.Enabled };
                b.Click += (s, e) => m.PerformClick();
                return (ToolStripItem)b;
            }).ToArray());
        }
    }

    public class RadRibbonFormBehavior : Component
    {
        public Form Form { get; set; }
        public Control RibbonBar { get; set; }
    }

    // ---------------- PDF viewer ----------------

    /// <summary>The viewer's element: what the loaded-document event hands on. It knows the document's
    /// pages and their sizes; drawing a page needs a PDF renderer, which this stand-in does not have.</summary>
    public class RadPdfViewerElement : VisualElement
    {
        public string DocumentPath { get; internal set; }
        public RadFixedDocument Document { get; internal set; }
        public bool PrintScalePageToPaperSize { get; set; }

        /// <summary>
        /// Telerik's ExportPage returns the page drawn as an image at the given scale. This stub
        /// always throws, whatever page, scale or format it is given.
        /// </summary>
        public Image ExportPage(int pageNumber, double scaleFactor, bool useAntiAliasing, System.Drawing.Imaging.ImageFormat format)
            => throw new NotSupportedException("No PDF renderer is available to draw page " + pageNumber + " of " + DocumentPath + ".");

        /// <summary>Counts the pages of a PDF file and takes their size from its first media box (pages kept
        /// in compressed object streams are not seen).</summary>
        internal static RadFixedDocument ReadPages(string path)
        {
            var doc = new RadFixedDocument();
            var text = System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));
            var b = System.Text.RegularExpressions.Regex.Match(text, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
            int pages = System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])").Count;
            for (int i = 0; i < pages; i++)
            {
                var page = doc.Pages.AddPage();
                if (b.Success)
                {
                    double Num(int g) => double.Parse(b.Groups[g].Value, System.Globalization.CultureInfo.InvariantCulture);
                    page.Size = new System.Windows.Size((Num(3) - Num(1)) * 96 / 72, (Num(4) - Num(2)) * 96 / 72);
                }
            }
            return doc;
        }
    }

    /// <summary>Takes a PDF and announces it as loaded; this stand-in has no PDF renderer to draw it.</summary>
    public class RadPdfViewer : Control, ISupportInitialize
    {
        public RadPdfViewerElement PdfViewerElement { get; } = new RadPdfViewerElement();
        public string ThemeName { get; set; }
        public event EventHandler DocumentLoaded;

        public void LoadDocument(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException(path);
            PdfViewerElement.DocumentPath = path;
            PdfViewerElement.Document = RadPdfViewerElement.ReadPages(path);
            DocumentLoaded?.Invoke(PdfViewerElement, EventArgs.Empty);
        }

        public void LoadDocument(Stream stream)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            using (var f = File.Create(path)) stream.CopyTo(f);
            LoadDocument(path);
        }

        public void LoadElementTree() { }

        /// <summary>Printing draws the pages, which needs the PDF renderer this stand-in lacks.</summary>
        public void Print() => throw new NotSupportedException("No PDF renderer is available to print " + PdfViewerElement.DocumentPath + ".");
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A print document for the associated viewer; a PDF viewer's pages cannot be drawn here, so
    /// printing one fails instead of sending blank pages.</summary>
    public class RadPrintDocument : PrintDocument
    {
        public object AssociatedObject { get; set; }
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (AssociatedObject is RadPdfViewerElement pdf)
                throw new NotSupportedException("No PDF renderer is available to print " + pdf.DocumentPath + ".");
            base.OnBeginPrint(e);
        }
        public bool Landscape
        {
            get => DefaultPageSettings.Landscape;
            set => DefaultPageSettings.Landscape = value;
        }
        public PaperSize PaperSize
        {
            get => DefaultPageSettings.PaperSize;
            set { if (value != null) DefaultPageSettings.PaperSize = value; }
        }
        public Margins Margins
        {
            get => DefaultPageSettings.Margins;
            set => DefaultPageSettings.Margins = value;
        }
    }
}

namespace Telerik.WinControls.UI.TaskDialog
{
    public enum RadTaskDialogIconImage { None, FlatInformation, FlatWarning, FlatError, FlatShieldQuestion, FlatShieldSuccess, FlatShieldWarning, FlatShieldError, FlatShield }
}
