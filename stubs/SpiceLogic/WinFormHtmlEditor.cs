// Stand-in for SpiceLogic's WinForms HTML editor (SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor
// and its option classes; no registry serves it). The editor is a renderer of HTML and is not
// rebuilt: this control edits the HTML source as text in a TextBox under the two toolbars and the
// footer toolbar that the program's designer fills; BodyHtml is what lies between <body> and </body>.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SpiceLogic.HtmlEditorControl.Domain.DesignTime
{
    public class DictionaryFileInfo
    {
        public string AffixFilePath { get; set; }
        public string DictionaryFilePath { get; set; }
        public bool EnableUserDictionary { get; set; }
        public string UserDictionaryFilePath { get; set; }
    }
}

namespace SpiceLogic.HtmlEditorControl.Domain.BOs.UserOptions
{
    public class FTPSettings
    {
        public enum ConnectionModes { Active, Passive }

        public ConnectionModes ConnectionMode { get; set; }
        public string Host { get; set; }
        public string Password { get; set; }
        public int? Port { get; set; }
        public string RemoteFolderPath { get; set; }
        public int Timeout { get; set; }
        public string UrlOfTheRemoteFolderPath { get; set; }
        public string UserName { get; set; }
    }

    public class EditorOptions
    {
        public bool ConvertFileUrlsToLocalPaths { get; set; }
        public string CustomDOCTYPE { get; set; }
        public Font FooterTagNavigatorFont { get; set; }
        public Color FooterTagNavigatorTextColor { get; set; }
        public FTPSettings FTPSettingsForRemoteResources { get; } = new FTPSettings();
    }

    public class SpellCheckOptions
    {
        public string CurlyUnderlineImageFilePath { get; set; }
        public DesignTime.DictionaryFileInfo DictionaryFile { get; set; }
        public string NHunspellDllFolderPath { get; set; }
        public string WaitAlertMessage { get; set; }
    }

    public class ToolbarItemOverrider
    {
        public event EventHandler SaveButtonClicked;

        internal void OnSave(object sender) => SaveButtonClicked?.Invoke(sender, EventArgs.Empty);
    }
}

namespace SpiceLogic.WinHTMLEditor.WinForm
{
    using SpiceLogic.HtmlEditorControl.Domain.BOs.UserOptions;

    public class WinFormHtmlEditor : UserControl
    {
        private readonly TextBox source = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, AcceptsTab = true, AcceptsReturn = true };

        public WinFormHtmlEditor()
        {
            Toolbar1 = new ToolStrip { Dock = DockStyle.Top };
            Toolbar2 = new ToolStrip { Dock = DockStyle.Top };
            ToolbarFooter = new ToolStrip { Dock = DockStyle.Bottom };
            Controls.Add(source);
            Controls.Add(ToolbarFooter);
            Controls.Add(Toolbar2);
            Controls.Add(Toolbar1);
            // In this stub only BtnSave is wired: each click raises
            // ToolbarItemOverrider.SaveButtonClicked with the button as sender, while the other
            // buttons and combo boxes do nothing when used, unlike the real editor, whose toolbar
            // items act on the document.
            BtnSave.Click += (s, e) => ToolbarItemOverrider.OnSave(s);
        }

        /// <summary>
        /// Nothing in this stub reads these option objects; their values are only held, so setting
        /// spell-check or FTP options has no effect here, unlike the real editor.
        /// </summary>
        public EditorOptions Options { get; } = new EditorOptions();
        public SpellCheckOptions SpellCheckOptions { get; } = new SpellCheckOptions();
        public ToolbarItemOverrider ToolbarItemOverrider { get; } = new ToolbarItemOverrider();

        public string Charset { get; set; } = "UTF-8";
        public string HeaderStyleContentElementID { get; set; }
        public ContextMenuStrip EditorContextMenuStrip { get; set; }
        public ContextMenuStrip ToolbarContextMenuStrip { get; set; }
        public new object HorizontalScroll { get; set; }
        public new object VerticalScroll { get; set; }
        public bool z__ignore { get; set; }

