/*
 * Loads the orders to be shipped on a background worker, repairs their delivery addresses and
 * binds the results to the order grid, with image thumbnail helpers alongside. bwLoad_DoWork gets
 * orders, lookup lists and delivery addresses from LoadOrders and stores them in form fields. It
 * then fills the empty street, number, postcode and city fields of each address from
 * PrepereAddress, and logs a warning whenever FindInconsistencies cannot find a part in the full
 * address line. PrepereAddress runs ProcessAddress (country and postcode), then
 * ProcessAddressCalosc (one regex over the whole line), then regexes over Linia2 and Linia3, all
 * on the same result object. bwLoad_RunWorkerCompleted, on the UI thread, reads the fields written
 * in DoWork and binds them to the grid's combo columns and rows, or shows errMsg.
 */
using Newtonsoft.Json;
using PdfiumViewer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.formatki;
using ixraLio.Parcel.model;
namespace ixraLio.Parcel.Formatki
{
    public partial class Orders_cs : RadForm
    {
        /// <summary>
        /// Decodes the bytes with GDI+ through Image.FromStream; bytes in a format GDI+ cannot read
        /// make it throw ArgumentException, which CreateThumbnail does not catch.
        /// </summary>
        private static Image ByteArrayToImage(byte[] byteArray)
        {
            // The stream is left open on return, since GDI+ may still read from it when the image
            // is used later.
            var ms = new MemoryStream(byteArray);
            return Image.FromStream(ms);
        }
        /// <summary>
        /// Returns a new Bitmap, which the caller must dispose, scaled to fit a maxSize square with
        /// the aspect ratio kept, or null for null input; the decoded original is disposed inside.
        /// </summary>
        public static Image CreateThumbnail(byte[] byteArray, int maxSize = 100)
        {
            if (byteArray == null)
                return null;

            using (Image original = ByteArrayToImage(byteArray))
            {
                // The smaller ratio makes the longer side equal maxSize: 400x200 with maxSize 100
                // gives min(0.25, 0.5) = 0.25, so 100x50. Images smaller than maxSize get a ratio
                // above 1 and are enlarged, e.g. 50x20 gives ratio 2 and 100x40.
                float ratio = Math.Min((float)maxSize / original.Width, (float)maxSize / original.Height);

                // The casts drop the fraction instead of rounding, so a side can come out one
                // pixel short of the exact scaled size.
                int width = (int)(original.Width * ratio);
                int height = (int)(original.Height * ratio);

                Bitmap thumbnail = new(width, height);
                using (Graphics g = Graphics.FromImage(thumbnail))
                {
                    // High-quality compositing, bicubic interpolation and smoothing trade speed
                    // for a cleaner resize; they must be set before DrawImage to take effect.
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.DrawImage(original, 0, 0, width, height);
                }
                return thumbnail;
            }
        }

