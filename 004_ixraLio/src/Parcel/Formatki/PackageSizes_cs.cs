/*
 * Shows a dialog that gathers package data for one shipment, in one of two modes chosen on load by
 * whether lPackages has entries. In size mode, large buttons and a scanner box close the dialog as
 * soon as one size is picked. In manual mode, the user edits package lines, the cash-on-delivery
 * or insurance amount, a description, and the carrier, template, size, printer, services and flag.
 * Load starts a background worker that reads templates, printers, carriers, the delivery record
 * and any saved data for the same set of SKUs; its completion handler binds the grids and lists.
 * After the dialog closes, the caller reads the public properties, Delivery and GetManyPackages.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using bralaVik.Helpers.New;

namespace ixraLio.Parcel.Formatki
{
    public partial class PackageSizes_cs : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Log used by the change handlers, the background load and the carrier check in
        /// butEnd_Click to record caught errors.
        /// </summary>
        private bralaVik.Helpers.New.EventLogHelper evLog;

        /// <summary>
        /// Cash-on-delivery or insurance amount. The two boxes show it formatted with "F0", so
        /// 123.45 appears as "123". GetManyPackages copies it to every package, and load completion
        /// replaces it with the amount of the last package the caller supplied.
        /// </summary>
        public decimal Amount;
        /// <summary>
        /// Set by the background load when any item has a non-empty Location; load completion then
        /// shows the Location column.
        /// </summary>
        private bool isLocation;
        /// <summary>
        /// Becomes true when butEnd_Click accepts the input, or when a size-mode pick closes with
        /// OK; while true, FormClosing does not ask for confirmation.
        /// </summary>
        public bool IsOK = false;
        /// <summary>
        /// Stays 0 until a size button or the scanner picks a package type; GetManyPackages
        /// branches on whether it is 0 or positive.
        /// </summary>
        private int IdPackage;
        public bool IsReturn { get; set; }
        public bool IsCompareMode { get; set; }
        public int? UserTypePrinter { get; set; }

       public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; }
        
        /// <summary>
        /// Flag preselected in cbFlag at load, then updated by the flag list, by butEnd_Click and
        /// by a declined close.
        /// </summary>
        public int FlagID { get; set; } = 0;

        public bool IsCOD { get; set; } = false;
        public int Label { get; set; }
        public bool IsInsurance { get; set; } = false;
        public ixraLio.Parcel.model.Delivery Delivery { get; set; }
        public int DeliveryID { get; set; } = 0;

        public int CurrierID { get; set; } = 0;
        public int ShippingId { get; set; } = 0;
        public int TemplateId { get; set; } = 0;
        public int PackageSizeId { get; set; } = 0;
        private List<Shipping.PrintType> lLabels = Shipping.GetLabels();
        /// <summary>
        /// Replaced by the background load; the template list is filled from it, filtered to the
        /// current carrier when one is known.
        /// </summary>
        private List<Shipping.DeliveryType> lTemplates = new List<Shipping.DeliveryType>();
        /// <summary>
        /// Replaced by the background load; carrier ids in Delivery and the carrier list are
        /// resolved against it.
        /// </summary>
        private List<model.Shipping> lShippings = new List<model.Shipping>();
        /// <summary>
        /// Package types offered as buttons; when non-empty at load, the form runs in size mode
        /// instead of manual mode.
        /// </summary>
        public List<Shipping.PackageType> lPackages { get; set; } = new List<Shipping.PackageType>();
        public List<bralaVik.Helpers.Printer> lPrinters { get; set; } = new List<bralaVik.Helpers.Printer>();
        public List<UniversalControl.ItemPack> lItems { get; set; } = new List<UniversalControl.ItemPack>();
        /// <summary>
        /// Working list of package lines, bound to rGVPackages and returned by GetManyPackages; the
        /// import prompt can replace it whole with the saved packages.
        /// </summary>
        private List<Shipping.PackagePack> ManyPackages { get; set; } = new List<Shipping.PackagePack>();
        public List<UniversalControl.Flag> Flags { get; set; } = new List<UniversalControl.Flag>();
        public string Currency { get; set; } = "PLN";
        public string OrderTitle { get; set; } = string.Empty;
        /// <summary>
        /// SKU of the package type picked in size mode, stored together with IdPackage.
        /// </summary>
        string SKUPackage = string.Empty;

        public string Description = string.Empty;
        public string DescriptionDocument = string.Empty;
        private string EmoProgramName = "s2s";
        private string ConnStrEmo = "s2s";
        public int IdUstawienia { get; set; }
        public string PrinterID { get; set; } = string.Empty;
        public string UserPrinter { get; set; } = string.Empty;
        public string Phone { get; set; } = string.Empty;
        public string ErpNumber { get; set; } = string.Empty;
        public string DeliveryPoint { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;

        /// <summary>
        /// Packages saved for an earlier shipment with the same SKU set, prepared by the background
        /// load for the import prompt.
        /// </summary>
        private List<Shipping.PackagePack> CollectionDataPackages = new List<Shipping.PackagePack>();
        /// <summary>
        /// Delivery saved with those packages; when it is non-null, load completion offers to
        /// import both.
        /// </summary>
        private model.Delivery CollectionDataDelivery;
        /// <summary>
        /// Packages supplied by the caller. When non-empty, load completion appends them to
        /// ManyPackages, and the background load neither creates a default package nor looks for
        /// saved data to suggest.
        /// </summary>
        public List<Shipping.PackagePack> LoadManyPackages = new List<Shipping.PackagePack>();
        int row = 1;

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadPanel rPPackages;
        private System.Windows.Forms.TableLayoutPanel tLPMain;
        private Telerik.WinControls.UI.RadPanel rPScaner;
        private Telerik.WinControls.UI.RadTextBox rTBScaner;
        private Telerik.WinControls.UI.RadLabel lbScaner;
        private Telerik.WinControls.UI.RadPanel rPGridItem;
        private Telerik.WinControls.UI.RadGridView dGVItem;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private System.Windows.Forms.TableLayoutPanel tlpManual;
        private Telerik.WinControls.UI.RadGridView rGVPackages;
        private Telerik.WinControls.UI.RadCheckBox chkInsurance;
        private Telerik.WinControls.UI.RadCheckBox chkCOD;
        private System.Windows.Forms.Button butAddLine;
        private Telerik.WinControls.UI.RadLabel lbDesc;
        private Telerik.WinControls.UI.RadTextBox txtDesc;
        private Telerik.WinControls.UI.RadTextBox txtInsurance;
        private Telerik.WinControls.UI.RadTextBox txtCOD;
        private System.Windows.Forms.Button butRemove;
        private Telerik.WinControls.UI.RadTextBox txtCurrency;
        private Telerik.WinControls.UI.RadLabel lbCurrency;
        private Telerik.WinControls.UI.RadLabel lbUwagiOryginal;
        private Telerik.WinControls.UI.RadTextBox txtUwagiOryginal;
        private System.Windows.Forms.Button butEnd;
        private Telerik.WinControls.UI.RadLabel lbShipping;
        private Telerik.WinControls.UI.RadDropDownList cbShipping;
        private Telerik.WinControls.UI.RadLabel lbTemplate;
        private Telerik.WinControls.UI.RadDropDownList cbTemplate;
        private Telerik.WinControls.UI.RadLabel lbPackageSize;
        private Telerik.WinControls.UI.RadDropDownList cbPackageSize;
        private Telerik.WinControls.UI.RadLabel lbAddServices;
        private Telerik.WinControls.UI.RadCheckedDropDownList cbAddServices;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadDropDownList cbFlag;
        private Telerik.WinControls.UI.RadLabel lbChangeFlag;
        private Telerik.WinControls.UI.RadDropDownList cbPrinter;
        private Telerik.WinControls.UI.RadLabel lbPrinter;

        /// <summary>
        /// Keeps the program name, connection string, settings id and logger that the background
        /// load, the list handlers and the grid layout helpers pass on; InitializeComponent runs
        /// first so the controls exist before any assignment.
        /// </summary>
        public PackageSizes_cs(string emoProgramu, string connStrEmo, int idUstawienia, bralaVik.Helpers.New.EventLogHelper EVLog)
        {
            InitializeComponent();
            EmoProgramName = emoProgramu;
            evLog = EVLog;
            ConnStrEmo = connStrEmo;
            IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// True only in size mode, where a pick closes the form at once; FormClosing then skips the
        /// "discard data?" question.
        /// </summary>
        private bool WithOutConfirm = false;

        /// <summary>
        /// Returns the package lines for the caller after the dialog closes, and the list it
        /// returns is the form's own instance. With IdPackage 0 (manual mode), it applies the final
        /// amount and description to each line. With a positive IdPackage (size mode), the
        /// background load has usually created one default line when no packages were supplied, so
        /// that single line is stamped with the picked id and SKU. In size mode, any other count
        /// gets a new line appended with dimensions from GetSizePack.
        /// </summary>
        public List<Shipping.PackagePack> GetManyPackages()
        {
            if (IdPackage == 0)
            {
                if (ManyPackages.Count > 0)
                {
                    // Only an amount the user typed replaces Amount; the box shows it rounded.
                    decimal editedAmount;
                    // The COD box is checked before the insurance box, so when both are enabled
                    // and edited the COD value wins. If TryParse fails, Amount keeps its full
                    // value, e.g. 123.45 rather than the displayed "123".
                    if (IsCOD && txtCOD.Modified && decimal.TryParse(txtCOD.Text, out editedAmount))
                        Amount = editedAmount;
                    else if (IsInsurance && txtInsurance.Modified && decimal.TryParse(txtInsurance.Text, out editedAmount))
                        Amount = editedAmount;
                    // Every line gets the same Amount and the same description text, so per-line
                    // amounts from loaded or imported packages are overwritten.
                    foreach (Shipping.PackagePack pp in ManyPackages)
                    {
                        pp.Amount = Amount;
                        pp.Description = txtDesc.Text;
                    }
                    return ManyPackages;
                }
            }
            else if (IdPackage > 0)
            {
                SizePack sizePack = GetSizePack();
                // Exactly one line is treated as the default line and reused; with zero or several
                // lines a new line is added for the picked size.
                if (ManyPackages.Count == 1)
                {
                    foreach (Shipping.PackagePack pp in ManyPackages)
                    {
                        pp.IdPackage = IdPackage;
                        pp.SKUPackage = SKUPackage;
                    }
                }
                else
                {
                    // GetValueOrDefault turns a dimension that stayed null, such as when Delivery
                    // is null, into 0.
                    ManyPackages.Add(new Shipping.PackagePack() { Description = txtDesc.Text, Amount = (decimal)Amount, IdPackage = IdPackage, SKUPackage = SKUPackage, Height = sizePack.Height.GetValueOrDefault(), Weight = sizePack.Weight.GetValueOrDefault(), Length = sizePack.Length.GetValueOrDefault(), Width = sizePack.Width.GetValueOrDefault() });
                }
                return ManyPackages;
            }
            // Reached with IdPackage 0 and an empty list, or a negative IdPackage; the list is
            // returned untouched.
            return ManyPackages;
        }
        /// <summary>
        /// Keeps only the digits of raw, then groups them by length: 9 digits become "123 456 789";
        /// 11 digits starting with "48" become "48 123 456 789", so "+48 123-456-789" turns into
        /// that form. Any other length returns the bare digits, and null or whitespace input comes
        /// back unchanged.
        /// </summary>
        public static string FormatPolishMobile(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
                return raw;

            string digits = new string(raw.Where(char.IsDigit).ToArray());

            if (digits.Length == 9)
                return System.Text.RegularExpressions.Regex.Replace(digits, @"(\d{3})(\d{3})(\d{3})", "$1 $2 $3");

            if (digits.Length == 11 && digits.StartsWith("48"))
                return System.Text.RegularExpressions.Regex.Replace(digits, @"(\d{2})(\d{3})(\d{3})(\d{3})", "$1 $2 $3 $4");

            return digits; // fallback
        }
        /// <summary>
        /// Returns the trimmed text after the colon on the first line whose start, ignoring leading
        /// spaces and letter case, is "Notatka:". For "Klient: A\n  notatka:  call first " it
        /// returns "call first". Blank input or no such line gives null.
        /// </summary>
        public static string GetNotatka_Lines(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;

            var notatka = text
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)
                .FirstOrDefault(l => l.TrimStart().StartsWith("Notatka:", StringComparison.OrdinalIgnoreCase));

            if (notatka != null)
            {
                // The line starts with only whitespace before "Notatka:", so the first colon found
                // is the one in that word.
                int pos = notatka.IndexOf(':');
                return notatka.Substring(pos + 1).Trim();
            }

            return null;
        }
        /// <summary>
        /// Builds either the size-button layout or the manual layout, then always starts the
        /// background load. The lists and the package grid are bound later, in the completion
        /// handler.
        /// </summary>
        private void PackageSizes_cs_Load(object sender, EventArgs e)
        {
            int c = lPackages.Count;
            {
                dGVItem.DataSource = lItems;

                if (c > 0)
                {
                    // Size mode closes on a single pick, so the closing question is switched off.
                    WithOutConfirm = true;
                    // The manual editing panel is removed so the order details and the size
                    // buttons can use rPPackages.
                    rPPackages.Controls.Remove(tlpManual);

                    string orderName = this.ErpNumber;

                    string customerName = this.CustomerName;
                     
                    string telephoneNo = FormatPolishMobile(this.Phone);
                    string deliveryPoint = this.DeliveryPoint;
                    // An empty document description shows "---", and that placeholder is excluded
                    // from copy-on-click below.
                    string description = string.IsNullOrEmpty(this.DescriptionDocument) ? "---" : this.DescriptionDocument;

                    // The same margin is kept on both sides of the info panel and of every size
                    // button.
                    int margin = 20;
                    var Panel = new System.Windows.Forms.Panel
                    {
                        Left = margin,
                        Top = 10,
                        Width = rPPackages.ClientSize.Width - (margin * 2),
                        Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right,
                        AutoSize = true
                    };
                    rPPackages.Controls.Add(Panel);

                    // The grid has four rows: column 0 holds captions, column 1 holds the copyable
                    // values, column 2 holds the "Uwaga:" caption, and column 3 is a fixed
                    // 500-pixel description cell spanning all rows.
                    var tlpInfo = new System.Windows.Forms.TableLayoutPanel
                    {
                        Dock = System.Windows.Forms.DockStyle.Top,
                        AutoSize = true,
                        ColumnCount = 4,
                        RowCount = 4,
                        Padding = new System.Windows.Forms.Padding(0),
                        Margin = new System.Windows.Forms.Padding(0)
                    };
                    tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
                    tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
                    tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
                    tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500)); // description column

                    tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                    tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                    tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                    tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));

                    Panel.Controls.Add(tlpInfo);

                    // Labels first
                    var lblOrderLabel = MakeLabel("Numer zamówienia:", bold: true, anchor: AnchorStyles.Right, copyable: false);
                    var lblCustomerLabel = MakeLabel("Klient:", anchor: AnchorStyles.Right, copyable: false);
                    var lblPhoneLabel = MakeLabel("Telefon:", anchor: AnchorStyles.Right, copyable: false);
                    var lblDeliveryLabel = MakeLabel("Punkt odbioru:", anchor: AnchorStyles.Right, copyable: false);

                    tlpInfo.Controls.Add(lblOrderLabel, 0, 0);
                    tlpInfo.Controls.Add(lblCustomerLabel, 0, 1);
                    tlpInfo.Controls.Add(lblPhoneLabel, 0, 2);
                    tlpInfo.Controls.Add(lblDeliveryLabel, 0, 3);

                    // Values with copy-on-click
                    var lblOrderValue = MakeLabel(orderName, bold: true, anchor: AnchorStyles.Left, copyable: true);
                    var lblCustomerValue = MakeLabel(customerName, anchor: AnchorStyles.Left, copyable: true);
                    var lblPhoneValue = MakeLabel(telephoneNo, anchor: AnchorStyles.Left, copyable: true);
                    var lblDeliveryValue = MakeLabel(deliveryPoint, anchor: AnchorStyles.Left, copyable: true);

                    tlpInfo.Controls.Add(lblOrderValue, 1, 0);
                    tlpInfo.Controls.Add(lblCustomerValue, 1, 1);
                    tlpInfo.Controls.Add(lblPhoneValue, 1, 2);
                    tlpInfo.Controls.Add(lblDeliveryValue, 1, 3);

                    // Description field — wider column
                    var lblDescLabel = MakeLabel("Uwaga:", anchor: AnchorStyles.Right, copyable: false);
                    tlpInfo.Controls.Add(lblDescLabel, 2, 0);

                    // Built directly rather than through MakeLabel so it can fill and scroll
                    // inside the fixed-width description cell.
                    var lblDescValue = new Telerik.WinControls.UI.RadLabel
                    {
                        Text = description,
                        AutoScroll=true,
                        Dock = System.Windows.Forms.DockStyle.Fill,
                        Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
                        Cursor = System.Windows.Forms.Cursors.Hand
                    };
                    if (!string.IsNullOrEmpty(description) && description != "---")
                    {
                        // Same behaviour as MakeLabel's copyable labels: the text goes to the
                        // clipboard and the label turns green for 600 ms. The timer then restores
                        // the colour and disposes itself on its first tick.
                        lblDescValue.Click += (s, ev) =>
                        {
                            var lbl = (Telerik.WinControls.UI.RadLabel)s;
                            if (!string.IsNullOrEmpty(lbl.Text))
                            {
                                System.Windows.Forms.Clipboard.SetText(lbl.Text);
                                var orig = lbl.ForeColor;
                                lbl.ForeColor = System.Drawing.Color.Green;
                                var timer = new System.Windows.Forms.Timer { Interval = 600 };
                                timer.Tick += (ts, te) => { lbl.ForeColor = orig; timer.Stop(); timer.Dispose(); };
                                timer.Start();
                            }
                        };
                    }



                    tlpInfo.Controls.Add(lblDescValue, 3, 0);
                    tlpInfo.SetRowSpan(lblDescValue, 4);

                    // Layout is forced before PreferredSize is read, so the panel height, and with
                    // it the top of the first button, matches the table's real height.
                    tlpInfo.PerformLayout();
                    tlpInfo.Refresh();

                    rPPackages.PerformLayout();
                    rPPackages.Refresh();


                    Panel.Height = tlpInfo.PreferredSize.Height;

                    int top = 0;
                    // The buttons start 10 pixels below the info panel.
                    top = Panel.Top + Panel.Height + 10;
                    c = lPackages.Count;
                    int w = SystemInformation.HorizontalScrollBarHeight;
                    int wv = SystemInformation.VerticalScrollBarWidth;
                    // The vertical scroll bar width is kept free, and then the margin is removed
                    // on both sides to get the button width.
                    int x1 = rPPackages.ClientSize.Width - wv;
                    int x1_2 = (x1 - (margin * 2));

                    // Splits the height left under the info panel evenly, allowing 10 pixels of
                    // gap per button plus one. Example: client height 600, scroll bar 17, top 100,
                    // three types: (600 - 17 - 100 - 40) / 3 = 147 pixels each. Math.Max guards
                    // the division, and the result is raised to at least 40.
                    int x2 = (rPPackages.ClientSize.Height - w - top - 10 * (c + 1)) / Math.Max(1, c);
                    if (x2 < 40) x2 = 40; // minimum button height

                    int topPoint = top;
                    foreach (Shipping.PackageType p in lPackages)
                    {
                        // Each button carries the package type's SKU and id, which But_Click
                        // copies into the form's state.
                        EmoButton butt = new EmoButton()
                        {
                            ThemeName = "windows8Theme1",
                            SKU = p.SKU,
                            IdPackage = p.Id,
                            Left = margin,
                            Width = x1_2,
                            Top = topPoint,
                            Height = x2,
                            Font = new Font("Segoe UI", 30),
                            Text = p.Name,
                        };
                        butt.Click += But_Click;
                        rPPackages.Controls.Add(butt);

                        // Buttons are stacked downward with a 10-pixel gap between them.
                        topPoint = topPoint + x2 + 10;
                    }
                }
                else
                {
                    // Manual mode has no scanner, so that panel is disabled and hidden.
                    rPScaner.Enabled = false;
                    rPScaner.Visible = false;
                    tlpManual.Dock = DockStyle.Fill;
                    txtCurrency.Text = Currency;
                    txtCOD.Enabled = IsCOD;
                    txtCOD.TextChanging += TxtCOD_TextChanging;
                    txtCOD.Text = Amount.ToString("F0");
                    // The handler is attached before Checked is set, so a change in that
                    // assignment already syncs IsCOD and the box's Enabled state.
                    chkCOD.ToggleStateChanged += ChkCOD_ToggleStateChanged;
                    chkCOD.Checked = IsCOD;
                    txtInsurance.Enabled = IsInsurance;
                    txtInsurance.Text = Amount.ToString("F0");
                    txtInsurance.TextChanging += TxtCOD_TextChanging;
                    chkInsurance.ToggleStateChanged += ChkInsurance_ToggleStateChanged;
                    chkInsurance.Checked = IsInsurance;
                    txtUwagiOryginal.Text = DescriptionDocument;
                    // At this point the background load has not run yet, so ManyPackages is
                    // normally empty and the description is prefilled. The prefill is the document
                    // description on its own line, then one line per non-service item: 2 of "Mug"
                    // gives "2xMug,".
                    if (ManyPackages.Count == 0)
                    {
                        if (!string.IsNullOrEmpty(Description))
                            txtDesc.Text = Description + Environment.NewLine;

                        foreach (var il in lItems.Where(a => !a.IsService))
                        {
                            txtDesc.Text = txtDesc.Text + $"{il.Qty.ToString("F0")}x{il.Name},{Environment.NewLine}";
                        }
                    }
                }
                // The waiting bar covers the main layout until bwLoad_RunWorkerCompleted stops it;
                // this runs in both modes.
                radWaitingBar1.AssociatedControl = tLPMain;
                radWaitingBar1.StartWaiting();
                bwLoad.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shared by the COD and insurance boxes. It cancels any edit whose new text holds a
        /// non-numeric character, so separators and minus signs cannot be typed and typed amounts
        /// are whole. char.IsNumber also admits other Unicode number characters; when TryParse then
        /// fails, GetManyPackages keeps Amount.
        /// </summary>
        private void TxtCOD_TextChanging(object sender, Telerik.WinControls.TextChangingEventArgs e)
        {
            e.Cancel = e.NewValue.Any(character => !char.IsNumber(character));
        }

        /// <summary>
        /// Keeps IsInsurance and the insurance box's Enabled state equal to the checkbox;
        /// GetManyPackages reads IsInsurance to decide whether a typed insurance amount counts.
        /// </summary>
        private void ChkInsurance_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (((RadCheckBox)sender).Checked)
            {
                IsInsurance = true;
                txtInsurance.Enabled = true;
            }
            else
            {
                IsInsurance = false;
                txtInsurance.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps IsCOD and the COD box's Enabled state equal to the checkbox; GetManyPackages gives
        /// IsCOD precedence over IsInsurance.
        /// </summary>
        private void ChkCOD_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (((RadCheckBox)sender).Checked)
            {
                IsCOD = true;
                txtCOD.Enabled = true;
            }
            else
            {
                IsCOD = false;
                txtCOD.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the clicked button's SKU and id and closes with OK; because WithOutConfirm is
        /// set, FormClosing then marks IsOK instead of asking.
        /// </summary>
        private void But_Click(object sender, EventArgs e)
        {
            EmoButton button = (EmoButton)sender;
            SKUPackage = button.SKU;
            IdPackage = button.IdPackage;
            System.Media.SystemSounds.Beep.Play();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs on every text change, so a scanner typing one character at a time closes the form
        /// as soon as the whole text equals a package name, ignoring case. Every text that matches
        /// no name, including each partial prefix, plays the error sound. When one name is a prefix
        /// of another, the shorter name is matched first.
        /// </summary>
        private void rTBScaner_TextChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadTextBox tb = (Telerik.WinControls.UI.RadTextBox)sender;

            if (!string.IsNullOrEmpty(tb.Text))
            {
                var item = lPackages.Where(a => a.Name.ToUpper() == tb.Text.ToUpper()).FirstOrDefault();
                if (item != null)
                {
                    // DialogResult is set to OK here, as for a size button. Because WithOutConfirm
                    // is set in this mode, FormClosing does not prompt.
                    this.IdPackage = item.Id;
                    this.SKUPackage = item.SKU;
                    System.Media.SystemSounds.Beep.Play();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    System.Media.SystemSounds.Hand.Play();
                }
            }
            else
            {
                System.Media.SystemSounds.Hand.Play();
            }
        }

        /// <summary>
        /// Weight is the sum over items, and height, width and length are the largest item values.
        /// Items weighing 1.2 and 0.8 give 2.0; heights 10 and 30 give 30. A result of 0 or null
        /// falls back to the matching shipment value in Delivery, or to 11 when that is null, and
        /// stays 0 or null when Delivery is null.
        /// </summary>
        private SizePack GetSizePack()
        {
            SizePack returnPack = new SizePack();
            returnPack.Weight = lItems.Sum(a => a.Weight);
            returnPack.Height = lItems.Max(a => a.Height);
            returnPack.Width = lItems.Max(a => a.Width);
            returnPack.Length = lItems.Max(a => a.Length);

            if (returnPack.Weight == 0 || returnPack.Weight == null)
            {
                if (Delivery != null)
                    returnPack.Weight = Delivery.delivery_ShipmentWeight ?? 11;
            }
            if (returnPack.Height == 0 || returnPack.Height == null)
            {
                if (Delivery != null)
                    returnPack.Height = Delivery.delivery_ShipmentHeight ?? 11;
            }
            if (returnPack.Width == 0 || returnPack.Width == null)
            {
                if (Delivery != null)
                    returnPack.Width = Delivery.delivery_ShipmentWidth ?? 11;
            }
            if (returnPack.Length == 0 || returnPack.Length == null)
            {
                if (Delivery != null)
                    returnPack.Length = Delivery.delivery_ShipmentDepth ?? 11;
            }
            return returnPack;
        }
        /// <summary>
        /// Adds a line with the default dimensions. The grid is unbound and rebound because a plain
        /// List does not tell the grid about new entries.
        /// </summary>
        private void butAddLine_Click(object sender, EventArgs e)
        {
            SizePack sizePack = GetSizePack();
            Shipping.PackagePack packagePack = new Shipping.PackagePack() { Height = sizePack.Height.GetValueOrDefault(), Weight = sizePack.Weight.GetValueOrDefault(), Length = sizePack.Length.GetValueOrDefault(), Width = sizePack.Width.GetValueOrDefault() };
            ManyPackages.Add(packagePack);
            rGVPackages.DataSource = null;
            rGVPackages.DataSource = ManyPackages;

            rGVPackages.MasterTemplate.Refresh();
        }

        /// <summary>
        /// Removes only the last line and always keeps at least one; with one line left it shows a
        /// message instead.
        /// </summary>
        private void butRemove_Click(object sender, EventArgs e)
        {
            
            if (ManyPackages.Count > 1)
            {
                Shipping.PackagePack packagePack = ManyPackages.LastOrDefault();
                ManyPackages.Remove(packagePack);
                rGVPackages.DataSource = null;
                rGVPackages.DataSource = ManyPackages;

                rGVPackages.MasterTemplate.Refresh();

            }
            else
            {
                MessageBox.Show("Nie można usunąć pierwszej przesyłki.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Checks the carrier, size, template and printer and writes the choices into Delivery.
        /// This happens only when Delivery exists and compare mode is off; otherwise the dialog
        /// just closes with OK. Each missing choice shows its own message, so several may appear in
        /// turn, and any of them blocks closing.
        /// </summary>
        private void butEnd_Click(object sender, EventArgs e)
        {
            bool save = true;
            List<string> l = new List<string>();
            // Values of the checked services, joined later with ";", the separator load completion
            // splits on when it restores them.
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem obj in cbAddServices.CheckedItems)
            {
                l.Add(obj.Value.ToString());
            }
            if (Delivery != null)
            {

                if (!IsCompareMode)
                {
                    if (cbShipping.SelectedValue == null)
                    {
                        MessageBox.Show("Nie wybrano spedytora. Wartość nie może być pusta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        save = false;
                    }
                    if (cbPackageSize.SelectedValue == null)
                    {
                        MessageBox.Show("Nie wybrano rozmiaru paczki. Wartość nie może być pusta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        save = false;
                    }
                    if (cbTemplate.SelectedValue == null)
                    {
                        MessageBox.Show("Nie wybrano szablonu. Wartość nie może być pusta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        save = false;
                    }
                    // With no printer selected, a non-empty UserPrinter is used instead of raising
                    // an error.
                    if (cbPrinter.SelectedValue == null)
                    {
                        if (!string.IsNullOrEmpty(UserPrinter))
                        {
                            PrinterID = UserPrinter;    
                        }
                        else
                        {
                            MessageBox.Show("Nie wybrano drukarki. Możesz wybrać bez wydruku, jednak wartość nie może być pusta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            save = false;
                        }
                    }
                    else
                    {
                        PrinterID = cbPrinter.SelectedValue == null ? "0" : cbPrinter.SelectedValue.ToString();
                    }

                    if (save)
                    {
                        // The carrier is looked up by the selected Id, which must be an int
                        // because the list's ValueMember is "Id".
                        var shipping = lShippings.Where(a => a.Id == (int)cbShipping.SelectedValue).FirstOrDefault();
                        CurrierID = shipping.TypeShipping ?? 0;
                        string MessageErrorLabel = string.Empty;

                        Shipping.PrintType pt = null; ;
                        // PrinterID "0" means no printout, so no print type is looked up and the
                        // label and print type written below become null and 0.
                        if (PrinterID != "0")
                        {
                            pt = Shipping.GetLabelType(CurrierID, IdUstawienia, PrinterID, ConnStrEmo, out MessageErrorLabel);
                            // A missing print type blocks closing only when the carrier id
                            // resolves to a known carrier. The assignments below still run in that
                            // case; only the closing is skipped.
                            if(pt == null)
                            {
                                var Currier = Shipping.GetCurriers().Where(a => a.Id == CurrierID).FirstOrDefault();
                                if (Currier != null)
                                {
                                    MessageErrorLabel = $"Brak konfiguracji typu wydruku na drukarce \"{PrinterID}\" dla spedytora \"{Currier.Name}\".\\n{Environment.NewLine}Uzupełnij ją w: Paczki → Konfiguracja → Drukarki (sekcja „Typ wydruku dla wybranej drukarki”).";
                                    evLog.WriteEntry(MessageErrorLabel, bralaVik.Helpers.New.EventType.Error);

                                    MessageBox.Show(MessageErrorLabel, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    save = false;
                                }

                            }
                        }
                        Label = pt != null ? pt.TypeLabel : 0;
                        ShippingId = shipping.Id;

                        FlagID = cbFlag.SelectedValue != null ? (int)cbFlag.SelectedValue : 0;
                        TemplateId = cbTemplate.SelectedValue != null ? (int)cbTemplate.SelectedValue : 0;
                        PackageSizeId = cbPackageSize.SelectedValue != null ? (int)cbPackageSize.SelectedValue : 0;

                        // Delivery is the object that was passed in, or the imported copy when the
                        // user accepted a suggestion, and the caller reads the choices back from
                        // it.
                        Delivery.delivery_Label = pt == null ? null : (int?)pt.TypeLabel;
                        Delivery.delivery_Shipping = (int)cbShipping.SelectedValue;
                        Delivery.delivery_Template = (int)cbTemplate.SelectedValue;
                        Delivery.delivery_PackageSize = (int)cbPackageSize.SelectedValue;
                        Delivery.delivery_AddServices = string.Join(";", l);
                        Delivery.delivery_PaymentOnDelivery = chkCOD.Checked;
                        Delivery.delivery_ShipmentInsurance = chkInsurance.Checked;


                        // The stored printer is taken from the list only, so it is "0" when
                        // nothing was selected even if PrinterID fell back to UserPrinter.
                        Delivery.delivery_Printer = cbPrinter.SelectedValue == null ? "0" : cbPrinter.SelectedValue.ToString();
                        Delivery.delivery_TypePrinter = pt != null ? pt.TypePrint : 0;
                    }
                }
            }

            // IsOK is set before Close so FormClosing lets the form close without the question.
            if (save)
            {
                this.DialogResult = DialogResult.OK;
                IsOK = true;
                Close();
            }
        }

        /// <summary>
        /// In manual mode, closing without accepting asks first. "Yes" empties ManyPackages, so the
        /// caller then receives no packages. "No" keeps the form open and records the current flag.
        /// A size-mode close with OK marks IsOK; a size-mode close without a pick closes silently
        /// and leaves IsOK false.
        /// </summary>
        private void PackageSizes_cs_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsOK && !WithOutConfirm)
            {
                // Zapytaj o zamknięcie
                DialogResult DR = MessageBox.Show("Wyjście spowoduje usunięcie wprowadzonych danych. Czy na pewno chcesz wyjść?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DR == DialogResult.Yes)
                {
                    
                    ManyPackages.Clear();
                    e.Cancel = false;    // zezwól na zamknięcie
                }
                else
                {
                    FlagID = cbFlag.SelectedValue != null ? (int)cbFlag.SelectedValue : 0;
                    e.Cancel = true;     // anuluj zamknięcie okna
                }
            }
            else if (WithOutConfirm && DialogResult == DialogResult.OK)
            {
                IsOK = true;
            }
        }

        /// <summary>
        /// Saves the item grid's column layout under "&lt;form name&gt;.xml"; uDeliveryMain is read
        /// here and in load completion, so the caller must set it before showing the form.
        /// </summary>
        private void PackageSizes_cs_FormClosed(object sender, FormClosedEventArgs e)
        {
            ixraLio.formatki.FormVisibilityColumns.SaveTableOrder($"{Name}.xml", EmoProgramName, dGVItem, evLog, uDeliveryMain.NoSaveGrid);

        }

        /// <summary>
        /// Refills the template and service lists for the selected carrier. SelectedValue can
        /// arrive as the bound object or as its Id, so both cases are handled. Only the Id case
        /// also applies the carrier's flag and the default template from the per-carrier settings.
        /// Exceptions are logged and the lists keep their previous contents.
        /// </summary>
        private void cbShipping_SelectedValueChanged(object sender, EventArgs e)
        {

            Telerik.WinControls.UI.RadDropDownList cb = (Telerik.WinControls.UI.RadDropDownList)sender;
            try
            {
                if (cb.SelectedValue != null)
                {
                    if (cb.SelectedValue is model.Shipping)
                    {
                        var shipping = cb.SelectedItem.Value as model.Shipping;
                        if (shipping != null)
                        {
                            CurrierID = shipping.TypeShipping ?? 0;
                            ShippingId = shipping.Id;
                            // With a null carrier type the list comes out empty.
                            cbTemplate.DataSource = lTemplates.Where(a => (int)a.Currier == shipping.TypeShipping && shipping.TypeShipping != null).ToList();
                            cbTemplate.DisplayMember = "Name";
                            cbTemplate.ValueMember = "Id";

                            // && binds tighter than ||, so services marked Curriers.None are
                            // always included whatever the carrier is.
                            cbAddServices.DataSource = Shipping.GetAdditionalServices().Where(a => (int)a.Currier == shipping.TypeShipping && shipping.TypeShipping != null || a.Currier == Shipping.Curriers.None).ToList();
                            cbAddServices.DisplayMember = "Name";
                            cbAddServices.ValueMember = "SKU";
                        }
                    }
                    else
                    if (cb.SelectedValue is int)
                    {
                        var shipping = lShippings.Where(a => a.Id == (int)cb.SelectedValue).FirstOrDefault();
                        if (shipping != null)
                        {
                            CurrierID = shipping.TypeShipping ?? 0;
                            ShippingId = shipping.Id;
                            cbTemplate.DataSource = lTemplates.Where(a => (int)a.Currier == shipping.TypeShipping && shipping.TypeShipping != null).ToList();
                            cbTemplate.DisplayMember = "Name";
                            cbTemplate.ValueMember = "Id";

                            cbAddServices.DataSource = Shipping.GetAdditionalServices().Where(a => (int)a.Currier == shipping.TypeShipping && shipping.TypeShipping != null || a.Currier == Shipping.Curriers.None).ToList();
                            cbAddServices.DisplayMember = "Name";
                            cbAddServices.ValueMember = "SKU";

                            if (shipping.Flag > 0)
                            {
                                cbFlag.SelectedValue = shipping.Flag;
                            }
                            var Del = new bralaVik.Rejestry.Helpers.Delivery(ConnStrEmo, EmoProgramName, IdUstawienia, shipping.Id);
                            // Setting the template here refills the package-size list if the
                            // template list's handler is attached.
                            if (Del.ShippingDefaultTemplate > 0)
                            {
                                cbTemplate.SelectedValue = Del.ShippingDefaultTemplate;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy zmianie spedytora. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }
        /// <summary>
        /// Refills the package-size list for the selected template. If a template has no sizes of
        /// its own, the sizes with DeliveryTypeID 0 are offered instead. GetPackageTypes is read
        /// again for the fallback. The object and Id cases do the same work.
        /// </summary>
        private void cbTemplate_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.RadDropDownList cb = (Telerik.WinControls.UI.RadDropDownList)sender;
                if (cb.SelectedValue != null)
                {
                    if (cb.SelectedValue is Shipping.DeliveryType)
                    {
                        var template = cb.SelectedItem.Value as Shipping.DeliveryType;
                        TemplateId = template.Id;
                        var pt = Shipping.GetPackageTypes(ConnStrEmo).Where(a => a.DeliveryTypeID == template.Id).ToList();
                        if (pt.Count == 0)
                        {
                            pt = Shipping.GetPackageTypes(ConnStrEmo).Where(a => a.DeliveryTypeID == 0).ToList();
                        }
                        cbPackageSize.DataSource = pt;
                        cbPackageSize.DisplayMember = "Name";
                        cbPackageSize.ValueMember = "Id";

                    }
                    else
                    if (cb.SelectedValue is int)
                    {
                        var template = lTemplates.Where(a => a.Id == (int)cb.SelectedValue).FirstOrDefault();
                        if (template != null)
                        {
                            TemplateId = template.Id;
                            var pt = Shipping.GetPackageTypes(ConnStrEmo).Where(a => a.DeliveryTypeID == template.Id).ToList();
                            if (pt.Count == 0)
                            {
                                pt = Shipping.GetPackageTypes(ConnStrEmo).Where(a => a.DeliveryTypeID == 0).ToList();
                            }
                            cbPackageSize.DataSource = pt;
                            cbPackageSize.DisplayMember = "Name";
                            cbPackageSize.ValueMember = "Id";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy zmianie szablonu. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }
        /// <summary>
        /// Records the chosen size id. In the Id case the package types are read again, and
        /// PackageSizeId changes only if a type with that id exists.
        /// </summary>
        private void cbPackageSize_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.RadDropDownList cb = (Telerik.WinControls.UI.RadDropDownList)sender;
                if (cb.SelectedValue is Shipping.PackageType)
                {
                    var template = cb.SelectedItem.Value as Shipping.PackageType;
                    if (template != null)
                        PackageSizeId = template.Id;
                }
                else
                if (cb.SelectedValue is int)
                {
                    var template = Shipping.GetPackageTypes(ConnStrEmo).Where(a => a.Id == (int)cb.SelectedValue).FirstOrDefault();
                    if (template != null)
                        PackageSizeId = template.Id;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy zmianie rozmiaru paczki. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }

        /// <summary>
        /// Runs on the worker thread and only sets fields; all control updates wait for
        /// bwLoad_RunWorkerCompleted. An exception is logged and loading stops where it failed,
        /// leaving any later lists at their previous values.
        /// </summary>
        private void bwLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                lTemplates = Shipping.DeliveryTypes(ConnStrEmo);

                lPrinters = bralaVik.Helpers.Printers.GetPrinters();

                using (var ctx = new model.ModelPackage(ConnStrEmo))
                {
                    // A Delivery supplied by the caller takes priority; otherwise it is read by
                    // DeliveryID.
                    if (Delivery == null)
                        Delivery = ctx.Deliveries.Where(a => a.delivery_Id == DeliveryID).FirstOrDefault();

                    lShippings = ctx.Shippings.ToList();

                    if (lItems.Where(a => !string.IsNullOrEmpty(a.Location)).Count() > 0)
                    {
                        isLocation = true;
                    }

                    // The SKUs are sorted before hashing, so the lookup key does not depend on
                    // item order: items B, A, A give "A,A,B".
                    List<string> SKUS = lItems.Select(a => a.SKU).OrderBy(a => a).ToList();
                    string CodesSKU = string.Join(",", SKUS);
                    string SK = objekty.AB.plik.HashString(CodesSKU);
                    var CollectionData = ctx.Waybill_datacollections.Where(a => a.SK == SK).FirstOrDefault();

                    // A saved suggestion is prepared only for non-returns, when the settings allow
                    // it, when the caller supplied no packages and when a record with this key
                    // exists.
                    if (!IsReturn && uDeliveryMain.CollectDataAndSuggest && LoadManyPackages.Count == 0 && CollectionData != null)
                    {
                        CollectionDataPackages = JsonConvert.DeserializeObject<List<Shipping.PackagePack>>(CollectionData.PackageJSON);
                        CollectionDataDelivery = JsonConvert.DeserializeObject<model.Delivery>(CollectionData.DeliveryJSON);

                        // The suggested packages lose their description and order id and take the
                        // current amount, so nothing order-specific is copied from the earlier
                        // shipment.
                        foreach (Shipping.PackagePack pack in CollectionDataPackages)
                        {
                            pack.Description = string.Empty;
                            pack.OrderID = 0;
                            pack.Amount = Amount;
                        }
                    }
                    // The single default line created here is the one GetManyPackages reuses in
                    // size mode.
                    if (ManyPackages.Count == 0 && LoadManyPackages.Count == 0)
                    {
                        SizePack sizePack = GetSizePack();
                        Shipping.PackagePack packagePack = new Shipping.PackagePack() { Height = sizePack.Height.GetValueOrDefault(), Weight = sizePack.Weight.GetValueOrDefault(), Length = sizePack.Length.GetValueOrDefault(), Width = sizePack.Width.GetValueOrDefault() };
                        ManyPackages.Add(packagePack);
                    }

                    // Resolves the carrier type of the stored carrier so the template and service
                    // lists can be filtered by it.
                    if (Delivery != null)
                    {
                        if (Delivery.delivery_Shipping != null)
                        {
                            var Shipping = lShippings.Where(a => a.Id == Delivery.delivery_Shipping).FirstOrDefault();
                            if (Shipping != null)
                            {
                                CurrierID = Shipping.TypeShipping ?? 0;
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                evLog.WriteEntry("Błąd przy wczytywanie danych na formatce PackageSize. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }

        /// <summary>
        /// Runs on the UI thread after loading. It merges caller packages, offers the saved
        /// suggestion, binds the package grid, sets item-grid column visibility, and fills the
        /// carrier, template, size, service, flag and printer lists with the stored selections.
        /// Finally it attaches the change handlers and restores the saved column layout.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (string.IsNullOrEmpty(DeliveryPoint))
            {
                this.Text = this.Text + "Numer zamówienia:  " + ErpNumber + ", Klient: " + CustomerName;
            }
            // Each loaded package overwrites Amount and the description box, so the last package
            // decides both. If it has no description, the text is rebuilt from Description and the
            // items.
            if (LoadManyPackages.Count > 0)
            {
                foreach (var pack in LoadManyPackages)
                {
                    ManyPackages.Add(pack);
                    Amount = pack.Amount;

                    if (!string.IsNullOrEmpty(pack.Description))
                        this.txtDesc.Text = pack.Description;
                    else
                    {
                        if (!string.IsNullOrEmpty(this.Description))
                            txtDesc.Text = this.Description + Environment.NewLine;

                        foreach (var il in lItems.Where(a => !a.IsService))
                        {
                            txtDesc.Text = txtDesc.Text + $"{il.Qty.ToString("F0")}x{il.Name},{Environment.NewLine}";
                        }
                    }

                }
            }

            
            radWaitingBar1.StopWaiting();

            if (CollectionDataDelivery != null)
            {
                if (MessageBox.Show("Już wysyłałeś takie produkty. Czy chesz zaimportować wcześniej wpisane ustawienia dla paczek ?", "Pomoc w pakowaniu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Accepting replaces both the package list and Delivery with the saved copies,
                    // so butEnd_Click then writes into the imported Delivery object.
                    ManyPackages = CollectionDataPackages;
                    Delivery = CollectionDataDelivery;
                    if (Delivery.delivery_Shipping != null)
                    {
                        var Shipping = lShippings.Where(a => a.Id == Delivery.delivery_Shipping).FirstOrDefault();
                        if (Shipping != null)
                        {
                            CurrierID = Shipping.TypeShipping ?? 0;
                        }
                    }

                }
            }

            rGVPackages.DataSource = ManyPackages;

            rGVPackages.MasterTemplate.Refresh();
            rGVPackages.MasterTemplate.BestFitColumns();

            // Adds the column-visibility context menu to the item grid.
            dGVItem.ContextMenuOpening += ixraLio.formatki.FormVisibilityColumns.ContextMenuOpening;
            // Image, location and price columns are shown only when the settings, or for location
            // any item data, call for them; image rows also auto-size their height.
            foreach (var Column in dGVItem.Columns)
            {
                if (Column.Name == "Thumbnail")
                {
                    if (uDeliveryMain.ShowImage)
                    {
                        Column.IsVisible = true;
                        dGVItem.AutoSizeRows = true;
                    }
                    else
                    {
                        Column.IsVisible = false;
                    }
                }
                else
                if (Column.Name == "Location")
                {
                    if (isLocation)
                    {
                        Column.IsVisible = true;
                    }
                    else
                    {
                        Column.IsVisible = false;
                    }
                }
                else if (Column.Name == "Price" || Column.Name == "Amount")
                {

                    if (uDeliveryMain.ShowPrice)
                    {
                        Column.IsVisible = true;
                    }
                    else
                    {
                        Column.IsVisible = false;
                    }
                }
            }

            if (IsCompareMode)
            {
                butEnd.Text = "Porównaj ceny";
            }
            // Without a Delivery, or in compare mode, all carrier-related controls are hidden, and
            // butEnd_Click skips their validation.
            if (Delivery == null || IsCompareMode)
            {
                lbAddServices.Visible = false;
                lbShipping.Visible = false;
                lbTemplate.Visible = false;
                lbPackageSize.Visible = false;
                lbChangeFlag.Visible = false;
                cbAddServices.Visible = false;
                cbShipping.Visible = false;
                cbTemplate.Visible = false;
                cbPackageSize.Visible = false;
                cbFlag.Visible = false;
                cbPrinter.Visible = false;
                lbPrinter.Visible = false;
            }
            else
            {

                // These handlers are detached while lists and selections are set from code, so
                // filling the lists does not rerun carrier defaults or overwrite PrinterID and
                // FlagID.
                cbShipping.SelectedValueChanged -= cbShipping_SelectedValueChanged;
                cbPrinter.SelectedValueChanged -= cbPrinter_SelectedValueChanged;
                cbPackageSize.SelectedValueChanged -= cbPackageSize_SelectedValueChanged;
                cbFlag.SelectedValueChanged -= cbFlag_SelectedValueChanged;

                bool isPrinter = false;
                string selPrinter = string.Empty;
               
                // The printer choice runs in order: UserPrinter, then PrinterID, then the printer
                // stored in Delivery, each only when it is non-empty, not "0" and present in the
                // printer list. Otherwise "0" is used.
                if(!string.IsNullOrEmpty(UserPrinter) && UserPrinter != "0" && lPrinters.Where(a=>a.SKU == UserPrinter).Any())
                {
                    selPrinter = UserPrinter;
                    isPrinter = true;
                }


                if(!isPrinter)
                {
                    if (!string.IsNullOrEmpty(PrinterID) && PrinterID != "0" && lPrinters.Where(a => a.SKU == PrinterID).Any())
                    {
                        selPrinter = PrinterID;
                    }
                    else
                    if (!string.IsNullOrEmpty(Delivery.delivery_Printer) && Delivery.delivery_Printer != "0" && lPrinters.Where(a => a.SKU == Delivery.delivery_Printer).Any())
                    {
                        selPrinter = Delivery.delivery_Printer;
                    }
                    else
                    {
                        selPrinter = "0";
                    }
                }

                cbPrinter.DataSource = lPrinters;
                cbPrinter.DisplayMember = "Name";
                cbPrinter.ValueMember = "SKU";

                cbPrinter.SelectedValue = selPrinter;

                cbShipping.DataSource = lShippings;
                cbShipping.DisplayMember = "Name";
                cbShipping.ValueMember = "Id";

                cbPrinter.SelectedValueChanged += cbPrinter_SelectedValueChanged;

                // Templates are limited to the known carrier type, or all templates are offered
                // when it is 0.
                if (CurrierID > 0)
                {
                    cbTemplate.DataSource = lTemplates.Where(a => (int)a.Currier == CurrierID);
                }
                else
                {
                    cbTemplate.DataSource = lTemplates;
                }

                cbTemplate.DisplayMember = "Name";
                cbTemplate.ValueMember = "Id";

                // Sizes are limited to the stored template when there is one, or all package types
                // are offered.
                if (Delivery.delivery_Template > 0)
                {
                    cbPackageSize.DataSource = Shipping.GetPackageTypes(ConnStrEmo).Where(a => a.DeliveryTypeID == Delivery.delivery_Template).ToList();
                }
                else
                {
                    cbPackageSize.DataSource = Shipping.GetPackageTypes(ConnStrEmo);
                }
                cbPackageSize.DisplayMember = "Name";
                cbPackageSize.ValueMember = "Id";

                cbAddServices.DataSource = Shipping.GetAdditionalServices().Where(a => (int)a.Currier == CurrierID || a.Currier == Shipping.Curriers.None).ToList();
                cbAddServices.DisplayMember = "Name";
                cbAddServices.ValueMember = "SKU";

                // With no stored services the array holds only "Brak ustawienia", so only an item
                // with exactly that value could be checked.
                string[] SelectionAdd = new string[] { "Brak ustawienia" };
                if (Delivery.delivery_AddServices != null)
                {
                    SelectionAdd = Delivery.delivery_AddServices.Split(';');
                }
                foreach (var item in cbAddServices.Items.ToList())
                {
                    if (item.Value == null)
                    {
                        continue;
                    }
                    // An item is checked only when its value appears exactly once in the stored
                    // list; a value stored twice stays unchecked.
                    if (SelectionAdd.Where(a => a == item.Value.ToString()).Count() == 1)
                    {
                        ((Telerik.WinControls.UI.RadCheckedListDataItem)item).Checked = true;
                    }
                }

                // Flags are listed by name and FlagID is preselected.
                cbFlag.DataSource = Flags.OrderBy(a => a.Name);
                cbFlag.DisplayMember = "Name";
                cbFlag.ValueMember = "Id";
                cbFlag.SelectedValue = FlagID;

                // The stored selections are applied last, after every list has its data source.
                cbShipping.SelectedValue = Delivery.delivery_Shipping;
                cbTemplate.SelectedValue = Delivery.delivery_Template;
                cbPackageSize.SelectedValue = Delivery.delivery_PackageSize;
            }

            // Attached here in both branches, so from now on a user change updates the matching
            // properties.
            cbShipping.SelectedValueChanged += cbShipping_SelectedValueChanged;
            cbPrinter.SelectedValueChanged += cbPrinter_SelectedValueChanged;


            cbPackageSize.SelectedValueChanged += cbPackageSize_SelectedValueChanged;
            cbFlag.SelectedValueChanged += cbFlag_SelectedValueChanged;

            // Restores the saved item-grid column layout written by FormClosed.
            ixraLio.formatki.FormVisibilityColumns.LoadTableOrder($"{Name}.xml", EmoProgramName, dGVItem, evLog);
        }

        /// <summary>
        /// Records the chosen flag id, whether the list reports the Flag object or its Id; errors
        /// are logged.
        /// </summary>
        private void cbFlag_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.RadDropDownList cb = (Telerik.WinControls.UI.RadDropDownList)sender;
                if (cb.SelectedValue is UniversalControl.Flag)
                {
                    var flag = cb.SelectedItem.Value as UniversalControl.Flag;
                    if (flag != null)
                    {
                        FlagID = flag.Id;
                    }
                }
                else
                if (cb.SelectedValue is int)
                {
                    FlagID = (int)cb.SelectedValue;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy zmianie flagi na formatce PackageSize. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }

        /// <summary>
        /// Copies the chosen printer's SKU into both PrinterID and Delivery, so a Delivery must
        /// exist; a failure is caught and logged.
        /// </summary>
        private void cbPrinter_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.RadDropDownList cb = (Telerik.WinControls.UI.RadDropDownList)sender;
                if (cb.SelectedValue is bralaVik.Helpers.Printer)
                {
                    var printer = cb.SelectedItem.Value as bralaVik.Helpers.Printer;
                    if (printer != null)
                    {
                        PrinterID = printer.SKU;
                        Delivery.delivery_Printer = printer.SKU;
                    }
                }
                else
                if (cb.SelectedValue is string)
                {
                    PrinterID = (string)cb.SelectedValue;
                    Delivery.delivery_Printer = (string)cb.SelectedValue;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy zmianie drukarki na formatce PackageSize. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }


        /// <summary>
        /// Copies a chosen print type id into Label and Delivery; butEnd_Click later sets Label
        /// again from the looked-up print type.
        /// </summary>
        private void cbLabels_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.RadDropDownList cb = (Telerik.WinControls.UI.RadDropDownList)sender;
                if (cb.SelectedValue is Shipping.PrintType)
                {
                    var label = cb.SelectedItem.Value as Shipping.PrintType;
                    if (label != null)
                    {
                        Label = label.Id;
                        Delivery.delivery_Label = label.Id;
                    }
                }
                else
                if (cb.SelectedValue is int)
                {
                    Label = (int)cb.SelectedValue;
                    Delivery.delivery_Label = (int)cb.SelectedValue;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy zmianie formatu wydruku formatce PackageSize. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Information);

            }
        }

        /// <summary>
        /// Ctrl+F8 deletes the saved column layout of the item grid.
        /// </summary>
        private void dGVItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F8)
            {
                ixraLio.formatki.FormVisibilityColumns.RemoveTableOrder($"{Name}.xml", EmoProgramName, dGVItem, evLog);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates an auto-sized label with a 10-pixel right and 5-pixel bottom margin, optionally
        /// bold. When copyable is set and the text is non-empty, a click copies the text to the
        /// clipboard. The label then flashes green for 600 ms, and the timer restores the colour
        /// and disposes itself.
        /// </summary>
        internal static RadLabel MakeLabel(string text, bool bold = false, AnchorStyles anchor = AnchorStyles.Right, bool copyable = false)
        {
            var lbl = new RadLabel
            {
                Anchor = anchor,
                AutoSize = true,
                Text = text,
                Margin = new Padding(0, 0, 10, 5)
            };
            if (bold)
                lbl.Font = new Font(lbl.Font, FontStyle.Bold);

            if (copyable && !string.IsNullOrEmpty(text))
            {
                lbl.Cursor = Cursors.Hand;
                lbl.Click += (s, ev) =>
                {
                    var label = (Telerik.WinControls.UI.RadLabel)s;
                    if (!string.IsNullOrEmpty(label.Text))
                    {
                        System.Windows.Forms.Clipboard.SetText(label.Text);

                        // Visual feedback — flash green briefly
                        var orig = label.ForeColor;
                        label.ForeColor = System.Drawing.Color.Green;
                        var timer = new System.Windows.Forms.Timer { Interval = 600 };
                        timer.Tick += (ts, te) => { label.ForeColor = orig; timer.Stop(); timer.Dispose(); };
                        timer.Start();
                    }
                };
            }
            return lbl;
        }

        /// <summary>
        /// Size button that carries the package type's SKU and id, which But_Click reads back.
        /// </summary>
        public class EmoButton : Telerik.WinControls.UI.RadButton
        {
            public string SKU { get; set; }
            public int IdPackage { get; set; }
        }
        /// <summary>
        /// Package weight and dimensions from GetSizePack; a value stays null when the items give
        /// none and no Delivery fallback applies.
        /// </summary>
        public class SizePack
        {
            public decimal? Weight { get; set; }
            public decimal? Height { get; set; }
            public decimal? Width { get; set; }
            public decimal? Length { get; set; }
        }
    }
}