        /// <summary>The whole HTML document.</summary>
        public string DocumentHtml
        {
            get => source.Text;
            set => source.Text = value ?? string.Empty;
        }

        /// <summary>The HTML inside the document's body (the whole text when it has no body element).</summary>
        public string BodyHtml
        {
            get
            {
                var m = Regex.Match(source.Text, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value : source.Text;
            }
            set
            {
                var m = Regex.Match(source.Text, @"(<body[^>]*>)(.*)(</body>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                source.Text = m.Success ? source.Text.Substring(0, m.Groups[2].Index) + value + source.Text.Substring(m.Groups[3].Index) : value ?? string.Empty;
            }
        }

        public ToolStrip Toolbar1 { get; }
        public ToolStrip Toolbar2 { get; }
        public ToolStrip ToolbarFooter { get; }

        public ToolStripComboBox CmbFontName { get; } = new ToolStripComboBox();
        public ToolStripComboBox CmbFontSize { get; } = new ToolStripComboBox();
        public ToolStripComboBox CmbTitleInsert { get; } = new ToolStripComboBox();

        public ToolStripButton BtnAlignCenter { get; } = new ToolStripButton();
        public ToolStripButton BtnAlignLeft { get; } = new ToolStripButton();
        public ToolStripButton BtnAlignRight { get; } = new ToolStripButton();
        public ToolStripButton BtnBodyStyle { get; } = new ToolStripButton();
        public ToolStripButton BtnBold { get; } = new ToolStripButton();
        public ToolStripButton BtnCopy { get; } = new ToolStripButton();
        public ToolStripButton BtnCut { get; } = new ToolStripButton();
        public ToolStripButton BtnFontColor { get; } = new ToolStripButton();
        public ToolStripButton BtnFormatRedo { get; } = new ToolStripButton();
        public ToolStripButton BtnFormatReset { get; } = new ToolStripButton();
        public ToolStripButton BtnFormatUndo { get; } = new ToolStripButton();
        public ToolStripButton BtnHighlightColor { get; } = new ToolStripButton();
        public ToolStripButton BtnHorizontalRule { get; } = new ToolStripButton();
        public ToolStripButton BtnHyperlink { get; } = new ToolStripButton();
        public ToolStripButton BtnImage { get; } = new ToolStripButton();
        public ToolStripButton BtnIndent { get; } = new ToolStripButton();
        public ToolStripButton BtnInsertYouTubeVideo { get; } = new ToolStripButton();
        public ToolStripButton BtnItalic { get; } = new ToolStripButton();
        public ToolStripButton BtnNew { get; } = new ToolStripButton();
        public ToolStripButton BtnOpen { get; } = new ToolStripButton();
        public ToolStripButton BtnOrderedList { get; } = new ToolStripButton();
        public ToolStripButton BtnOutdent { get; } = new ToolStripButton();
        public ToolStripButton BtnPaste { get; } = new ToolStripButton();
        public ToolStripButton BtnPasteFromMSWord { get; } = new ToolStripButton();
        public ToolStripButton BtnPrint { get; } = new ToolStripButton();
        public ToolStripButton BtnSave { get; } = new ToolStripButton();
        public ToolStripButton BtnSearch { get; } = new ToolStripButton();
        public ToolStripButton BtnSpellCheck { get; } = new ToolStripButton();
        public ToolStripButton BtnStrikeThrough { get; } = new ToolStripButton();
        public ToolStripButton BtnSubscript { get; } = new ToolStripButton();
        public ToolStripButton BtnSuperScript { get; } = new ToolStripButton();
        public ToolStripButton BtnSymbol { get; } = new ToolStripButton();
        public ToolStripButton BtnTable { get; } = new ToolStripButton();
        public ToolStripButton BtnUnOrderedList { get; } = new ToolStripButton();
        public ToolStripButton BtnUnderline { get; } = new ToolStripButton();

        public ToolStripSeparator TlstrpSeparator1 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator2 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator3 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator4 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator5 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator6 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator7 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator8 { get; } = new ToolStripSeparator();
        public ToolStripSeparator TlstrpSeparator9 { get; } = new ToolStripSeparator();
    }
}