        /// <summary>
        /// Turns a count into a percentage for the waiting bar: ProgressPercentage is read as the
        /// number of orders done and UserState as the total, so 15 of 60 gives 25. A zero total
        /// leaves the text as it was, and any failure, such as a UserState that is not an int, is
        /// only logged, and only when evLog is set.
        /// </summary>
        private void bwLoad_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                _ = (BackgroundWorker)sender;
                decimal procent = default;
                int ile = (int)e.UserState;
                if (ile > 0)
                {
                    // The division is done in decimal and rounded to two places, so 1 of 3 gives
                    // 33.33.
                    procent = Math.Round(e.ProgressPercentage / (decimal)ile * 100m, 2);
                    radWaitingBar1.Text = string.Format("{0}%", procent);
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry(string.Format("Błąd w trakcie aktualizacji paska postępu ładowania zamówień. Opis:{0}", ex.Message), EventType.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread; its results go into form fields that
        /// bwLoad_RunWorkerCompleted reads after it returns. An exception here ends the work early
        /// and reaches the completed handler through e.Error.
        /// </summary>
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // The ERP database name is formatted into QueryCreatingParcel before the query is
            // handed to LoadOrders.
            string query = string.Format(QueryCreatingParcel, ERPDB);
            string pakowanie = QueryPakowanieItem;
            string adres = QueryDeliveryAddress;

            // Package types are fetched first and kept in lTypes, because the same list is passed
            // into LoadOrders.
            lTypes = Shipping.GetPackageTypes(ConnStrEmo);
            var load = LoadOrders(new UniversalControl.InuputOrder()
            {
                bw = bwLoad,
                EmoAppVersion = EmoAppVersion,
                NoSavePackage = uDeliveryMain.NoSavePackage,
                MyFlagId = MyFlagId,
                OrderIDs = OrderIDs,
                uDeliveryMain = uDeliveryMain,
                ImageSize = uDeliveryMain.ImageSize,
                DefaultTemplate = uDeliveryMain.DefaultTemplate,
                ShowServices = uDeliveryMain.ShowServices,
                EmoUserID = EmoUserID,
                Settings = Settings,
                Days = Days,
                IdUstawienia = IdUstawienia,
                QueryOrder = query,
                QueryItem = pakowanie,
                QueryPakowanieLocationJoin = QueryPakowanieLocationJoin,
                QueryPakowanieLocation = QueryPakowanieLocation,
                QueryItemJoin = QueryPakowanieItemJoin,
                QueryItemField = QueryPakowanieItemField,
                QueryDelivery = adres,
                lTypes = lTypes,
                ErpDB = ERPDB,
                evLog = evLog,
                IdProgramu = IdProgramu,
                QueryFlag = QueryFlag,
                IsTitle = uDeliveryMain.Shipper_TitleDesc
            }, ConnStrEmo);
            // Each list LoadOrders returned is copied to a form field; lDeliveryAddress holds the
            // same list object as load.lDeliveryAddress, so the address repairs below are visible
            // through the field too.
            DeliveryPointbyERP = load.DeliveryPointbyERP;
            lFields = load.lFields;
            lShops = load.lShops;
            lOrders = load.lOrders;
            lFlags = load.lFlags;
            errMsg = load.Msg;
            lShippings = load.lShippings;
            lDeliveries = load.lDeliveries;
            lCurriers = load.lCurriers;
            lItems = load.lItems;
            lDeliveryAddress = load.lDeliveryAddress;
            ManyPackages = load.ManyPackages;
            // Each address is repaired in place: PrepereAddress parses into a separate object, and
            // only fields that are null or empty on the item take the parsed value, so values
            // already present on the item are not overwritten here.
            foreach (UniversalControl.MiejsceDostawy item in load.lDeliveryAddress)
            {
                UniversalControl.MiejsceDostawy result = PrepereAddress(item, evLog);
                if (string.IsNullOrEmpty(item.Ulica))
                {
                    // With no street from either source, the raw second address line stands in as
                    // the street.
                    if (string.IsNullOrEmpty(result.Ulica))
                    {
                        item.Ulica = item.Linia2;
                    }
                    else
                    {
                        item.Ulica = result.Ulica;
                    }
                }
                // The parsed house number is skipped when the street already contains it, e.g.
                // street "Długa 5" with parsed "5" keeps NrDomu empty. A null parsed number
                // becomes "" here, and every street contains "", so nothing is assigned then.
                if (string.IsNullOrEmpty(item.NrDomu) && !item.Ulica.Contains(result.NrDomu ?? string.Empty))
                {
                    item.NrDomu = result.NrDomu;
                }
                if (string.IsNullOrEmpty(item.Miejscowosc))
                {
                    item.Miejscowosc = result.Miejscowosc;
                }
                if (string.IsNullOrEmpty(item.KodPocztowy))
                {
                    item.KodPocztowy = result.KodPocztowy;
                }
                if (string.IsNullOrEmpty(item.NrLokalu))
                {
                    item.NrLokalu = result.NrLokalu;
                }
                // The check only logs a warning listing the missing parts; the address is kept and
                // loading goes on.
                List<string> list = FindInconsistencies(item.LiniaCalosc, item.Nazwa, item.Ulica, item.KodPocztowy, item.Miejscowosc, item.NrDomu, item.NrLokalu);
                if (list.Count > 0)
                {
                    evLog.WriteEntry("Błędny adres:" + string.Join(",", list), EventType.Warning);
                }
            }
        }

        /// <summary>
        /// Brings text to a comparable form: trimmed, lower-case, without diacritics or punctuation
        /// and with single spaces; blank or null input gives "". Example: "  ul. Źródlana, 5/2 "
        /// becomes "ul zrodlana 5/2".
        /// </summary>
        private static string Normalize(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return "";
            s = s.Trim().ToLowerInvariant();

            // zdejmij znaki diakrytyczne
            var normalized = s.Normalize(NormalizationForm.FormD);
            // FormD splits letters such as "ź" into a base letter and a combining mark, and
            // dropping NonSpacingMark characters keeps only the base; "ł" has no such
            // decomposition in Unicode and stays as it is.
            var sb = new StringBuilder(normalized.Length);
            foreach (var ch in normalized)
            {
                var uc = CharUnicodeInfo.GetUnicodeCategory(ch);
                if (uc != UnicodeCategory.NonSpacingMark)
                    sb.Append(ch);
            }
            // Recomposing to FormC puts the remaining characters back into composed form before
            // the regex steps.
            s = sb.ToString().Normalize(NormalizationForm.FormC);

            // usuń znaki przestankowe (ale zostaw „/”, przyda się dla 12/3 i „m./lok.”)
            s = Regex.Replace(s, @"[^\w\s/ -]+", " ");
            // zwiń spacje
            s = Regex.Replace(s, @"\s+", " ").Trim();
            return s;
        }

        /// <summary>
        /// Substring test after Normalize on both sides, so case, diacritics and punctuation are
        /// ignored, but it is not word-bounded: "5" is found in "15". A blank value counts as not
        /// contained.
        /// </summary>
        private static bool ContainsText(string line, string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            var l = Normalize(line);
            var v = Normalize(value);
            return l.Contains(v);
        }

        // usuwa pierwsze wystąpienie tokena jako „słowo całe”, z granicami niepodłączonymi
        private static bool RemoveOnceToken(ref string text, string token)
        {
            // Works on the raw text, not the normalized one, so a token that matched in
            // ContainsText only thanks to Normalize, e.g. through different diacritics or
            // punctuation, is not found here and false is returned.
            if (string.IsNullOrWhiteSpace(token)) return false;

            // granice: litera/cyfra. Działa dla 'ul.', '39A', '12/3', 'litera'
            var pattern = $@"(?<![\p{{L}}\p{{N}}]){Regex.Escape(token)}(?![\p{{L}}\p{{N}}])";
            // The lookarounds reject a match with a letter or digit right before or after it, so
            // token "5" in "Długa 5, 15-100" matches only the first "5", since the one in "15"
            // follows a digit. IgnoreCase lets "ul" match "UL".
            var rx = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            if (!rx.IsMatch(text)) return false;

            // The count of 1 removes only the first match, so a value written twice, such as a
            // house number equal to the flat number, leaves the second copy for the later check.
            text = rx.Replace(text, string.Empty, 1);
            return true;
        }

        /// <summary>
        /// Checks that each address part appears in the full address line and returns one message
        /// per part not found, or an empty list when all match. Parts are checked in the order
        /// name, street, postcode, city, house, flat, and each found part is cut from the line so a
        /// later part cannot match text already used: house "100" cannot be found inside the
        /// removed postcode "15-100".
        /// </summary>
        public static List<string> FindInconsistencies(string liniaCalosc,
                                                        string nazwa,
                                                        string ulica,
                                                        string kodPocztowy,
                                                        string miejscowosc,
                                                        string nrDomu,
                                                        string nrLokalu)
        {
            var listNiedopasowania = new List<string>();

            // An empty line makes the other checks pointless, so a single message is returned at
            // once.
            if (string.IsNullOrWhiteSpace(liniaCalosc))
            {
                listNiedopasowania.Add("LiniaCalosc jest pusta.");
                return listNiedopasowania;
            }
            // raw keeps the untouched line for the flat-number fallback below, since the removals
            // may cut into it.
            var raw = liniaCalosc;
            //Nazwa firmy
            if (!ContainsText(liniaCalosc, nazwa))
            {
                // A null or blank name is reported as missing too, because ContainsText returns
                // false for it.
                listNiedopasowania.Add($"LiniaCalosc nie zawiera nazwy: '{nazwa}'.");
            }
            else
            {
                // Replace is exact, case-sensitive and removes every occurrence, unlike the
                // normalized check above; when the name matched only after normalization, nothing
                // is removed.
                liniaCalosc = liniaCalosc.Replace(nazwa, string.Empty);
            }
            //Ulica
            if (!ContainsText(liniaCalosc, ulica))
            {
                listNiedopasowania.Add($"LiniaCalosc nie zawiera ulicy: '{ulica}'.");
            }
            else
            {
                // usuń ulicę, by nie zabierała fragmentów numerów mieszkania typu 6/2
                RemoveOnceToken(ref liniaCalosc, ulica);
            }
            //Kod pocztowy
            if (!ContainsText(liniaCalosc, kodPocztowy))
            {
                listNiedopasowania.Add($"LiniaCalosc nie zawiera kodu pocztowego: '{kodPocztowy}'.");
            }
            else
            {
                // Like the name, the postcode is cut with an exact Replace of every occurrence.
                liniaCalosc = liniaCalosc.Replace(kodPocztowy, string.Empty);
            }
            //Miejscowość
            if (!ContainsText(liniaCalosc, miejscowosc))
            {
                listNiedopasowania.Add($"LiniaCalosc nie zawiera miejscowości: '{miejscowosc}'.");
            }
            else
            {
                RemoveOnceToken(ref liniaCalosc, miejscowosc);
            }

            // Numer domu: usuń TYLKO token numeru (np. 122, 39A), nie ruszaj 12/3
            if (!string.IsNullOrWhiteSpace(nrDomu))
            {
                // Spaces are removed from the line before the check, so "39 A" in the line matches
                // house number "39A"; the match still follows ContainsText's loose substring rule.
                if (!ContainsText(liniaCalosc.Replace(" ", string.Empty), nrDomu))
                {
                    // dopuszczalne warianty zapisu z myślnikiem czy spacją (39A vs 39-A, 61 A)
                    if (!ContainsHouseNumber(liniaCalosc.Replace(" ", string.Empty), nrDomu))
                    {
                        listNiedopasowania.Add($"LiniaCalosc nie zawiera numeru domu: '{nrDomu}'.");
                    }
                    else
                    {
                        // usuń wystąpienie wykryte strukturalnie
                        RemoveOnceToken(ref liniaCalosc, nrDomu);
                    }
                }
                else
                {
                    RemoveOnceToken(ref liniaCalosc, nrDomu);
                }
            }

            // Numer lokalu: jeśli jest zawarty, usuń; jeżeli brak, sprawdź także pierwotny tekst
            if (!string.IsNullOrWhiteSpace(nrLokalu))
            {
                // szybkie wykrycie po znormalizowanym tekście
                if (!ContainsText(liniaCalosc, nrLokalu))
                {
                    // kiedy wcześniej usunęliśmy ulicę z powodu konfliktu 6/2,
                    // spróbujemy wykryć lokal także z 'raw' jako pomoc diagnostyczna
                    if (!ContainsText(raw, nrLokalu))
                    {
                        // Reported only when the flat number is missing from both the reduced line
                        // and the original raw line.
                        listNiedopasowania.Add($"LiniaCalosc nie zawiera numeru lokalu: '{nrLokalu}'.");
                    }
                    else
                    {
                        // nie usuwaj ulicy, tylko lokal
                        RemoveOnceToken(ref liniaCalosc, nrLokalu);
                    }
                }
                else
                {
                    RemoveOnceToken(ref liniaCalosc, nrLokalu);
                }
            }




            // porządkowanie
            liniaCalosc = Regex.Replace(liniaCalosc, @"[,\s]+", " ").Trim();
            return listNiedopasowania;
        }

        /// <summary>
        /// Matches a house number against the line while allowing spaces or dashes between its
        /// parts. Only forms like "61", "39A" or a range like "12-4" or "12A-4B" are understood;
        /// anything else, and a blank line or number, returns false.
        /// </summary>
        private static bool ContainsHouseNumber(string line, string nrDomu)
        {
            if (string.IsNullOrWhiteSpace(line) || string.IsNullOrWhiteSpace(nrDomu))
                return false;

            // Both sides are upper-cased so the letter suffix and the [0-9A-Z] boundaries below
            // match regardless of case.
            var src = line.ToUpperInvariant();
            var t = nrDomu.Trim().ToUpperInvariant();

            // akceptuje 12-4 vs 12 - 4, 12C vs 12 C vs 12-C
            var mRange = Regex.Match(t, @"^(?<a>\d+)(?<la>[A-Z]?)-(?<b>\d+)(?<lb>[A-Z]?)$");
            string pattern;
            // For a range, digits and letter may be split by spaces or dashes and the middle dash
            // may have spaces around it: "12A-4" gives the pattern 12[\s\-]*A\s*-\s*4[\s\-]*,
            // which matches "12 A - 4".
            if (mRange.Success)
            {
                // zezwól na pojedyncze spacje/łączniki wokół myślnika
                var left = mRange.Groups["a"].Value + @"[\s\-]*" + mRange.Groups["la"].Value;
                var right = mRange.Groups["b"].Value + @"[\s\-]*" + mRange.Groups["lb"].Value;
                pattern = left + @"\s*-\s*" + right;
            }
            else
            {
                // pojedynczy numer: 39A, 61
                var m = Regex.Match(t, @"^(?<n>\d+)(?<l>[A-Z]?)$");
                // A single number must be digits with at most one letter; "39AB" or "12/3" fail
                // here.
                if (!m.Success) return false;

                // The letter group always takes part in the match, possibly empty, so its value
                // decides: "39A" gives 39[\s\-]*A, and "61" gives just 61.
                pattern = m.Groups["n"].Value + (m.Groups["l"].Success && m.Groups["l"].Value != ""
                      ? (@"[\s\-]*" + m.Groups["l"].Value)
                      : "");
            }

            // granice reprezentujące "nie bezpośrednio otoczone mniejszym ciągiem cyfr/liter"
            // aby '123' nie matchowało w '1234', i '39' nie matchowało w '398'
            var boundedPattern = @"(?<![0-9A-Z])" + pattern + @"(?![0-9A-Z])";
            // The lookarounds keep "39" from matching inside "398" or "139"; only ASCII letters
            // and digits count as neighbours, so an upper-cased Polish letter such as "Ł" right
            // next to the number does not block a match.
            return Regex.IsMatch(src, boundedPattern, RegexOptions.CultureInvariant);
        }



        /// <summary>
        /// Runs on the UI thread after the worker ends, whether it succeeded or not. Success means
        /// errMsg is exactly string.Empty; a null or non-empty errMsg, or an exception from DoWork,
        /// shows a message box instead of binding the grid.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When packages are to be created immediately, the manual create button is hidden and
            // disabled.
            if (uDeliveryMain.CreatePackageNow)
            {
                rButMake.Visible = false;
                rButMake.Enabled = false;
            }
            // Errors are signalled by errMsg; an exception thrown in DoWork reaches e.Error and
            // is copied into errMsg here.
            if (e.Error != null)
            {
                errMsg = e.Error.Message;
            }
            if (errMsg == string.Empty)
            {
                // Appends the order count to the window title, e.g. " - 12 zamówień do wysłania"
                // for 12 orders.
                Text += string.Format(" - {0} zamówień do wysłania", lOrders.Count);
                // Each combo column gets its lookup list and the names of its display and value
                // members; the "as" cast gives null when the column is missing or of another type,
                // and setting DataSource would then throw.
                GridViewComboBoxColumn deliveryColumn = dGVOrders.Columns["DeliveryID"] as GridViewComboBoxColumn;
                deliveryColumn.DataSource = lDeliveries;
                deliveryColumn.DisplayMember = "delivery_Name";
                deliveryColumn.ValueMember = "delivery_Id";
                GridViewComboBoxColumn carrierColumn = dGVOrders.Columns["Carrier"] as GridViewComboBoxColumn;
                carrierColumn.DataSource = lCurriers;
                carrierColumn.DisplayMember = "Name";
                carrierColumn.ValueMember = "Id";
                GridViewComboBoxColumn templateColumn = dGVOrders.Columns["TemplateID"] as GridViewComboBoxColumn;
                templateColumn.DataSource = lShippings;
                templateColumn.DisplayMember = "Name";
                templateColumn.ValueMember = "Id";
                GridViewComboBoxColumn flagColumn = dGVOrders.Columns["FlagId"] as GridViewComboBoxColumn;
                flagColumn.DataSource = lFlags;
                flagColumn.DisplayMember = "Name";
                flagColumn.ValueMember = "Id";
                // The flag list is bound a second time, to the column that chooses the flag to
                // change to.
                GridViewComboBoxColumn changeFlagColumn = dGVOrders.Columns["ChangeFlag"] as GridViewComboBoxColumn;
                changeFlagColumn.DataSource = lFlags;
                changeFlagColumn.DisplayMember = "Name";
                changeFlagColumn.ValueMember = "Id";
                GridViewComboBoxColumn settingColumn = dGVOrders.Columns["Setting"] as GridViewComboBoxColumn;
                settingColumn.DataSource = lShops;
                settingColumn.DisplayMember = "s_Nazwa";
                settingColumn.ValueMember = "s_Id";
                GridViewComboBoxColumn labelColumn = dGVOrders.Columns["Label"] as GridViewComboBoxColumn;
                labelColumn.DataSource = Shipping.GetLabels();
                labelColumn.DisplayMember = "Name";
                labelColumn.ValueMember = "TypeLabel";
                GridViewComboBoxColumn printerColumn = dGVOrders.Columns["TypePrinter"] as GridViewComboBoxColumn;
                printerColumn.DataSource = PrinterHelper.TypePrinters;
                printerColumn.DisplayMember = "Name";
                printerColumn.ValueMember = "Id";
                // Extra order fields are shown in the grid: an ordinary field uses the column
                // Field1, Field2 and so on by its position and gets the field's name as header,
                // while a delivery-point field uses the column named after FieldName and keeps its
                // header. The counter grows for every field, so fields [A, delivery point, B] map
                // to Field1, the delivery-point column and Field3; names with no column are
                // skipped.
                if (lFields.Count > 0)
                {
                    int liczba = 1;
                    foreach (UniversalControl.Field pole in lFields)
                    {
                        string kol = string.Format("Field{0}", liczba);
                        if (pole.IsDeliveryPoint)
                        {
                            kol = pole.FieldName;
                        }
                        GridViewDataColumn column = dGVOrders.Columns[kol];
                        if (column != null)
                        {
                            if (!pole.IsDeliveryPoint)
                            {
                                column.HeaderText = pole.FieldName;
                            }
                            column.IsVisible = true;
                        }
                        liczba++;
                    }
                }
                dGVOrders.DataSource = lOrders;
                // The saved column layout is loaded after the rows are bound, from a file named
                // after the form, e.g. Orders_cs.xml when Name is Orders_cs.
                FormVisibilityColumns.LoadTableOrder(string.Format("{0}.xml", Name), EmoProgramName, dGVOrders, evLog);
                dGVOrders.ContextMenuOpening += FormVisibilityColumns.ContextMenuOpening;
                dGVOrders.ContextMenuStrip = cmsMain;
                radWaitingBar1.StopWaiting();
                return;
            }
            // Errors from LoadOrders or an exception from DoWork end here, and the grid stays
            // unbound.
            MessageBox.Show(errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Takes the first country in the country list whose name appears in the full address line
        /// or whose ISO code equals the address's Kraj, and stops after that country whatever the
        /// outcome. It removes the country name from the input's own Linia3 and LiniaCalosc, then
        /// looks for the country's PostCode pattern in the full line.
        /// </summary>
        public static void ProcessAddress(UniversalControl.MiejsceDostawy deliveryAddress, UniversalControl.MiejsceDostawy result)
        {
            foreach (HelperCountry kraj in krajeEuropejskie)
            {
                // The condition reduces to: name in the line, or ISO equal to Kraj; list order
                // decides when several countries fit, and both tests are case-sensitive.
                if (deliveryAddress.LiniaCalosc.Contains(kraj.Name) || (!deliveryAddress.LiniaCalosc.Contains(kraj.Name) && kraj.ISO == deliveryAddress.Kraj))
                {
                    result.Kraj = kraj.ISO;
                    deliveryAddress.Linia3 = deliveryAddress.Linia3.Replace(kraj.Name, string.Empty);
                    deliveryAddress.LiniaCalosc = deliveryAddress.LiniaCalosc.Replace(kraj.Name, string.Empty);
                    string zip = kraj.PostCode;
                    // PostCode is used as a regex pattern, and its first match in the full line
                    // becomes the postcode.
                    Match r2 = Regex.Match(deliveryAddress.LiniaCalosc, zip);
                    if (!r2.Success)
                    {
                        break;
                    }
                    result.KodPocztowy = r2.Value;
                    // A city found earlier is kept, and the city is taken from Linia3 only when
                    // Linia3 holds the postcode: if the pattern matches "00-950" and Linia3 is
                    // "00-950 Warszawa " after the country name was removed, the city is
                    // "Warszawa".
                    if (!string.IsNullOrEmpty(result.Miejscowosc) || !deliveryAddress.Linia3.Contains(r2.Value))
                    {
                        break;
                    }
                    result.Miejscowosc = deliveryAddress.Linia3.Replace(r2.Value, string.Empty).Trim();
                    break;
                }
            }
        }

        /// <summary>
        /// Tightens spaces around commas, one pass per Replace: "Kowalski , Długa 5, 00-001"
        /// becomes "Kowalski,Długa 5,00-001". Passes do not repeat, so three spaces become two, not
        /// one.
        /// </summary>
        public static string RemoveBadChars(string text)
        {
            return text.Replace("  ", " ").Replace(" , ", ",").Replace(", ", ",").Replace(", ,", ",")
                .Replace(",,", ",");
        }

        /// <summary>
        /// Parses the whole address line with one anchored regex. On a match it writes street,
        /// city, house and flat numbers into result, replacing what was there even with empty
        /// strings, and sets the postcode only when result has none yet, so one found by
        /// ProcessAddress wins. Without a match result is left unchanged.
        /// </summary>
        public static void ProcessAddressCalosc(UniversalControl.MiejsceDostawy deliveryAddress, UniversalControl.MiejsceDostawy result, EventLogHelper evLog)
        {
            // The text before the first comma is consumed without a capture group. After it the
            // regex tries three layouts (village with optional house and postcode; house and flat
            // before the street; street followed by house), then optional flat markers such as
            // "m.", "lok." or "/3", repeated parts, a postcode written NN-NNN or NNNNN, the city,
            // and an optional trailing country or region from a fixed list. ^ and $ require the
            // whole line to fit, or nothing is captured.
            Regex rRegex = new Regex(@"^[^,]+,\s*(?:(?<village>[A-Za-zżźćńółęąśŻŹĆĄŚĘŁÓŃ\s\-]+)(?:,\s*(?<house>\d+[A-Za-z]*))?(?:,\s*(?<postalCode>\d{2}-?\d{3}))?\s*(?<city>(?:\k<village>\s*\k<house>|[^\d,]+))|(?<house>\d+[A-Za-z]*)(?:/(?<apt>[A-Za-z\d]+))?\s*(?<street>[A-Za-zżźćńółęąśŻŹĆĄŚĘŁÓŃ\d\s\.\-]+)|(?<street>[A-Za-zżźćńółęąśŻŹĆĄŚĘŁÓŃ\d\s\.\-]+?)\s*(?:,\s*)?(?<house>\d+[A-Za-z]*))?(?:\s*(?:m\.?|m|lok\.?|lok|klatka|pokój|blok|mieszkania|domofon|hala|box|piętro|stoisko)\s*(?<apt>[A-Za-z\d\-]+))?(?:\s*/\s*(?<apt>[A-Za-z\d\-]+))?(?:,\s*(?<aptRepeat>\d+[A-Za-z]*))?(?:,\s*(?<houseRepeat>\k<house>))?(?:,\s*(?<postalCode>\d{2}-?\d{3}))?(?:\s*(?<city>[^\d,]+?))(?:,\s*(?<cityRepeat>\k<village>\s*\k<house>))?(?:,\s*(?<cityRepeat>\k<city>))?(?:,\s*(Polska|Niemcy|France|Italy|LUBUSKIE|mazowieckie|POMORSKIE|śląskie|wielkopolskie|łódzkie|opolskie|podlaskie|kujawsko-pomorskie))?$",
                                         RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            // Commas are tightened first, so the regex's comma patterns see a consistent layout.
            var match = rRegex.Match(RemoveBadChars(deliveryAddress.LiniaCalosc));

            if (match.Success)
            {
                var village = match.Groups["village"].Value.Trim();
                var street = match.Groups["street"].Value.Trim();
                var postalCode = match.Groups["postalCode"].Value.Trim();
                var city = match.Groups["city"].Value.Trim();

                // Without a street, a captured village name becomes the street, or else the city
                // when a house number was captured.
                if (string.IsNullOrEmpty(street) && !string.IsNullOrEmpty(village))
                {
                    street = village;
                }
                else if (string.IsNullOrEmpty(street) && !string.IsNullOrEmpty(city) && match.Groups["house"].Success)
                {
                    street = city;
                }
                result.Ulica = street;
                if (string.IsNullOrEmpty(result.KodPocztowy))
                {
                    result.KodPocztowy = postalCode;
                }
                result.Miejscowosc = city;
                result.NrDomu = match.Groups["house"].Success ? match.Groups["house"].Value.Trim() : string.Empty;
                result.NrLokalu = match.Groups["apt"].Success ? match.Groups["apt"].Value.Trim() : string.Empty;
                // If only a flat number was captured, it becomes the house number and the flat is
                // cleared.
                if (string.IsNullOrEmpty(result.NrDomu) && !string.IsNullOrEmpty(result.NrLokalu))
                {
                    result.NrDomu = result.NrLokalu;
                    result.NrLokalu = string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds a new address from deliveryAddress: explicit fields are copied first, then a
        /// missing postcode, city, street and numbers are parsed from Linia3, LiniaCalosc and
        /// Linia2. ProcessAddress, called on the way, also strips the country name from the input's
        /// Linia3 and LiniaCalosc.
        /// </summary>
        public static UniversalControl.MiejsceDostawy PrepereAddress(UniversalControl.MiejsceDostawy deliveryAddress, EventLogHelper evLog)
        {
            UniversalControl.MiejsceDostawy r = new UniversalControl.MiejsceDostawy();
            r.Nazwa = deliveryAddress.Nazwa;
            r.Id = deliveryAddress.Id;
            // House and flat numbers are copied only together with a street; without one they are
            // parsed from the lines below.
            if (!string.IsNullOrEmpty(deliveryAddress.Ulica))
            {
                r.Ulica = deliveryAddress.Ulica;
                if (!string.IsNullOrEmpty(deliveryAddress.NrDomu))
                {
                    r.NrDomu = deliveryAddress.NrDomu;
                }
                if (!string.IsNullOrEmpty(deliveryAddress.NrLokalu))
                {
                    r.NrLokalu = deliveryAddress.NrLokalu;
                }
            }
            if (!string.IsNullOrEmpty(deliveryAddress.KodPocztowy))
            {
                r.KodPocztowy = deliveryAddress.KodPocztowy;
            }
            if (!string.IsNullOrEmpty(deliveryAddress.Miejscowosc))
            {
                r.Miejscowosc = deliveryAddress.Miejscowosc;
            }
            // Postcode and city parsing runs only when the input has no city; a present city skips
            // Linia3 and Linia2 here, even if the postcode is missing.
            if (string.IsNullOrEmpty(r.Miejscowosc))
            {
                if (!string.IsNullOrEmpty(deliveryAddress.Linia3))
                {
                    // Order matters: ProcessAddress sets country and postcode and removes the
                    // country name, then ProcessAddressCalosc keeps that postcode but may
                    // overwrite street, city and numbers.
                    ProcessAddress(deliveryAddress, r);
                    ProcessAddressCalosc(deliveryAddress, r, evLog);
                    // Fallback when a postcode or city is still missing: the first space-separated
                    // word of Linia3 is taken as the postcode, and the rest, minus the postcode
                    // and the country code in Kraj, as the city. Linia3 "00-950 Warszawa" gives
                    // postcode "00-950" and city "Warszawa".
                    string[] linia3Czesci = deliveryAddress.Linia3.Trim().Split(' ');
                    if (linia3Czesci.Length != 0 && (string.IsNullOrEmpty(r.KodPocztowy) || string.IsNullOrEmpty(r.Miejscowosc)))
                    {
                        if (string.IsNullOrEmpty(r.KodPocztowy))
                        {
                            r.KodPocztowy = linia3Czesci[0];
                        }
                        if (!string.IsNullOrWhiteSpace(r.KodPocztowy) && string.IsNullOrEmpty(r.Miejscowosc))
                        {
                            r.Miejscowosc = RemoveIfAny(deliveryAddress.Linia3.Replace(r.KodPocztowy, string.Empty), deliveryAddress.Kraj).Trim();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(deliveryAddress.Linia2) && string.IsNullOrEmpty(r.KodPocztowy) && string.IsNullOrEmpty(r.Miejscowosc))
                {
                    // With no Linia3, Linia2 is split the same way, but only when neither postcode
                    // nor city is known.
                    string[] linia2Czesci = deliveryAddress.Linia2.Split(' ');
                    if (linia2Czesci.Length != 0)
                    {
                        r.KodPocztowy = linia2Czesci[0];
                        if (!string.IsNullOrEmpty(r.KodPocztowy))
                        {
                            r.Miejscowosc = RemoveIfAny(deliveryAddress.Linia2.Replace(r.KodPocztowy, string.Empty), deliveryAddress.Kraj).Trim();
                        }
                    }
                }
            }

            // Parsuj ulicę i numery z Linia2, gdy ulica nie jest ustalona
            if (string.IsNullOrEmpty(Regex.Replace(r.Ulica ?? "", @"^\s*(ul|pl|al|os|aleja|gm)\.?\s*", "", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant).Trim()))
            {
                // Reached when the street is empty or only a prefix such as "ul." or "al.". The
                // regex takes an optional prefix, a street, a house number of digits with an
                // optional letter, an optional "/flat", an optional bracketed note and optional
                // trailing words: "ul. Długa 12 A/3" gives street "Długa", house "12A" with spaces
                // removed, and flat "3". "Ul:" and "ul:" are first turned into "ul." so the prefix
                // is recognized.
                var matchNumbers = System.Text.RegularExpressions.Regex.Match(
                    deliveryAddress.Linia2.Replace("Ul:", "ul.").Replace("ul:", "ul.").Trim().Trim('.'),
                    @"^(?:\s*(?:ul\.?|al\.?|aleja|os\.?|osiedle|wieś|gm\.?)\s*)?(?<street>[A-ZĄĆĘŁŃÓŚŻŹa-ząćęłńóśżź0-9\.\-\' ]+?)\s+(?<house>\d+\s*[A-Za-z]?)(?:\s*/\s*(?<apt>[A-Za-z0-9]+))?(?:\s*\(\s*(?<apt_paren>[^)]+)\s*\))?(?:\s+(?<apt_extra>(?!ul\.?|al\.?|os\.?|gm\.?)\D\w[\w\s\.\-]{2,}))?\.?$",
                    RegexOptions.IgnoreCase | RegexOptions.Multiline
                );

                if (matchNumbers.Success)
                {
                    // Only fields still empty take the parsed values, so numbers copied from the
                    // input are kept.
                    if (string.IsNullOrEmpty(r.Ulica))
                    {
                        r.Ulica = matchNumbers.Groups["street"].Success ? matchNumbers.Groups["street"].Value.Trim(' ', ',', '-') : string.Empty;
                    }
                    if (string.IsNullOrEmpty(r.NrDomu))
                    {
                        r.NrDomu = matchNumbers.Groups["house"].Success ? matchNumbers.Groups["house"].Value.Replace(" ","") : string.Empty;
                    }
                    if (string.IsNullOrEmpty(r.NrLokalu))
                    {
                        r.NrLokalu = matchNumbers.Groups["apt"].Success ? matchNumbers.Groups["apt"].Value.Replace(" ", "") : string.Empty;
                    }
                }
                else
                {
                    // Jeśli parsowanie się nie udało, użyj fallback
                    ParseLine2Fallback(deliveryAddress.Linia2, out var s1, out var n1, out var n2);
                    // Unlike the regex branch, the fallback's street and numbers replace r's
                    // values even when they were already set.
                    r.Ulica = s1;
                    r.NrDomu = n1;
                    r.NrLokalu = n2;

                    // Spróbuj wyciągnąć kod pocztowy i miejscowość z Linia3
                    if (string.IsNullOrEmpty(r.KodPocztowy) || string.IsNullOrEmpty(r.Miejscowosc))
                    {
                        // Here the postcode must be written NN-NNN and followed by whitespace, and
                        // the rest of Linia3 is the city: "00-950 Warszawa" gives "00-950" and
                        // "Warszawa"; fields already set are kept.
                        var matchZipCity = System.Text.RegularExpressions.Regex.Match(deliveryAddress.Linia3, @"(?<zip>\d{2}-\d{3})\s+(?<city>.+?)\s*$");
                        if (matchZipCity.Success)
                        {
                            if (string.IsNullOrEmpty(r.KodPocztowy))
                            {
                                r.KodPocztowy = matchZipCity.Groups["zip"].Value;
                            }
                            if (string.IsNullOrEmpty(r.Miejscowosc))
                            {
                                r.Miejscowosc = matchZipCity.Groups["city"].Value.Trim();
                            }
                        }
                    }
                }
            }
            else
            {
                // Ulica jest ustalona, numer domu weź z ostatniego słowa ulicy
                if (string.IsNullOrEmpty(r.NrDomu))
                {
                    // With a street but no house number, the last space-separated word of the
                    // street becomes the number when the street has more than one word: "Długa 5"
                    // gives NrDomu "5", and the street stays "Długa 5".
                    string[] deliveryPart1 = r.Ulica.Trim().Split(' ');
                    if (deliveryPart1.Length != 0)
                    {
                        if (deliveryPart1.Length > 1 && string.IsNullOrEmpty(r.NrDomu))
                        {
                            r.NrDomu = deliveryPart1.LastOrDefault();
                        }
                        if (string.IsNullOrEmpty(r.Ulica))
                        {
                            var slowaUlicy = deliveryPart1.Take(deliveryPart1.Count() - 1).ToArray();
                            r.Ulica = string.Join(" ", slowaUlicy);
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Guards the Replace, which throws on a null or empty oldValue; with no value the text is
        /// returned unchanged, and otherwise every occurrence is removed.
        /// </summary>
        private static string RemoveIfAny(string text, string oldValue)
        {
            return string.IsNullOrEmpty(oldValue) ? text : text.Replace(oldValue, string.Empty);
        }

        /// <summary>
        /// Normalizes spacing in a street-and-number string, so "5 / 2" becomes "5/2" and runs of
        /// spaces become one, then replaces each DuplicateNumberTailRegex match with its "num"
        /// group. Null or blank input is returned as it is.
        /// </summary>
        private static string RemoveDuplicateTailNumber(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return s;
            s = s.Trim();
            // ujednolić spacje wokół '/'
            s = Regex.Replace(s, @"\s*/\s*", "/");
            // ujednolić ciągi spacji
            s = Regex.Replace(s, @"\s+", " ");
            // usunąć powtórzone końcowe numery, także rozdzielone spacją
            s = DuplicateNumberTailRegex.Replace(s, m => m.Groups["num"].Value);
            return s.Trim();
        }

    }
}
