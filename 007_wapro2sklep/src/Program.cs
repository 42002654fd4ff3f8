/*
 * Starts the Windows Forms application. It registers a library license, sets a static name and a
 * global theme, builds a culture with a custom short date pattern and applies it to the thread and
 * the application, and installs a grid localization provider before running Form1. If reading
 * configuration throws ConfigurationErrorsException, the failing config file is found either from
 * the exception's Filename or by testing each word of the inner message as a path. That file is
 * deleted and, when a backup passes CheckConfig.checkFile, the backup is copied over it, and Main
 * then returns without showing the form again. Other failures go to the Windows event log through
 * WriteLog, and PolishRadGridLocalizationProvider serves grid texts from a static table that is
 * built when first needed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using ixraLio;
using j3AmrhgkCleVTGdEwA;
using static SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N;
using System.IO;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Diagnostics;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using ixraLio.objekty;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;
using System.Reflection;
using System.Globalization;


namespace wapro2sklep
{
    /// <summary>
    /// Holds the entry point, the event log helper and the nested grid localization provider; all
    /// of its members are static apart from the nested class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The connection timeout (seconds) the version window (o_wersja) passes to
        /// Form1.GetConnStr: the same 10 as GetConnStr's default.
        /// </summary>
        public static int connType = 10;

        /// <summary>
        /// Punkt wejścia głównego dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registers the Z.EntityFramework.Extensions license first, so it is already in place
            // before any form or data code that might use that library runs.
            Z.EntityFramework.Extensions.LicenseManager.AddLicense(ZZZKey.licenseName, ZZZKey.licenseKey);
            // Sets the static AllegroAppName on webserwisy to the value tE1kD1vbB returns, before
            // the main form exists.
            webserwisy.AllegroAppName = tE1kD1vbB(unchecked(1602028394 + 454986156) ^ 2057026850);
            // Sets the application-wide Telerik theme name before the first form is built, so
            // every control created afterwards resolves that theme.
            ThemeResolutionService.ApplicationThemeName = tE1kD1vbB(1189319553 ^ 1189296929);
            

            // Clones the current culture because CultureInfo.CurrentCulture can be read-only,
            // while a clone is writable and its DateTimeFormat can be changed.
            System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            // Replaces only the short date pattern; every other number and date setting keeps the
            // values of the cloned culture.
            customCulture.DateTimeFormat.ShortDatePattern = tE1kD1vbB(unchecked(1265619866 - 945495347) ^ 320135599);

            // Both the formatting culture and the UI culture of the main thread get the same
            // clone, so parsing, formatting and resource lookup agree.
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;

            // Covers provider setup, form construction and the message loop, so exceptions that
            // propagate out of any of them reach the catch blocks below.
            try
            {

                // Replaces the global RadGridView localization provider before any grid is
                // created, so grid texts are looked up through
                // PolishRadGridLocalizationProvider.GetLocalizedString.
                LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new wapro2sklep.Program.PolishRadGridLocalizationProvider();
                

                // Also sets the same cloned culture at application level, matching the thread
                // settings above.
                Application.CurrentCulture = customCulture;
                // EnableVisualStyles and SetCompatibleTextRenderingDefault must run before the
                // first window is created; SetCompatibleTextRenderingDefault throws
                // InvalidOperationException if a window already exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The same static call is made again in every PolishRadGridLocalizationProvider
                // constructor.
                TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();

                // Blocks until Form1 closes; Main then ends without any further steps.
                Application.Run(new Form1());
            }
            catch (ConfigurationErrorsException cex)
            {
                // Stays empty when neither the Filename nor the inner message gives an existing
                // file, and in that case nothing is deleted or restored.
                string fileConfigPath = string.Empty;

                // Check if the Filename property is set and the file exists
                if (!string.IsNullOrEmpty(cex.Filename))
                {
                    // Filename points to the configuration file whose parsing failed.
                    fileConfigPath = cex.Filename;

                    if (System.IO.File.Exists(fileConfigPath))
                    {
                        // Deletes the broken config so the next start does not fail on it again;
                        // an exception thrown here is inside a catch block, so it is not handled
                        // by the sibling catches and escapes Main.
                        System.IO.File.Delete(fileConfigPath);
                        // Records the deletion as an Error entry through WriteLog.
                        WriteLog(tE1kD1vbB(-1259901689 ^ -1259878989), EventLogEntryType.Error);

                        //backup config.
                        if (System.IO.File.Exists(fileConfigPath + tE1kD1vbB(unchecked(-(-1283239637)) ^ 1283236271)) && ixraLio.objekty.CheckConfig.checkFile(fileConfigPath + tE1kD1vbB(-1121632311 >> 5 ^ -35051900)))
                        {
                            // The backup path is the config path with the tE1kD1vbB suffix
                            // appended, and it is copied only if it exists and
                            // CheckConfig.checkFile accepts it; File.Copy without overwrite would
                            // throw if the target existed, but the delete above has just removed
                            // it.
                            System.IO.File.Copy(fileConfigPath + tE1kD1vbB(-2102740088 ^ -2102741774), fileConfigPath);
                            // Records the successful restore as an Information entry.
                            WriteLog(tE1kD1vbB(~675182998 ^ -675205177), EventLogEntryType.Information);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(cex.InnerException?.Message))
                {
                    // Reached only when the exception carries no Filename, so the inner
                    // exception's message is searched for a usable path instead.
                    string error = cex.InnerException.Message;
                    // Each space-separated word of the message is tried as a candidate path on its
                    // own, in order.
                    string[] messages = error.Split(' ');
                    foreach (string message in messages)
                    {
                        // Removes two substrings, both values from tE1kD1vbB, from the word before
                        // testing it; each word overwrites fileConfigPath, so it ends up holding
                        // the last word tried.
                        fileConfigPath = message.Replace(tE1kD1vbB(1350557095 ^ 1350531031), string.Empty).Replace(tE1kD1vbB(unchecked(-(-1283239637)) ^ 1283196067), string.Empty);
                        // Words that do not name an existing file after stripping are skipped and
                        // the loop moves on.
                        if (System.IO.File.Exists(fileConfigPath))
                        {
                            // Deletes the first word that names an existing file, which is treated
                            // as the broken config.
                            System.IO.File.Delete(fileConfigPath);
                            WriteLog(tE1kD1vbB(unchecked(1602028394 + 454986156) ^ 2056988066), EventLogEntryType.Error);

                            //backup config.
                            if (System.IO.File.Exists(fileConfigPath + tE1kD1vbB(-1534972487 ^ -1534975293)) && ixraLio.objekty.CheckConfig.checkFile(fileConfigPath + tE1kD1vbB(-2087664477 ^ -2087662631)))
                            {
                                // Same restore step as in the Filename branch: the validated
                                // backup is copied onto the path that was just deleted.
                                System.IO.File.Copy(fileConfigPath + tE1kD1vbB(231398625 << 4 ^ -592592534), fileConfigPath);
                                WriteLog(tE1kD1vbB(843927265 >> 5 ^ 26395609), EventLogEntryType.Information);
                                // Both branches break, so only the first existing file found in
                                // the message is handled, whether or not a backup was restored.
                                break;
                            }
                            else
                            {
                                // Without a valid backup the config stays deleted and the
                                // remaining words are not examined.
                                break;
                            }
                        }
                    }
                }
            }
            catch (TargetInvocationException tie)
            {
                // Failures raised through reflection wrap the real exception; the inner message is
                // logged when present, so the event log shows the underlying cause rather than the
                // wrapper's text.
                WriteLog(tie.InnerException != null ? tie.InnerException.Message : tie.Message, EventLogEntryType.Error);
            }
            catch (Exception ex)
            {
                // Any other failure is logged by message only, with no stack trace, and Main then
                // returns normally.
                WriteLog(ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Metoda do zapisywania logów.
        /// </summary>
        /// <param name="messge">Wiadomość do zalogowania.</param>
        /// <param name="type">Typ wiadomości.</param>
        private static void WriteLog(string messge, EventLogEntryType type = EventLogEntryType.Error)
        {
            // Every exception from logging is swallowed, for example a missing event source or
            // missing rights to register one, so WriteLog never throws out of the catch blocks in
            // Main.
            try
            {
                // A new EventLog is created for each call and disposed after writing its single
                // entry.
                using (System.Diagnostics.EventLog elog = new System.Diagnostics.EventLog())
                {
                    // If this source is not registered yet, WriteEntry tries to register it, which
                    // needs administrative rights; when that fails, the empty catch drops the
                    // entry.
                    elog.Source = tE1kD1vbB(2120057133 ^ 2120061917);
                    // Prefixes each message with a fixed string from tE1kD1vbB; when no type is
                    // passed, the entry type defaults to Error.
                    elog.WriteEntry(tE1kD1vbB(1129817946 ^ -184649641 ^ -1213631119) + messge, type);
                }
            }
            catch { }
        }

        /// <summary>
        /// Grid localization provider backed by one static lookup table; a null id, an unknown id
        /// or any failure gives an empty string, and the base provider's text is never returned.
        /// </summary>
        public class PolishRadGridLocalizationProvider : RadGridLocalizationProvider
        {
            /// <summary>
            /// Shared by all instances and null until the first non-null lookup builds it.
            /// </summary>
            private static Dictionary<string, string> translations;

            public PolishRadGridLocalizationProvider()
            {
                // Repeats the static call Main makes before Application.Run, so it runs once for
                // every instance created.
                TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
            }

            /// <summary>
            /// Builds the table if needed, looks the id up and returns the match; every other path
            /// ends in an empty string.
            /// </summary>
            public override string GetLocalizedString(string id)
            {
                try
                {
                    // A null id skips the lookup, since Dictionary.TryGetValue throws
                    // ArgumentNullException for a null key.
                    if (id != null)
                    {
                        // Lazy creation: the table is built on the first lookup and then reused
                        // for every later call.
                        if (translations == null)
                        {
                            translations = CreateTranslations();
                        }

                        string text;
                        // An id that is not in the table falls through to the empty-string return.
                        if (translations.TryGetValue(id, out text))
                        {
                            return text;
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Reached for a null id, an id with no entry, or an exception while building the
                // table or looking an id up.
                return string.Empty;
            }

            /// <summary>
            /// Returns a new table of id-to-text pairs; every key and value comes from a tE1kD1vbB
            /// call. The collection initializer calls Add, so a duplicate key would throw
            /// ArgumentException; GetLocalizedString would catch it, leave translations null and
            /// try to build the table again on each later call, returning an empty string each
            /// time.
            /// </summary>
            private static Dictionary<string, string> CreateTranslations()
            {
                // Uses the default comparer, which is ordinal and case-sensitive for strings, so
                // an id matches only when its case is identical to the key.
                return new Dictionary<string, string>
                {
                    { tE1kD1vbB(unchecked(-(2040100263)) ^ -2040472407), tE1kD1vbB(-784846033 ^ -725006561 ^ 100084620) },
                    { tE1kD1vbB(2120057133 ^ 2119948013), tE1kD1vbB(unchecked(-(453440662)) ^ -453023168) },
                    { tE1kD1vbB(103661264 << 2 ^ 414228864), tE1kD1vbB(~959146102 ^ -959250653) },
                    { tE1kD1vbB(234105823 ^ 233992395), tE1kD1vbB(-1898491507 ^ -1898891257) },
                    { tE1kD1vbB(-1606687052 ^ -1606572634), tE1kD1vbB(-503875849 ^ -1895312855 ^ 1861681136) },
                    { tE1kD1vbB(1787936045 ^ 1788345967), tE1kD1vbB(-1973477535 >> 6 ^ -30466065) },
                    { tE1kD1vbB(~959146102 ^ -959261445), tE1kD1vbB(179294636 ^ 178893360) },
                    { tE1kD1vbB(-555612307 ^ -555465521), tE1kD1vbB(unchecked(1602028394 + 454986156) ^ 2057170678) },
                    { tE1kD1vbB(-1737121490 ^ -1737235716), tE1kD1vbB(1350557095 ^ 1350155859) },
                    { tE1kD1vbB(134010272 ^ 133861794), tE1kD1vbB(1897227631 >> 2 ^ 474167983) },
                    { tE1kD1vbB(704073694 ^ 703663084), tE1kD1vbB(-1973477535 >> 6 ^ -30468019) },
                    { tE1kD1vbB(2073014117 ^ 2072636167), tE1kD1vbB(unchecked(-(47946398)) ^ -48103086) },
                    { tE1kD1vbB(1628751866 ^ -382126990 ^ -2010400998), tE1kD1vbB(506594583 << 1 ^ 1013083866) },
                    { tE1kD1vbB(unchecked(-1798049574 - -282318937) ^ -1516139023), tE1kD1vbB(-1322916156 ^ -1323072976) },
                    { tE1kD1vbB(523284257 ^ 523693011), tE1kD1vbB(877371737 ^ 877511701) },
                    { tE1kD1vbB(-1534972487 ^ -1534826341), tE1kD1vbB(938800116 ^ 938644670) },
                    { tE1kD1vbB(-1727017291 ^ -1727427609), tE1kD1vbB(unchecked(1200180142 + 2054720479) ^ -1040089315) },
                    { tE1kD1vbB(-1615984289 ^ -1616360227), tE1kD1vbB(-755038447 ^ -755408573) },
                    { tE1kD1vbB(523284257 ^ 523692691), tE1kD1vbB(397652629 ^ 397565011) },
                    { tE1kD1vbB(1350557095 ^ 1350146117), tE1kD1vbB(1511322520 ^ 1511168550) },
                    { tE1kD1vbB(-770662855 ^ -770254805), tE1kD1vbB(-1924862345 >> 1 ^ -962319279) },
                    { tE1kD1vbB(9539476 >> 4 ^ 1007299), tE1kD1vbB(1844125779 ^ 1844280565) },
                    { tE1kD1vbB(unchecked(1016244656 + -1818129683) ^ -802000129), tE1kD1vbB(unchecked(-(47946398)) ^ -48088452) },
                    { tE1kD1vbB(134010272 ^ 133862186), tE1kD1vbB(1448459148 ^ 1448338648) },
                    { tE1kD1vbB(-1168830983 >> 5 ^ -36376867), tE1kD1vbB(1679784591 ^ 1679773757) },
                    { tE1kD1vbB(1679784591 ^ 1679375445), tE1kD1vbB(-1168830983 >> 5 ^ -36388525) },
                    { tE1kD1vbB(-755038447 ^ -755417069), tE1kD1vbB(-756362682 ^ -756250116) },
                    { tE1kD1vbB(996798957 ^ 997176999), tE1kD1vbB(134010272 ^ 133860324) },
                    { tE1kD1vbB(234050348 ^ 234165438), tE1kD1vbB(1897227631 >> 2 ^ 474154719) },
                    { tE1kD1vbB(1844125779 ^ 1844275081), tE1kD1vbB(unchecked(1602028394 + 454986156) ^ 2057163394) },
                    { tE1kD1vbB(1377316944 ^ 1377728626), tE1kD1vbB(-691614100 ^ -692016410) },
                    { tE1kD1vbB(-387688264 << 2 ^ -1550374262), tE1kD1vbB(unchecked(-1574282408 - 26817486) ^ -1600699648) },
                    { tE1kD1vbB(608773249 ^ 609184819), tE1kD1vbB(877371737 ^ 877526365) },
                    { tE1kD1vbB(unchecked(1016244656 + -1818129683) ^ -801997711), tE1kD1vbB(-1534972487 ^ -1534824447) },
                    { tE1kD1vbB(~701586297 ^ -701960800), tE1kD1vbB(9539476 >> 4 ^ 634985) },
                    { tE1kD1vbB(234105823 ^ 233988799), tE1kD1vbB(1129817946 ^ -184649641 ^ -1213220833) },
                    { tE1kD1vbB(234105823 ^ 233988677), tE1kD1vbB(unchecked(1016244656 + -1818129683) ^ -802005885) },
                    { tE1kD1vbB(347554445 ^ 347147097), tE1kD1vbB(16809506 ^ 17179144) },
                    { tE1kD1vbB(1181166921 ^ 1180787903), tE1kD1vbB(unchecked(-(-2122305290)) ^ 2121896794) },
                    { tE1kD1vbB(unchecked(1016244656 + -1818129683) ^ -801997179), tE1kD1vbB(2013794177 << 1 ^ -266976388) },
                    { tE1kD1vbB(1309434589 ^ 1309288601), tE1kD1vbB(unchecked(-(-2007888478)) ^ 2007732360) },
                    { tE1kD1vbB(-77273892 << 4 ^ -1236793424), tE1kD1vbB(unchecked(1788715269 + 897290995) ^ -1608560410) },
                    { tE1kD1vbB(-1737121490 ^ -1737233486), tE1kD1vbB(unchecked(1733969960 - -1157070237) ^ -1403543273) },
                    { tE1kD1vbB(2073014117 ^ 2072634797), tE1kD1vbB(506594583 << 1 ^ 1013082416) },
                    { tE1kD1vbB(-1820334562 ^ 287907183 ^ -2108640891), tE1kD1vbB(-620092249 ^ -619953257) },
                    { tE1kD1vbB(-1327853053 >> 5 ^ -41902160), tE1kD1vbB(-1973477535 >> 6 ^ -30467921) },
                    { tE1kD1vbB(unchecked(-(396064480)) ^ -396180884), tE1kD1vbB(unchecked(-(-1283239637)) ^ 1283125789) },
                    { tE1kD1vbB(unchecked(1733969960 - -1157070237) ^ -1403548091), tE1kD1vbB(-231003887 ^ -230853131) },
                    { tE1kD1vbB(-1542349071 ^ 2092811747 ^ -659943258), tE1kD1vbB(2120057133 ^ 2119950643) },
                    { tE1kD1vbB(704073694 ^ 703661110), tE1kD1vbB(-77273892 << 4 ^ -1236784044) },
                    { tE1kD1vbB(-691614100 ^ -692026768), tE1kD1vbB(unchecked(1016244656 + -1818129683) ^ -802008589) },
                    { tE1kD1vbB(-1534972487 ^ -1534828055), tE1kD1vbB(996798957 ^ 997168777) },
                    { tE1kD1vbB(179294636 ^ 178887976), tE1kD1vbB(-770662855 ^ -770245713) },
                    { tE1kD1vbB(-1283095849 << 2 ^ -837793820), tE1kD1vbB(unchecked(1163167474 + -512728270) ^ 650284978) },
                    { tE1kD1vbB(-1534972487 ^ -1534828203), tE1kD1vbB(unchecked(1200180142 + 2054720479) ^ -1039683015) },
                    { tE1kD1vbB(unchecked(-1602179332 - 1358229734) ^ 1334702902), tE1kD1vbB(unchecked(-(-1513000855)) ^ 1512630819) },
                    { tE1kD1vbB(~701586297 ^ -701961774), tE1kD1vbB(234105823 ^ 233983525) },
                    { tE1kD1vbB(38801408 << 2 ^ 155585928), tE1kD1vbB(877371737 ^ 877511843) },
                    { tE1kD1vbB(-673968678 << 2 ^ 1599503060), tE1kD1vbB(unchecked(174014495 + -504696413) ^ -330541096) },
                    { tE1kD1vbB(-770662855 ^ -770255927), tE1kD1vbB(345778385 ^ 345666989) },
                    { tE1kD1vbB(1129817946 ^ -184649641 ^ -1213230829), tE1kD1vbB(1079020142 ^ 1079436272) },
                    { tE1kD1vbB(unchecked(-840865635 - 616325402) ^ -1457305137), tE1kD1vbB(~675182998 ^ -674765109) },
                    { tE1kD1vbB(1422393735 ^ 1422807037), tE1kD1vbB(193520754 ^ 193888372) },
                    { tE1kD1vbB(~959146102 ^ -959260383), tE1kD1vbB(91070705 >> 1 ^ 45134902) },
                    { tE1kD1vbB(91070705 >> 1 ^ 45129390), tE1kD1vbB(~675182998 ^ -674766297) },
                    { tE1kD1vbB(1787936045 ^ 1788342825), tE1kD1vbB(unchecked(-(-2104945029)) ^ 2104528191) },
                    { tE1kD1vbB(~959146102 ^ -959260485), tE1kD1vbB(unchecked(-(-1513000855)) ^ 1512631085) },
                    { tE1kD1vbB(-1327853053 >> 5 ^ -41903120), tE1kD1vbB(unchecked(-(-1513000855)) ^ 1512630633) },
                    { tE1kD1vbB(unchecked(-(511454134)) ^ -511337532), tE1kD1vbB(134010272 ^ 133859390) },
                    { tE1kD1vbB(1679784591 ^ 1679373663), tE1kD1vbB(unchecked(96659369 - -1294197089) ^ 1390455824) },
                    { tE1kD1vbB(unchecked(1788715269 + 897290995) ^ -1608555542), tE1kD1vbB(-503875849 ^ -1895312855 ^ 1861665220) },
                    { tE1kD1vbB(523284257 ^ 523698037), tE1kD1vbB(unchecked(174014495 + -504696413) ^ -330535908) },
                    { tE1kD1vbB(-1973477535 >> 6 ^ -30462737), tE1kD1vbB(231398625 << 4 ^ -592728962) },
                    { tE1kD1vbB(unchecked(1200180142 + 2054720479) ^ -1039693987), tE1kD1vbB(176709007 ^ 1921656149 ^ 2013681132) },
                    { tE1kD1vbB(397652629 ^ 397796251), tE1kD1vbB(-503875849 ^ -1895312855 ^ 1861225550) },
                    { tE1kD1vbB(1189319553 ^ 1189462735), tE1kD1vbB(16809506 ^ 17014150) },
                    { tE1kD1vbB(1350557095 ^ 1350143017), tE1kD1vbB(1331425340 ^ 1891079869 ^ 1072301899) },
                    { tE1kD1vbB(-1615984289 ^ -1616357231), tE1kD1vbB(91070705 >> 1 ^ 45135832) },
                    { tE1kD1vbB(-1191121667 ^ -1190740237), tE1kD1vbB(234105823 ^ 233982433) },
                    { tE1kD1vbB(-231003887 ^ -230851745), tE1kD1vbB(-1853804076 ^ 153415335 ^ -1734099675) },
                    { tE1kD1vbB(-1018912887 ^ -1019032313), tE1kD1vbB(unchecked(1265619866 - 945495347) ^ 320000237) },
                    { tE1kD1vbB(528442253 ^ 528036163), tE1kD1vbB(-1327853053 >> 5 ^ -41484766) },
                    { tE1kD1vbB(unchecked(-287408655 + 1289819862) ^ 1002031041), tE1kD1vbB(-65518528 ^ -65132650) },
                    { tE1kD1vbB(-1191121667 ^ -1190740029), tE1kD1vbB(1722187568 ^ 1721768192) },
                    { tE1kD1vbB(345778385 ^ 345668519), tE1kD1vbB(1594342422 ^ 1593957086) },
                    { tE1kD1vbB(-1168830983 >> 5 ^ -36373567), tE1kD1vbB(unchecked(1602028394 + 454986156) ^ 2057162980) },
                    { tE1kD1vbB(unchecked(-(-115978642)) ^ 116384376), tE1kD1vbB(747516902 ^ 747131370) },
                    { tE1kD1vbB(-673968678 << 2 ^ 1599497038), tE1kD1vbB(1722187568 ^ 1721769242) },
                    { tE1kD1vbB(-1859588670 ^ -1859208800), tE1kD1vbB(1679784591 ^ 1679367833) },
                    { tE1kD1vbB(~-1078201816 ^ 1078090057), tE1kD1vbB(-555612307 ^ -555457669) },
                    { tE1kD1vbB(-1737121490 ^ -1737230860), tE1kD1vbB(443559829 << 4 ^ -1492867136) },
                    { tE1kD1vbB(~1503722381 ^ -1504096124), tE1kD1vbB(-1727017291 ^ -1727418949) },
                    { tE1kD1vbB(711863111 ^ 1080360174 ^ 1779204795), tE1kD1vbB(16809506 ^ 17178084) },
                    { tE1kD1vbB(2120057133 ^ 2119947267), tE1kD1vbB(-1853804076 ^ 153415335 ^ -1734100993) },
                    { tE1kD1vbB(-2102740088 ^ -2102595902), tE1kD1vbB(1181166921 ^ 1180791691) },
                    { tE1kD1vbB(unchecked(-556760862 + -417725625) ^ -974335655), tE1kD1vbB(-1727017291 ^ -1727419111) },
                    { tE1kD1vbB(384049555 ^ 383939589), tE1kD1vbB(1413484124 ^ 1413900106) },
                    { tE1kD1vbB(1844125779 ^ 1844278767), tE1kD1vbB(-231003887 ^ -230866703) },
                    { tE1kD1vbB(1428750945 << 3 ^ -1454487830), tE1kD1vbB(176709007 ^ 1921656149 ^ 2013537846) },
                    { tE1kD1vbB(996798957 ^ 997173237), tE1kD1vbB(747516902 ^ 747131128) },
                    { tE1kD1vbB(-601068208 ^ -601212130), tE1kD1vbB(2074583609 ^ -275111485 ^ -1808013412) },
                    { tE1kD1vbB(1511322520 ^ 1511171356), tE1kD1vbB(384049555 ^ 383927797) },
                    { tE1kD1vbB(-1327853053 >> 5 ^ -41909718), tE1kD1vbB(~1503722381 ^ -1504091238) },
                    { tE1kD1vbB(-898232928 ^ -898606444), tE1kD1vbB(345778385 ^ 345655435) },
                    { tE1kD1vbB(996798957 ^ 997172887), tE1kD1vbB(2073014117 ^ 2072629125) },
                    { tE1kD1vbB(unchecked(-(-2122305290)) ^ 2121897734), tE1kD1vbB(-1259901689 ^ -1260318823) },
                    { tE1kD1vbB(unchecked(1602028394 + 454986156) ^ 2057164070), tE1kD1vbB(-1366269307 ^ -1365898271) },
                    { tE1kD1vbB(-1898491507 ^ -1898903079), tE1kD1vbB(505194046 ^ 505072656) },
                    { tE1kD1vbB(1422393735 ^ 1422809599), tE1kD1vbB(-1534972487 ^ -1534982389) },
                    { tE1kD1vbB(unchecked(-(-2122305290)) ^ 2121897888), tE1kD1vbB(unchecked(1016244656 + -1818129683) ^ -802007129) },
                    { tE1kD1vbB(-898232928 ^ -898607748), tE1kD1vbB(608773249 ^ 609175497) },
                    { tE1kD1vbB(2051852660 ^ 2051707002), tE1kD1vbB(unchecked(1083950369 - -468976713) ^ 1552526060) },
                    { tE1kD1vbB(unchecked(1200180142 + 2054720479) ^ -1039692083), tE1kD1vbB(-377975647 ^ -377558669) },
                    { tE1kD1vbB(1722187568 ^ 1721771586), tE1kD1vbB(1181166921 ^ 1180781199) },
                    { tE1kD1vbB(608773249 ^ 609189157), tE1kD1vbB(1897227631 >> 2 ^ 474168457) },
                    { tE1kD1vbB(1079020142 ^ 1079432120), tE1kD1vbB(938800116 ^ 938644946) },
                    { tE1kD1vbB(505194046 ^ 505084982), tE1kD1vbB(-1322916156 ^ -1323073360) },
                    { tE1kD1vbB(-1859588670 ^ -1859209224), tE1kD1vbB(747516902 ^ 747132160) },
                    { tE1kD1vbB(~-1078201816 ^ 1078089659), tE1kD1vbB(unchecked(-(-115978642)) ^ 116382206) },
                    { tE1kD1vbB(1331425340 ^ 1891079869 ^ 1072315415), tE1kD1vbB(-1756833575 ^ -1756450773) },
                    { tE1kD1vbB(-633624428 ^ -633474484), tE1kD1vbB(561569842 ^ 1983375119 ^ 1464430553) },
                    { tE1kD1vbB(938800116 ^ 938649858), tE1kD1vbB(-93805229 ^ -93401249) },
                };
            }
        }
    }
}
