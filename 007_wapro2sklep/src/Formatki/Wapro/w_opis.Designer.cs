namespace wapro2sklep.Formatki.Wapro
{
    partial class w_opis
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_opis));
            SpiceLogic.HtmlEditorControl.Domain.DesignTime.DictionaryFileInfo dictionaryFileInfo1 = new SpiceLogic.HtmlEditorControl.Domain.DesignTime.DictionaryFileInfo();
            this.wFHEditor = new SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor();
            this.wFHEditor.Toolbar1.SuspendLayout();
            this.wFHEditor.Toolbar2.SuspendLayout();
            this.wFHEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // wFHEditor
            // 
            this.wFHEditor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.wFHEditor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.wFHEditor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.wFHEditor.BtnAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnAlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnAlignCenter.Image")));
            this.wFHEditor.BtnAlignCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnAlignCenter.Name = "BtnAlignCenter";
            this.wFHEditor.BtnAlignCenter.Size = new System.Drawing.Size(26, 26);
            this.wFHEditor.BtnAlignCenter.Text = "toolStripButton7";
            // 
            // wFHEditor.BtnAlignLeft
            // 
            this.wFHEditor.BtnAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnAlignLeft.Image")));
            this.wFHEditor.BtnAlignLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnAlignLeft.Name = "BtnAlignLeft";
            this.wFHEditor.BtnAlignLeft.Size = new System.Drawing.Size(26, 26);
            this.wFHEditor.BtnAlignLeft.Text = "toolStripButton8";
            // 
            // wFHEditor.BtnAlignRight
            // 
            this.wFHEditor.BtnAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnAlignRight.Image")));
            this.wFHEditor.BtnAlignRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnAlignRight.Name = "BtnAlignRight";
            this.wFHEditor.BtnAlignRight.Size = new System.Drawing.Size(26, 26);
            this.wFHEditor.BtnAlignRight.Text = "toolStripButton9";
            // 
            // wFHEditor.BtnBodyStyle
            // 
            this.wFHEditor.BtnBodyStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnBodyStyle.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnBodyStyle.Image")));
            this.wFHEditor.BtnBodyStyle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnBodyStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnBodyStyle.Name = "BtnBodyStyle";
            this.wFHEditor.BtnBodyStyle.Size = new System.Drawing.Size(27, 26);
            this.wFHEditor.BtnBodyStyle.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnBold
            // 
            this.wFHEditor.BtnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnBold.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnBold.Image")));
            this.wFHEditor.BtnBold.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnBold.Name = "BtnBold";
            this.wFHEditor.BtnBold.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnBold.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnCopy
            // 
            this.wFHEditor.BtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnCopy.Image")));
            this.wFHEditor.BtnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnCopy.Name = "BtnCopy";
            this.wFHEditor.BtnCopy.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnCopy.Text = "toolStripButton3";
            // 
            // wFHEditor.BtnCut
            // 
            this.wFHEditor.BtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnCut.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnCut.Image")));
            this.wFHEditor.BtnCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnCut.Name = "BtnCut";
            this.wFHEditor.BtnCut.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnCut.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnFontColor
            // 
            this.wFHEditor.BtnFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnFontColor.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnFontColor.Image")));
            this.wFHEditor.BtnFontColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnFontColor.Name = "BtnFontColor";
            this.wFHEditor.BtnFontColor.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnFontColor.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnFormatRedo
            // 
            this.wFHEditor.BtnFormatRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnFormatRedo.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnFormatRedo.Image")));
            this.wFHEditor.BtnFormatRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnFormatRedo.Name = "BtnFormatRedo";
            this.wFHEditor.BtnFormatRedo.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnFormatRedo.Text = "toolStripButton5";
            // 
            // wFHEditor.BtnFormatReset
            // 
            this.wFHEditor.BtnFormatReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnFormatReset.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnFormatReset.Image")));
            this.wFHEditor.BtnFormatReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnFormatReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnFormatReset.Name = "BtnFormatReset";
            this.wFHEditor.BtnFormatReset.Size = new System.Drawing.Size(34, 26);
            this.wFHEditor.BtnFormatReset.Text = "toolStripButton2";
            // 
            // wFHEditor.BtnFormatUndo
            // 
            this.wFHEditor.BtnFormatUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnFormatUndo.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnFormatUndo.Image")));
            this.wFHEditor.BtnFormatUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnFormatUndo.Name = "BtnFormatUndo";
            this.wFHEditor.BtnFormatUndo.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnFormatUndo.Text = "toolStripButton4";
            // 
            // wFHEditor.BtnHighlightColor
            // 
            this.wFHEditor.BtnHighlightColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnHighlightColor.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnHighlightColor.Image")));
            this.wFHEditor.BtnHighlightColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnHighlightColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnHighlightColor.Name = "BtnHighlightColor";
            this.wFHEditor.BtnHighlightColor.Size = new System.Drawing.Size(27, 26);
            this.wFHEditor.BtnHighlightColor.Text = "toolStripButton2";
            // 
            // wFHEditor.BtnHorizontalRule
            // 
            this.wFHEditor.BtnHorizontalRule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnHorizontalRule.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnHorizontalRule.Image")));
            this.wFHEditor.BtnHorizontalRule.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnHorizontalRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnHorizontalRule.Name = "BtnHorizontalRule";
            this.wFHEditor.BtnHorizontalRule.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnHorizontalRule.Text = "toolStripButton3";
            // 
            // wFHEditor.BtnHyperlink
            // 
            this.wFHEditor.BtnHyperlink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnHyperlink.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnHyperlink.Image")));
            this.wFHEditor.BtnHyperlink.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnHyperlink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnHyperlink.Name = "BtnHyperlink";
            this.wFHEditor.BtnHyperlink.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnHyperlink.Text = "toolStripButton4";
            // 
            // wFHEditor.BtnImage
            // 
            this.wFHEditor.BtnImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnImage.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnImage.Image")));
            this.wFHEditor.BtnImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnImage.Name = "BtnImage";
            this.wFHEditor.BtnImage.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnImage.Text = "toolStripButton5";
            // 
            // wFHEditor.BtnIndent
            // 
            this.wFHEditor.BtnIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnIndent.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnIndent.Image")));
            this.wFHEditor.BtnIndent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnIndent.Name = "BtnIndent";
            this.wFHEditor.BtnIndent.Size = new System.Drawing.Size(27, 26);
            this.wFHEditor.BtnIndent.Text = "toolStripButton2";
            // 
            // wFHEditor.BtnInsertYouTubeVideo
            // 
            this.wFHEditor.BtnInsertYouTubeVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnInsertYouTubeVideo.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnInsertYouTubeVideo.Image")));
            this.wFHEditor.BtnInsertYouTubeVideo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnInsertYouTubeVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnInsertYouTubeVideo.Name = "BtnInsertYouTubeVideo";
            this.wFHEditor.BtnInsertYouTubeVideo.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnInsertYouTubeVideo.Text = "toolStripButton6";
            // 
            // wFHEditor.BtnItalic
            // 
            this.wFHEditor.BtnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnItalic.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnItalic.Image")));
            this.wFHEditor.BtnItalic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnItalic.Name = "BtnItalic";
            this.wFHEditor.BtnItalic.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnItalic.Text = "toolStripButton2";
            // 
            // wFHEditor.BtnNew
            // 
            this.wFHEditor.BtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnNew.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnNew.Image")));
            this.wFHEditor.BtnNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnNew.Name = "BtnNew";
            this.wFHEditor.BtnNew.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnNew.Text = "toolStripButton3";
            // 
            // wFHEditor.BtnOpen
            // 
            this.wFHEditor.BtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnOpen.Image")));
            this.wFHEditor.BtnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnOpen.Name = "BtnOpen";
            this.wFHEditor.BtnOpen.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnOpen.Text = "toolStripButton4";
            // 
            // wFHEditor.BtnOrderedList
            // 
            this.wFHEditor.BtnOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnOrderedList.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnOrderedList.Image")));
            this.wFHEditor.BtnOrderedList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnOrderedList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnOrderedList.Name = "BtnOrderedList";
            this.wFHEditor.BtnOrderedList.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnOrderedList.Text = "toolStripButton5";
            // 
            // wFHEditor.BtnOutdent
            // 
            this.wFHEditor.BtnOutdent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnOutdent.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnOutdent.Image")));
            this.wFHEditor.BtnOutdent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnOutdent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnOutdent.Name = "BtnOutdent";
            this.wFHEditor.BtnOutdent.Size = new System.Drawing.Size(27, 26);
            this.wFHEditor.BtnOutdent.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnPaste
            // 
            this.wFHEditor.BtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnPaste.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnPaste.Image")));
            this.wFHEditor.BtnPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnPaste.Name = "BtnPaste";
            this.wFHEditor.BtnPaste.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnPaste.Text = "toolStripButton3";
            // 
            // wFHEditor.BtnPasteFromMSWord
            // 
            this.wFHEditor.BtnPasteFromMSWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnPasteFromMSWord.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnPasteFromMSWord.Image")));
            this.wFHEditor.BtnPasteFromMSWord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnPasteFromMSWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnPasteFromMSWord.Name = "BtnPasteFromMSWord";
            this.wFHEditor.BtnPasteFromMSWord.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnPasteFromMSWord.Text = "toolStripButton4";
            // 
            // wFHEditor.BtnPrint
            // 
            this.wFHEditor.BtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnPrint.Image")));
            this.wFHEditor.BtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnPrint.Name = "BtnPrint";
            this.wFHEditor.BtnPrint.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnPrint.Text = "toolStripButton2";
            // 
            // wFHEditor.BtnSave
            // 
            this.wFHEditor.BtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnSave.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnSave.Image")));
            this.wFHEditor.BtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnSave.Name = "BtnSave";
            this.wFHEditor.BtnSave.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnSave.Text = "toolStripButton5";
            // 
            // wFHEditor.BtnSearch
            // 
            this.wFHEditor.BtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnSearch.Image")));
            this.wFHEditor.BtnSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnSearch.Name = "BtnSearch";
            this.wFHEditor.BtnSearch.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnSearch.Text = "toolStripButton3";
            // 
            // wFHEditor.BtnSpellCheck
            // 
            this.wFHEditor.BtnSpellCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnSpellCheck.Image")));
            this.wFHEditor.BtnSpellCheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnSpellCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnSpellCheck.Name = "BtnSpellCheck";
            this.wFHEditor.BtnSpellCheck.Size = new System.Drawing.Size(26, 26);
            this.wFHEditor.BtnSpellCheck.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnStrikeThrough
            // 
            this.wFHEditor.BtnStrikeThrough.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnStrikeThrough.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnStrikeThrough.Image")));
            this.wFHEditor.BtnStrikeThrough.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnStrikeThrough.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnStrikeThrough.Name = "BtnStrikeThrough";
            this.wFHEditor.BtnStrikeThrough.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnStrikeThrough.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnSubscript
            // 
            this.wFHEditor.BtnSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnSubscript.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnSubscript.Image")));
            this.wFHEditor.BtnSubscript.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnSubscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnSubscript.Name = "BtnSubscript";
            this.wFHEditor.BtnSubscript.Size = new System.Drawing.Size(27, 26);
            this.wFHEditor.BtnSubscript.Text = "toolStripButton1";
            // 
            // wFHEditor.BtnSuperScript
            // 
            this.wFHEditor.BtnSuperScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnSuperScript.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnSuperScript.Image")));
            this.wFHEditor.BtnSuperScript.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnSuperScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnSuperScript.Name = "BtnSuperScript";
            this.wFHEditor.BtnSuperScript.Size = new System.Drawing.Size(27, 26);
            this.wFHEditor.BtnSuperScript.Text = "toolStripButton2";
            // 
            // wFHEditor.BtnSymbol
            // 
            this.wFHEditor.BtnSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnSymbol.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnSymbol.Image")));
            this.wFHEditor.BtnSymbol.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnSymbol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnSymbol.Name = "BtnSymbol";
            this.wFHEditor.BtnSymbol.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnSymbol.Text = "toolStripButton5";
            // 
            // wFHEditor.BtnTable
            // 
            this.wFHEditor.BtnTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnTable.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnTable.Image")));
            this.wFHEditor.BtnTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnTable.Name = "BtnTable";
            this.wFHEditor.BtnTable.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnTable.Text = "toolStripButton7";
            // 
            // wFHEditor.BtnUnderline
            // 
            this.wFHEditor.BtnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnUnderline.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnUnderline.Image")));
            this.wFHEditor.BtnUnderline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnUnderline.Name = "BtnUnderline";
            this.wFHEditor.BtnUnderline.Size = new System.Drawing.Size(23, 26);
            this.wFHEditor.BtnUnderline.Text = "toolStripButton3";
            // 
            // wFHEditor.BtnUnOrderedList
            // 
            this.wFHEditor.BtnUnOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wFHEditor.BtnUnOrderedList.Image = ((System.Drawing.Image)(resources.GetObject("wFHEditor.BtnUnOrderedList.Image")));
            this.wFHEditor.BtnUnOrderedList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.wFHEditor.BtnUnOrderedList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wFHEditor.BtnUnOrderedList.Name = "BtnUnOrderedList";
            this.wFHEditor.BtnUnOrderedList.Size = new System.Drawing.Size(24, 26);
            this.wFHEditor.BtnUnOrderedList.Text = "toolStripButton6";
            this.wFHEditor.Charset = "UTF-8";
            // 
            // wFHEditor.CmbFontName
            // 
            this.wFHEditor.CmbFontName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.wFHEditor.CmbFontName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.wFHEditor.CmbFontName.MaxDropDownItems = 17;
            this.wFHEditor.CmbFontName.Name = "CmbFontName";
            this.wFHEditor.CmbFontName.Size = new System.Drawing.Size(165, 29);
            this.wFHEditor.CmbFontName.Text = "Tahoma";
            // 
            // wFHEditor.CmbFontSize
            // 
            this.wFHEditor.CmbFontSize.Name = "CmbFontSize";
            this.wFHEditor.CmbFontSize.Size = new System.Drawing.Size(99, 29);
            this.wFHEditor.CmbFontSize.Text = "3 (12 pt)";
            // 
            // wFHEditor.CmbTitleInsert
            // 
            this.wFHEditor.CmbTitleInsert.Name = "CmbTitleInsert";
            this.wFHEditor.CmbTitleInsert.Size = new System.Drawing.Size(132, 29);
            this.wFHEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wFHEditor.DocumentHtml = "";
            this.wFHEditor.EditorContextMenuStrip = null;
            this.wFHEditor.HeaderStyleContentElementID = "header";
            this.wFHEditor.HorizontalScroll = null;
            this.wFHEditor.Location = new System.Drawing.Point(0, 0);
            this.wFHEditor.Margin = new System.Windows.Forms.Padding(4);
            this.wFHEditor.Name = "wFHEditor";
            this.wFHEditor.Options.ConvertFileUrlsToLocalPaths = true;
            this.wFHEditor.Options.CustomDOCTYPE = null;
            this.wFHEditor.Options.FooterTagNavigatorFont = null;
            this.wFHEditor.Options.FooterTagNavigatorTextColor = System.Drawing.Color.Teal;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.ConnectionMode = SpiceLogic.HtmlEditorControl.Domain.BOs.UserOptions.FTPSettings.ConnectionModes.Passive;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.Host = null;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.Password = null;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.Port = null;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.RemoteFolderPath = null;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.Timeout = 4000;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.UrlOfTheRemoteFolderPath = null;
            this.wFHEditor.Options.FTPSettingsForRemoteResources.UserName = null;
            this.wFHEditor.Size = new System.Drawing.Size(916, 471);
            this.wFHEditor.SpellCheckOptions.CurlyUnderlineImageFilePath = null;
            dictionaryFileInfo1.AffixFilePath = null;
            dictionaryFileInfo1.DictionaryFilePath = null;
            dictionaryFileInfo1.EnableUserDictionary = true;
            dictionaryFileInfo1.UserDictionaryFilePath = null;
            this.wFHEditor.SpellCheckOptions.DictionaryFile = dictionaryFileInfo1;
            this.wFHEditor.SpellCheckOptions.NHunspellDllFolderPath = null;
            this.wFHEditor.SpellCheckOptions.WaitAlertMessage = "ładuję pliki ...";
            this.wFHEditor.TabIndex = 0;
            this.wFHEditor.TlstrpSeparator1.Name = "TlstrpSeparator1";
            this.wFHEditor.TlstrpSeparator1.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator2.Name = "TlstrpSeparator2";
            this.wFHEditor.TlstrpSeparator2.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator3.Name = "TlstrpSeparator3";
            this.wFHEditor.TlstrpSeparator3.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator4.Name = "TlstrpSeparator4";
            this.wFHEditor.TlstrpSeparator4.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator5.Name = "TlstrpSeparator5";
            this.wFHEditor.TlstrpSeparator5.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator6.Name = "TlstrpSeparator6";
            this.wFHEditor.TlstrpSeparator6.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator7.Name = "TlstrpSeparator7";
            this.wFHEditor.TlstrpSeparator7.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator8.Name = "TlstrpSeparator8";
            this.wFHEditor.TlstrpSeparator8.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.TlstrpSeparator9.Name = "TlstrpSeparator9";
            this.wFHEditor.TlstrpSeparator9.Size = new System.Drawing.Size(6, 29);
            this.wFHEditor.Toolbar1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.wFHEditor.Toolbar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wFHEditor.BtnNew,
            this.wFHEditor.BtnOpen,
            this.wFHEditor.BtnSave,
            this.wFHEditor.TlstrpSeparator1,
            this.wFHEditor.CmbFontName,
            this.wFHEditor.CmbFontSize,
            this.wFHEditor.TlstrpSeparator2,
            this.wFHEditor.BtnCut,
            this.wFHEditor.BtnCopy,
            this.wFHEditor.BtnPaste,
            this.wFHEditor.BtnPasteFromMSWord,
            this.wFHEditor.TlstrpSeparator3,
            this.wFHEditor.BtnBold,
            this.wFHEditor.BtnItalic,
            this.wFHEditor.BtnUnderline,
            this.wFHEditor.TlstrpSeparator4,
            this.wFHEditor.BtnFormatReset,
            this.wFHEditor.BtnFormatUndo,
            this.wFHEditor.BtnFormatRedo,
            this.wFHEditor.BtnPrint,
            this.wFHEditor.BtnSpellCheck,
            this.wFHEditor.BtnSearch});
            this.wFHEditor.Toolbar1.Location = new System.Drawing.Point(0, 0);
            this.wFHEditor.Toolbar1.Name = "Toolbar1";
            this.wFHEditor.Toolbar1.Size = new System.Drawing.Size(916, 29);
            this.wFHEditor.Toolbar1.TabIndex = 0;
            // 
            // wFHEditor.Toolbar2
            // 
            this.wFHEditor.Toolbar2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.wFHEditor.Toolbar2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wFHEditor.CmbTitleInsert,
            this.wFHEditor.BtnHighlightColor,
            this.wFHEditor.BtnFontColor,
            this.wFHEditor.TlstrpSeparator5,
            this.wFHEditor.BtnHyperlink,
            this.wFHEditor.BtnImage,
            this.wFHEditor.BtnInsertYouTubeVideo,
            this.wFHEditor.BtnTable,
            this.wFHEditor.BtnSymbol,
            this.wFHEditor.BtnHorizontalRule,
            this.wFHEditor.TlstrpSeparator6,
            this.wFHEditor.BtnOrderedList,
            this.wFHEditor.BtnUnOrderedList,
            this.wFHEditor.TlstrpSeparator7,
            this.wFHEditor.BtnAlignLeft,
            this.wFHEditor.BtnAlignCenter,
            this.wFHEditor.BtnAlignRight,
            this.wFHEditor.TlstrpSeparator8,
            this.wFHEditor.BtnOutdent,
            this.wFHEditor.BtnIndent,
            this.wFHEditor.TlstrpSeparator9,
            this.wFHEditor.BtnStrikeThrough,
            this.wFHEditor.BtnSuperScript,
            this.wFHEditor.BtnSubscript,
            this.wFHEditor.BtnBodyStyle});
            this.wFHEditor.Toolbar2.Location = new System.Drawing.Point(0, 29);
            this.wFHEditor.Toolbar2.Name = "Toolbar2";
            this.wFHEditor.Toolbar2.Size = new System.Drawing.Size(916, 29);
            this.wFHEditor.Toolbar2.TabIndex = 0;
            // 
            // wFHEditor.ToolbarContextMenuStrip
            // 
            this.wFHEditor.ToolbarContextMenuStrip = null;
            // 
            // wFHEditor.ToolbarFooter
            // 
            this.wFHEditor.ToolbarFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wFHEditor.ToolbarFooter.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.wFHEditor.ToolbarFooter.Location = new System.Drawing.Point(0, 444);
            this.wFHEditor.ToolbarFooter.Name = "ToolbarFooter";
            this.wFHEditor.ToolbarFooter.Size = new System.Drawing.Size(916, 27);
            this.wFHEditor.ToolbarFooter.TabIndex = 7;
            this.wFHEditor.VerticalScroll = null;
            this.wFHEditor.z__ignore = false;
            // 
            // w_opis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 471);
            this.Controls.Add(this.wFHEditor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "w_opis";
            this.Text = "Formularz do zmiany opisu produktu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.w_opis_FormClosed);
            this.Load += new System.EventHandler(this.w_opis_Load);
            this.wFHEditor.Toolbar1.ResumeLayout(false);
            this.wFHEditor.Toolbar1.PerformLayout();
            this.wFHEditor.Toolbar2.ResumeLayout(false);
            this.wFHEditor.Toolbar2.PerformLayout();
            this.wFHEditor.ResumeLayout(false);
            this.wFHEditor.PerformLayout();
            this.ResumeLayout(false);
        }

        private SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor wFHEditor;
    }
}
