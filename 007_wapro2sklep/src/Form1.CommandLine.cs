/*
 * Reads the program's command-line arguments at start-up in a single method and stores the results
 * in form fields and in the shared parametryLiniiPolecen settings, which later code reads. It
 * first collects SQL Server login values, decrypting them with DES when asked, then tests the
 * connection and stops early if items are missing or a check fails. Next it parses the
 * configuration choice, filters and command switches in argument order, with later arguments
 * overwriting earlier ones. It then loads default settings or rejects a command given without a
 * configuration, and records the chosen configuration id. When the module licence check passes, it
 * builds the list of document ids to process from BSW queries, the block queue and the update
 * queue, and can reprocess incomplete orders. When error logging is on, it finally starts a
 * one-minute timer.
 */
using allegro_api;
using static allegro_api.obiekty.Allegro.szablon;
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.ERP.baza;
using static ixraLio.formatki.firma_licencja;
using ixraLio.objekty;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Security.Policy;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using EventType = bralaVik.Helpers.New.EventType;
using Timer = System.Timers.Timer;
namespace wapro2sklep
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Runs with the raw argument array and returns nothing; its results live only in fields
        /// such as IsConnection, sqlCmd, FirstRun, SklepId, SklepKonfiguracja, TypeBSWDoc, StateBSW
        /// and parametryLiniiPolecen. It leaves early, skipping parsing and queue work, in four
        /// cases: command-line login data is incomplete, a connection check fails, the "(local)"
        /// check fails, or a command that sets parametryLiniiPolecen.Exit is given without a
        /// configuration id.
        /// </summary>
        private void OdpalanieParametrow(string[] arg)
        {

            // One flag per login item, in the order user, password, database, server and login
            // type. A flag turns true when its argument is seen or implied, and any flag still
            // false is reported as missing further down.
            bool[] onlyEmailParamets =
            {
                false,//user
                false,//pwd
                false,//db
                false,//server
                false//auth
            };

            // Turns true as soon as any login argument is seen. It selects the branch that lists
            // missing login items and sets sqlCmd, instead of the branch that can set FirstRun.
            bool isOnlyEmailExitParamets = false;

            // All five flags are cleared before scanning, so only arguments given in this call can
            // mark an item as supplied.
            onlyEmailParamets[0] = false;
            onlyEmailParamets[1] = false;
            onlyEmailParamets[2] = false;
            onlyEmailParamets[3] = false;
            onlyEmailParamets[4] = false;

            bool isEncrypt = false;
            // This must be a separate pass because decryption runs only after every login value
            // has been read. Only an argument that starts with "-e" turns decryption on.
            foreach (string item in arg)
            {
                // StartsWith with ordinal comparison is case-sensitive: "-E" does not turn
                // decryption on, while any argument beginning with "-e" does, whatever follows it.
                if (item.StartsWith("-e", StringComparison.Ordinal))
                {
                    isEncrypt = true;
                }
            }

            // Matching uses Contains, so the marker may sit anywhere in the argument, and the
            // tests run in this order: an argument holding both "-s:" and "-p:" is handled only as
            // the user name. Arguments are read left to right, so a later one of the same kind
            // overwrites an earlier one.
            foreach (string item in arg)
            {
                if (item.Contains("-s:"))
                {
                    onlyEmailParamets[0] = true;
                    // The value is whatever follows the first '='. Splitting into at most two
                    // parts keeps any later '=' in the value, so "-s:=ab=c" yields "ab=c". An
                    // argument without '=' has no second part, and indexing it throws
                    // IndexOutOfRangeException, which this method does not catch.
                    DbConfigParameters.cmdUser = item.Split(new[] { '=' }, 2)[1];
                    isOnlyEmailExitParamets = true;
                }
                else if (item.Contains("-p:"))
                {
                    onlyEmailParamets[1] = true;
                    // A password also counts as the login-type item and sets cmdIsAuth to false. A
                    // "-a:" argument later in the list overwrites that value, while one earlier in
                    // the list is overwritten by it.
                    DbConfigParameters.cmdPwd = item.Split(new[] { '=' }, 2)[1];
                    onlyEmailParamets[4] = true;
                    DbConfigParameters.cmdIsAuth = false;
                    isOnlyEmailExitParamets = true;
                }
                else if (item.Contains("-m:"))
                {
                    onlyEmailParamets[2] = true;
                    DbConfigParameters.cmdDatabase = item.Split(new[] { '=' }, 2)[1];
                    isOnlyEmailExitParamets = true;
                }
                else if (item.Contains("-i:"))
                {
                    onlyEmailParamets[3] = true;
                    DbConfigParameters.cmdServer = item.Split(new[] { '=' }, 2)[1];
                    isOnlyEmailExitParamets = true;
                }
                else if (item.Contains("-a:"))
                {
                    onlyEmailParamets[4] = true;
                    // Unlike the other login items, this splits on every '=', so only the text
                    // between the first and second '=' is used: "-a:=True" gives "True".
                    // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                    // FormatException for other text.
                    var tmpAuth = item.Split(new[] { Convert.ToChar("=") });

                    DbConfigParameters.cmdIsAuth = Convert.ToBoolean(tmpAuth[1]);
                    isOnlyEmailExitParamets = true;

                    // A "false" login type, in any case, marks user name and password as supplied,
                    // so their absence is not reported below. "true" leaves both required.
                    if (tmpAuth[1].ToLower() == "false")
                    {
                        onlyEmailParamets[0] = true;
                        onlyEmailParamets[1] = true;
                    }
                }
            }

            // All four text values are decrypted with one key, and cmdIsAuth, a bool, is left as
            // parsed. A value not given on the command line is passed to Decrypt with whatever
            // DbConfigParameters already held.
            if (isEncrypt)
            {
                DbConfigParameters.cmdUser = bralaVik.Cryptography.CryptoDES.Decrypt(DbConfigParameters.cmdUser, "<DES_KEY>");
                DbConfigParameters.cmdPwd = bralaVik.Cryptography.CryptoDES.Decrypt(DbConfigParameters.cmdPwd, "<DES_KEY>");
                DbConfigParameters.cmdDatabase = bralaVik.Cryptography.CryptoDES.Decrypt(DbConfigParameters.cmdDatabase, "<DES_KEY>");
                DbConfigParameters.cmdServer = bralaVik.Cryptography.CryptoDES.Decrypt(DbConfigParameters.cmdServer, "<DES_KEY>");
            }

            if (isOnlyEmailExitParamets)
            {
                // Collects one line per missing item. For example, with only "-s:" and "-i:"
                // given, flags 0 and 3 are set, and the lines for password, database name and
                // login type are added in that order.
                string messageShow = string.Empty;

                for (int i = 0; i < 5; i++)
                {
                    if (!onlyEmailParamets[i])
                    {
                        switch (i)
                        {
                            case 0: messageShow += string.Format(" ==> parameter '-s:…' (user name)!{0}", Environment.NewLine); break;
                            case 1: messageShow += string.Format(" ==> parameter '-p:…' (user password)!{0}", Environment.NewLine); break;
                            case 2: messageShow += string.Format(" ==> parameter '-m:…' (SQLServer database name)!{0}", Environment.NewLine); break;
                            case 3: messageShow += string.Format(" ==> parameter '-i:…' (SQLServer server name)!{0}", Environment.NewLine); break;
                            case 4: messageShow += string.Format(" ==> parameter '-a:True/False' (login type: True : sqlUser; False : windowsUser)!{0}", Environment.NewLine); break;
                        }
                    }
                }

                // The connection is tested even when items are missing, so errMsg comes from this
                // attempt. IsConnection is then forced to false if anything was missing, whatever
                // the check returned.
                IsConnection = calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(GetConnStr(10), out errMsg);
                if (messageShow != string.Empty || !IsConnection)
                {
                    IsConnection = false;

                    // When all items are present but the connection fails, the same text is logged
                    // with nothing after it, since messageShow is then empty.
                    evLog().WriteEntry(string.Format("Data to start the program were not given!{0}", messageShow), EventLogEntryType.Error);

                    // Returning here skips configuration parsing, the licence check, queue work
                    // and the timer; sqlCmd keeps its previous value.
                    return;
                }
                else
                {
                    // sqlCmd is set only when every login item was supplied and the connection
                    // check succeeded.
                    sqlCmd = true;
                }
            }
            else
            {
                // Without login arguments, the connection from GetConnStr(10) is tested first. If
                // it fails, the method returns with IsConnection false and FirstRun untouched.
                IsConnection = calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(GetConnStr(10), out errMsg);
                if (!IsConnection)
                {
                    return;
                }

                // A second check against the "(local)" server decides FirstRun: a failure sets it
                // and stops the method, while success leaves IsConnection true for everything that
                // follows.
                IsConnection = calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(GetConnStr("(local)", 10), out errMsg);
                if (!IsConnection)
                {
                    FirstRun = true;
                    return;
                }
            }

            var dt = DateTime.Parse("2016-04-01");
            var message = string.Empty;
            // tr carries the configuration id. 0 means none has been chosen, which later selects
            // the default settings or, for a command that sets Exit, an error.
            var tr = 0;
            var tmpSklepKonf = string.Empty;

            // Holds the configuration name already on the form until the name parsed below
            // replaces it after the argument loop.
            parametryLiniiPolecen.Ustawienie = SklepKonfiguracja;
            // StateBSW and TypeBSWDoc are reset on each call; switches below change them, and the
            // last matching argument wins.
            StateBSW = string.Empty;
            TypeBSWDoc = 1;
            // Set only by the exact argument "-reprocess". It selects the branch that fetches
            // documents through GetBSWDocs, ahead of the unlock and single-id branches.
            var exitFromApp = false;

            // Parsing is skipped when FirstRun is already set. In that case tr stays 0 and the
            // configuration name stays empty, which leads to the default settings.
            if (!FirstRun)
            {
                // Each argument passes three independent tests: the configuration pair, the chain
                // of substring tests, and the exact switch. One argument can therefore trigger
                // more than one setting, and later arguments overwrite single-valued settings made
                // by earlier ones.
                foreach (var t in arg)
                {
                    // The configuration is chosen by number: "-conf=3" sets tr to 3 and looks up
                    // its name, while "-conf=0" records a message. A non-numeric value such as
                    // "-conf=Main" keeps the text as the name, but the failed TryParse sets tr to
                    // 0, which later loads defaults or rejects a command.
                    if (t.Contains("-conf="))
                    {
                        try
                        {
                            var tmpUst = t.Split(Convert.ToChar("="));
                            tmpSklepKonf = tmpUst[1];
                            if (int.TryParse(tmpSklepKonf, out tr))
                            {
                                if (tr > 0)
                                {
                                    tmpSklepKonf = ixraLio.ERP.baza.sklepy.GetName(tr, GetConnStr("(local)", 10));
                                }
                                else
                                {
                                    // The message is only stored here. It reaches the event log
                                    // later, and only when a command sets Exit.
                                    message = string.Format(" parameter '-conf:' (the set {0} not found or content of file Config_Wapro2SmartSale.cs is not a valid constant)!", tmpSklepKonf);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure, for example in the name lookup, is logged and parsing
                            // continues with the next argument. tr then keeps the parsed number
                            // and the name stays the numeric text.
                            using (EventLogHelper evLog = this.evLog())
                            {
                                evLog.WriteEntry(string.Format(" parameter '-conf:' (Error: {0})", ex.Message), EventLogEntryType.Error);
                                evLog.Close();
                            }
                        }
                    }
                    else if (t.Length > 12 && t.Substring(0, 11) == "-WaproConf:")
                    {
                        // Reached only for arguments without "-conf=". The prefix test is
                        // case-sensitive and needs more than one character after the colon, so
                        // "-WaproConf:A" is ignored while "-WaproConf:AB" is looked up by name.
                        // Splitting on ':' cuts a name at any further colon.
                        try
                        {
                            var tmpUst = t.Split(Convert.ToChar(":"));
                            tmpSklepKonf = tmpUst[1];

                            // Here the name is given and the id comes from the lookup. A result of
                            // 0 or less only records a message, and tr keeps that result.
                            tr = ixraLio.ERP.baza.sklepy.GetId(tmpSklepKonf, GetConnStr("(local)", 10));
                            if (tr <= 0)
                            {
                                message = string.Format("  parameter '-WaproConf:' (the set {0} not found or content of file Config_Wapro2SmartSale.cs is not a valid constant)!", tmpSklepKonf);
                            }
                        }
                        catch (Exception ex)
                        {
                            using (EventLogHelper evLog = this.evLog())
                            {
                                evLog.WriteEntry(string.Format(" parameter '-WaproConf:' (Error: {0})", ex.Message), EventLogEntryType.Error);
                                evLog.Close();
                            }
                        }
                    }

                    // These are case-sensitive substring tests in one else-if chain, so each
                    // argument sets at most one of these settings. "--UpdateOrderOnlyStatus" does
                    // not match "--update" because of its capital U.
                    if (t.Contains("--update"))
                    {
                        parametryLiniiPolecen.Update = true;
                        // UpdateData records the moment of parsing, not a value taken from the
                        // argument.
                        parametryLiniiPolecen.UpdateData = DateTime.Now;
                    }
                    else if (t.Contains("--skus:"))
                    {
                        // Values are separated first by ':' and then by ','. Any text after a
                        // second ':' is dropped, so "--skus:A:B" keeps only "a".
                        var tmpUst = t.Split(Convert.ToChar(":"));

                        var lineSKUs = tmpUst[1].Split(',');

                        if (lineSKUs.Length > 0)
                        {
                            // A new list replaces any earlier one, so only the last "--skus:"
                            // argument counts.
                            parametryLiniiPolecen.SKUs = new List<string>();

                            foreach (var item in lineSKUs)
                            {
                                // Entries are stored trimmed and lower-cased, and duplicates are
                                // skipped: "--skus:AB1, ab1,C2" gives "ab1" and "c2".
                                if (parametryLiniiPolecen.SKUs.Where(state => state.ToLower().Trim() == item.ToLower().Trim()).Count() == 0)
                                    parametryLiniiPolecen.SKUs.Add(item.ToLower().Trim());
                            }
                        }
                    }
                    else if (t.Contains("--id:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));

                        var docId = 0;
                        // One number goes straight into OneOrderIDs. A comma list is split into
                        // numeric ids and text numbers, and any other value is kept as a single
                        // document number. For example, "--id:12,FV/1,12" adds 12 once and puts
                        // "FV/1" in Numbers.
                        if (int.TryParse(tmpUst[1], out docId))
                        {
                            parametryLiniiPolecen.OneOrderIDs.Add(docId);
                        }
                        else if (tmpUst[1].Contains(","))
                        {
                            var lineNumbers = tmpUst[1].Split(',');

                            foreach (var docNo in lineNumbers)
                            {
                                if (int.TryParse(docNo, out docId))
                                {
                                    if (!parametryLiniiPolecen.OneOrderIDs.Contains(docId))
                                        parametryLiniiPolecen.OneOrderIDs.Add(docId);
                                }
                                else
                                {
                                    // Text numbers are compared trimmed and ignoring case but
                                    // stored exactly as typed, unlike SKUs, states and sources,
                                    // which are stored lower-cased.
                                    if (parametryLiniiPolecen.Numbers.Where(state => state.ToLower().Trim() == docNo.ToLower().Trim()).Count() == 0)
                                        parametryLiniiPolecen.Numbers.Add(docNo);
                                }
                            }
                        }
                        else
                        {
                            if (parametryLiniiPolecen.Numbers.Where(state => state.ToLower().Trim() == tmpUst[1].ToLower().Trim()).Count() == 0)
                                parametryLiniiPolecen.Numbers.Add(tmpUst[1]);
                        }
                    }
                    else if (t.Contains("--difference:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        var lastMin = 0;
                        // A non-numeric value leaves 0, because TryParse sets its out value to 0
                        // on failure.
                        int.TryParse(tmpUst[1], out lastMin);
                        parametryLiniiPolecen.ProduktyRoznicaCzas = lastMin;
                    }
                    else if (t.Contains("--HowManyOrders:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        var howManyOrders = 0;
                        int.TryParse(tmpUst[1], out howManyOrders);
                        // A positive value later caps how many checked documents the "-reprocess"
                        // branch uses; 0 means no cap.
                        parametryLiniiPolecen.HowManyOrders = howManyOrders;
                    }
                    else if (t.Contains("--checkGroup:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        // The group text is stored as typed, cut at any second ':'.
                        parametryLiniiPolecen.CheckGroup = tmpUst[1];
                    }
                    else if (t.Contains("--days:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        var lastDay = 0;
                        int.TryParse(tmpUst[1], out lastDay);
                        // Days sets the look-back passed to GetBSWDocs and GetBlockBSW, where 0
                        // becomes 1, and to ReprocessIncompleteOrders, where 0 or less means 30.
                        // It is also shown in the "Documents not found" warnings.
                        parametryLiniiPolecen.Days = lastDay;
                    }
                    else if (t.Contains("--jednostka"))
                    {
                        // This test and the "--cochange" test match without a colon but still take
                        // the text after the first ':'. An argument without one has no second
                        // part, and indexing it throws.
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        parametryLiniiPolecen.ProduktyRoznicaJednostka = tmpUst[1];
                    }
                    else if (t.Contains("--cochange"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        parametryLiniiPolecen.CoAktualizowac = tmpUst[1];
                    }
                    else if (t.Contains("--state:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));

                        var lineState = tmpUst[1].Split(',');

                        if (lineState.Length > 0)
                        {
                            // As with "--skus:", the list is replaced, and its entries are
                            // trimmed, lower-cased and de-duplicated. "--sources:" below follows
                            // the same rule for CurrentSources.
                            parametryLiniiPolecen.CurrentStates = new List<string>();

                            foreach (var item in lineState)
                            {
                                if (parametryLiniiPolecen.CurrentStates.Where(state => state.ToLower().Trim() == item.ToLower().Trim()).Count() == 0)
                                    parametryLiniiPolecen.CurrentStates.Add(item.ToLower().Trim());
                            }
                        }
                    }
                    else if (t.Contains("--sources:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));

                        var lineState = tmpUst[1].Split(',');

                        if (lineState.Length > 0)
                        {
                            parametryLiniiPolecen.CurrentSources = new List<string>();

                            foreach (var item in lineState)
                            {
                                if (parametryLiniiPolecen.CurrentSources.Where(state => state.ToLower().Trim() == item.ToLower().Trim()).Count() == 0)
                                    parametryLiniiPolecen.CurrentSources.Add(item.ToLower().Trim());
                            }
                        }
                    }
                    else if (t.Contains("--doctype:"))
                    {
                        var tmpUst = t.Split(Convert.ToChar(":"));
                        var doctype = 0;
                        // Only a numeric value changes TypeBSWDoc. A later import or update-order
                        // switch overwrites it, so "--doctype:5 --FakturyImport" ends with
                        // BSWInvoice.
                        if (int.TryParse(tmpUst[1], out doctype))
                        {
                            TypeBSWDoc = doctype;
                        }
                    }
                    else if (t.Contains("--allMarketplaces"))
                    {
                        parametryLiniiPolecen.AllMarketPalces = true;
                    }
                    else if (t.Contains("--marketplaceId"))
                    {
                        var tmpUst = t.Split('=');
                        // Only the ':' split is used, so the argument must contain a colon.
                        // "--marketplaceId:4" adds 4; in a comma list, non-numeric items are
                        // skipped and repeats dropped. Because Contains is used,
                        // "--marketplaceIds:4" matches as well.
                        tmpUst = t.Split(Convert.ToChar(":"));
                        var marketId = 0;
                        if (int.TryParse(tmpUst[1], out marketId))
                        {
                            parametryLiniiPolecen.MarketPlaceIDs.Add(marketId);
                        }
                        else if (tmpUst[1].Contains(","))
                        {
                            var lineMarketId = tmpUst[1].Split(',');

                            foreach (var id in lineMarketId)
                            {
                                if (int.TryParse(id, out marketId))
                                {
                                    if (parametryLiniiPolecen.MarketPlaceIDs.Where(state => state == marketId).Count() == 0)
                                        parametryLiniiPolecen.MarketPlaceIDs.Add(marketId);
                                }
                            }
                        }
                    }

                    // The switch compares whole arguments exactly and case-sensitively, so
                    // "-reprocess" and "--reprocess" are different commands.
                    switch (t)
                    {
                        case "-AddToQueue":
                            {
                                // "-AddToQueue" makes the "-reprocess" branch hand each found
                                // document to SetQueue instead of collecting its id. It also sets
                                // Exit, so a configuration id is required.
                                parametryLiniiPolecen.AddToQueue = true;
                                parametryLiniiPolecen.Exit = true;
                                parametryLiniiPolecen.Close = true;
                                break;
                            }
                        case "-reprocess":
                            {
                                // Only this flag is set here; the documents are fetched later by
                                // the first licensed branch.
                                exitFromApp = true;
                                break;
                            }
                        case "-UnlockBSW":
                            {
                                // Takes effect only without "-reprocess", which is checked first.
                                // It then replaces any ids from "--id:" with those GetBlockBSW
                                // returns.
                                parametryLiniiPolecen.UnlockBSW = true;
                                break;
                            }
                        // The double-dash and single-dash forms select the same command.
                        case "--WaybillState":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.WaybillState;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "-WaybillState":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.WaybillState;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--Scheduler":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Scheduler;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "-WithOutPaymentTransaction":
                            {
                                parametryLiniiPolecen.WithOutPaymentTransaction = true;
                                break;
                            }
                        case "--UpdateOrderShopStatus":
                            {
                                // Each of the four update-order switches sets StateBSW to its own
                                // name and moves TypeBSWDoc to BSWState. Each sets exactly one of
                                // the four update flags true and clears the other three, so the
                                // last one given wins.
                                StateBSW = "UpdateOrderShopStatus";
                                TypeBSWDoc = (int)QueueSource.BSWState;
                                parametryLiniiPolecen.UpdateOrderOnlyStatus = false;
                                parametryLiniiPolecen.UpdateOrderOnlyPayment = false;
                                parametryLiniiPolecen.UpdateOrderOnlyPackage = false;
                                parametryLiniiPolecen.UpdateOrderShopStatus = true;
                                break;
                            }
                        case "--UpdateOrderOnlyStatus":
                            {
                                StateBSW = "UpdateOrderOnlyStatus";
                                TypeBSWDoc = (int)QueueSource.BSWState;
                                parametryLiniiPolecen.UpdateOrderOnlyStatus = true;
                                parametryLiniiPolecen.UpdateOrderOnlyPayment = false;
                                parametryLiniiPolecen.UpdateOrderOnlyPackage = false;
                                parametryLiniiPolecen.UpdateOrderShopStatus = false;
                                break;
                            }
                        case "--UpdateOrderOnlyPackageId":
                            {
                                StateBSW = "UpdateOrderOnlyPackageId";
                                TypeBSWDoc = (int)QueueSource.BSWState;
                                parametryLiniiPolecen.UpdateOrderOnlyStatus = false;
                                parametryLiniiPolecen.UpdateOrderOnlyPayment = false;
                                parametryLiniiPolecen.UpdateOrderOnlyPackage = true;
                                parametryLiniiPolecen.UpdateOrderShopStatus = false;
                                break;
                            }
                        case "--UpdateOrderOnlyPayment":
                            {
                                StateBSW = "UpdateOrderOnlyPayment";
                                TypeBSWDoc = (int)QueueSource.BSWState;
                                parametryLiniiPolecen.UpdateOrderOnlyStatus = false;
                                parametryLiniiPolecen.UpdateOrderOnlyPayment = true;
                                parametryLiniiPolecen.UpdateOrderOnlyPackage = false;
                                parametryLiniiPolecen.UpdateOrderShopStatus = false;
                                break;
                            }
                        case "--onlyCheckGroup":
                            {
                                parametryLiniiPolecen.OnlyCheckGroup = true;
                                break;
                            }
                        case "--onlyNewProduct":
                            {
                                parametryLiniiPolecen.AddOnlyNewProduct = true;
                                break;
                            }
                        case "-UstawieniaUzupelnij":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Statusy;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "-UstawieniaUzupelnijWartosc":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Produkty;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--UstawieniaUzupelnijWartoscImport":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.ProduktyImport;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "-Zamowienia":
                            {
                                // An earlier update-order switch keeps BSWState here, and a later
                                // one overwrites BSWOrder, so combining them yields BSWState in
                                // either order. Without one, the type becomes BSWOrder.
                                if (TypeBSWDoc != (int)QueueSource.BSWState)
                                {
                                    TypeBSWDoc = (int)QueueSource.BSWOrder;
                                }
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Zamówienia;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--replaceImportProdukt":
                            {
                                // The three method switches overwrite one setting, so the last one
                                // given wins.
                                parametryLiniiPolecen.Metoda = parametryLiniiPolecen.Metody.Szybka;
                                break;
                            }
                        case "--accurate":
                            {
                                parametryLiniiPolecen.Metoda = parametryLiniiPolecen.Metody.Dokładna;
                                break;
                            }
                        case "--incremental":
                            {
                                parametryLiniiPolecen.Metoda = parametryLiniiPolecen.Metody.Przyrostowa;
                                break;
                            }
                        case "-hideNoAccess":
                            {
                                parametryLiniiPolecen.UkryjNiedostepne = true;
                                break;
                            }
                        case "-difference":
                            {
                                parametryLiniiPolecen.ProduktyRoznica = true;
                                break;
                            }
                        case "-onlyDifference":
                            {
                                parametryLiniiPolecen.OnlyDifference = true;
                                break;
                            }
                        // The scheduler's Allegro sends: stock (-aqty) or prices (-aprice) alone sends
                        // only that, both send both; -aresume loads the ended offers.
                        case "-aqty":
                            {
                                // arg.Contains is an exact element test over the whole array, so
                                // the pair is recognised in either order. "-aqty" alone sets
                                // WithoutPrice to true.
                                parametryLiniiPolecen.WithoutPrice = !arg.Contains("-aprice");
                                break;
                            }
                        case "-aprice":
                            {
                                parametryLiniiPolecen.WithoutQty = !arg.Contains("-aqty");
                                break;
                            }
                        case "-aresume":
                            {
                                parametryLiniiPolecen.Wznawianie = true;
                                break;
                            }
                        case "-hideNotUpdate":
                            {
                                parametryLiniiPolecen.UkryjNiezaktualizowane = true;
                                break;
                            }
                        case "-noImage":
                            {
                                parametryLiniiPolecen.BezZdjec = true;
                                break;
                            }
                        case "-forceAttributes":
                            {
                                parametryLiniiPolecen.WymusAtrybuty = true;
                                break;
                            }
                        case "-noImageWithoutAddNewProducts":
                            {
                                parametryLiniiPolecen.UsunZdjecia = true;
                                break;
                            }
                        case "--DocumentsAllegro":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.DocumentsAllegro;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--allegroZamowienia":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.AllegroZamowienia;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--allegroAktualizacja":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.AktualizacjaAllegro;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--workModeUIT":
                            {
                                // The work-mode switches overwrite one TrybPracyAllegro value, so
                                // only the last one counts.
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.UIT_ROBOT;
                                break;
                            }
                        case "--workModeBSL":
                            {
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.BSL_ZALACZNIK;
                                break;
                            }
                        case "--workModeBSP":
                            {
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.BSP_NETTO;
                                break;
                            }
                        case "--workModeID":
                            {
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.ID_OBIEKTU;
                                break;
                            }
                        case "--workModeFA":
                            {
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.FAKTURA;
                                break;
                            }
                        case "--workModeWZ":
                            {
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.WZ;
                                break;
                            }
                        case "--workModePA":
                            {
                                parametryLiniiPolecen.TrybPracyAllegro = TrybPracy.PARAGON;
                                break;
                            }
                        case "--allegroListyPrzewozowe":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.AllegroListyPrzewozowe;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--Kategorie":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Kategorie;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--Cechy":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Cechy;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--FakturyImport":
                            {
                                // The import commands also set the document type, so GetBSWDocs,
                                // BlockQueue and the block flags below act on invoices or
                                // receipts. A later "--doctype:" or update-order switch can still
                                // change it.
                                TypeBSWDoc = (int)QueueSource.BSWInvoice;
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.FakturyImport;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--ParagonyImport":
                            {
                                TypeBSWDoc = (int)QueueSource.BSWReceipt;
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.ParagonyImport;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--KopiaBazyDanych":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.KopiaBazyDanych;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "-Faktury":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Faktury;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "--raport":
                            {
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Raport;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                        case "-onlyInvoice":
                            {
                                parametryLiniiPolecen.OnlyInvoice = true;
                                break;
                            }
                        case "-onlyReceipt":
                            {
                                parametryLiniiPolecen.OnlyReceipt = true;
                                break;
                            }
                        case "-onlyInvoiceEmail":
                            {
                                parametryLiniiPolecen.OnlyInvoiceEmail = true;
                                break;
                            }
                        case "-onlyReceiptEmail":
                            {
                                parametryLiniiPolecen.OnlyReceiptEmail = true;
                                break;
                            }
                        case "--NotSent":
                            {
                                parametryLiniiPolecen.NotSent = true;
                                break;
                            }
                        case "--reprocess":
                            {
                                // Unlike "-reprocess", this does not set exitFromApp. It requests
                                // the reprocessing step below together with the order command, and
                                // because it sets Exit, a configuration id is required.
                                parametryLiniiPolecen.ReprocessIncompleteOrders = true;
                                parametryLiniiPolecen.Polecenie = parametryLiniiPolecen.Polecenia.Zamówienia;
                                parametryLiniiPolecen.Update = true;
                                parametryLiniiPolecen.UpdateData = DateTime.Now;
                                parametryLiniiPolecen.Exit = true;
                                break;
                            }
                    }
                }
            }

            // A run without a chosen configuration falls back to ZaladujUstawieniaDomyslne, whose
            // returned id becomes tr. If a command has set Exit, the run is instead logged as an
            // error and stopped.
            if (IsConnection && tr == 0 && !parametryLiniiPolecen.Exit)
            {
                tr = ZaladujUstawieniaDomyslne();
            }
            else if (IsConnection && tr == 0 && parametryLiniiPolecen.Exit)
            {
                evLog().WriteEntry("Set parameter '-conf:' to convert.", EventLogEntryType.Error);
                return;
            }

            // The chosen id and name go into both the form fields and parametryLiniiPolecen. The
            // name is the text parsed above, which may be empty when defaults were loaded.
            SklepId = tr;
            parametryLiniiPolecen.Sklep = SklepId;
            parametryLiniiPolecen.Ustawienie = tmpSklepKonf;
            SklepKonfiguracja = tmpSklepKonf;

            // SetUstawienieId receives the final id, including one returned by the default
            // settings.
            SetUstawienieId(SklepId);

            if (IsConnection)
            {
                // The stored configuration message is logged only for commands that set Exit; a
                // run without one ignores it.
                if (parametryLiniiPolecen.Exit && message != string.Empty)
                {
                    evLog().WriteEntry(string.Format("Parameters are incorrect {0}", message), EventLogEntryType.Error);
                }
                // Both later branches depend on this licence result, while IsCheckFileBWS is
                // computed whatever the result is.
                var resultLicense = SprawdzLicencjeModule("21", 21);
                IsCheckFileBWS = CheckFileBWS(SklepId);

                if (!resultLicense.IsLicense)
                {
                    // Without the licence, no queue work is done; instead this configuration's
                    // entry is removed from the list kept in BSW-Config.json under the common
                    // application data folder.
                    var tmpPath = Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            string.Format("skins_emoV3"));

                    if (!Directory.Exists(tmpPath))
                    {
                        Directory.CreateDirectory(tmpPath);
                    }

                    var tmpFile = string.Format(@"{0}\BSW-Config.json", tmpPath);

                    if (File.Exists(tmpFile))
                    {
                        try
                        {
                            var myJsonString = File.ReadAllText(tmpFile);
                            // The file holds a JSON array of BWSConfig. Only the first entry whose
                            // sklep_ID equals SklepId is removed per run, and the file is
                            // rewritten only when such an entry was found.
                            List<BWSConfig> result = JsonConvert.DeserializeObject<List<BWSConfig>>(myJsonString);
                            if (result != null && result.Count > 0)
                            {
                                var lastSource = result.Where(state => state.sklep_ID == SklepId).FirstOrDefault();
                                if (lastSource != null)
                                {
                                    result.Remove(lastSource);
                                    File.WriteAllText(tmpFile, JsonConvert.SerializeObject(result));
                                    evLog().WriteEntry("The list of blocked sources has been changed in the json file", EventType.Warning);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Read, parse and write failures are logged and do not stop the
                            // method.
                            evLog().WriteEntry("Error when changing source json file! " + ex.Message, EventType.Error);
                        }
                    }

                    tmpFile = string.Format("{0}/Allegro-Config.json", tmpPath);
                }
                else
                {
                    // maxTakeOrders is at least 3 and otherwise the BSWBlockToCount setting: 5
                    // gives 5, 2 gives 3.
                    int maxTakeOrders = 3;

                    if (maxTakeOrders <= uProdukty.BSWBlockToCount)
                    {
                        maxTakeOrders = uProdukty.BSWBlockToCount;
                    }
                    // isBlockProvider is true only when the block setting for the current document
                    // type is on; any type other than these four leaves it false. It is passed to
                    // BlockQueue.
                    bool isBlockProvider = false;

                    if (TypeBSWDoc == (int)QueueSource.BSWOrder && uProdukty.BSWBlockOrder) { isBlockProvider = true; }
                    else if (TypeBSWDoc == (int)QueueSource.BSWReceipt && uProdukty.BSWBlockReceipt) { isBlockProvider = true; }
                    else if (TypeBSWDoc == (int)QueueSource.BSWInvoice && uProdukty.BSWBlockInvoice) { isBlockProvider = true; }
                    else if (TypeBSWDoc == (int)QueueSource.BSWState && uProdukty.BSWBlockState) { isBlockProvider = true; }

                    // The three branches below are tried in order: "-reprocess", then
                    // "-UnlockBSW", then ids given with "--id:". Only the first one that applies
                    // runs.
                    var mib = parametryLiniiPolecen.Days;

                    if (exitFromApp)
                    {
                        if (uProdukty.ErrorLogCmd)
                        {
                            evLog().WriteEntry("Update orders in GetBSWDocs", EventType.Warning);
                        }

                        // A day count of 0 is raised to 1 for the query, while the warnings still
                        // print the original Days.
                        if (mib == 0)
                            mib = 1;

                        // GetBSWDocs returns the candidate documents for this configuration,
                        // document type and day window.
                        List<BSWDoc> docs = GetBSWDocs(SklepId, TypeBSWDoc, mib);

                        if (TypeBSWDoc == (int)QueueSource.BSWState)
                        {
                            // For state updates, documents with a null documentID are dropped
                            // before checking.
                            docs = docs.Where(state => state.documentID != null).ToList();
                        }

                        if (docs.Count > 0)
                        {
                            if (uProdukty.ErrorLogCmd)
                            {
                                evLog().WriteEntry("Update orders in CheckBSWDocs", EventType.Warning);
                            }

                            // CheckBSWDocs receives the same type and day count, a new event-log
                            // instance and the logging flag, and returns the documents to act on.
                            List<BSWDoc> addtoQueue = CheckBSWDocs(docs, SklepId, TypeBSWDoc, mib, evLog(), uProdukty.ErrorLogCmd);

                            if (uProdukty.ErrorLogCmd)
                            {
                                evLog().WriteEntry("Add orders to queue", EventType.Warning);
                            }

                            if (parametryLiniiPolecen.HowManyOrders > 0)
                            {
                                // With HowManyOrders at 5 and 12 checked documents, only the first
                                // 5 are used.
                                addtoQueue = addtoQueue.Take(parametryLiniiPolecen.HowManyOrders).ToList();
                            }

                            if (addtoQueue.Count > 0)
                            {
                                foreach (var ord in addtoQueue)
                                {
                                    int orderId = 0;

                                    if (parametryLiniiPolecen.AddToQueue)
                                    {
                                        // Orders, receipts and invoices are queued under their own
                                        // source names; a type matching none of these three cases
                                        // queues nothing.
                                        switch (TypeBSWDoc)
                                        {
                                            case (int)QueueSource.BSWOrder:
                                                SetQueue("BSWOrder", ord.documentID, SklepId, string.Empty);
                                                break;
                                            case (int)QueueSource.BSWReceipt:
                                                SetQueue("BSWReceipt", ord.documentID, SklepId, string.Empty);
                                                break;
                                            case (int)QueueSource.BSWInvoice:
                                                SetQueue("BSWInvoice", ord.documentID, SklepId, string.Empty);
                                                break;
                                        }
                                        // Each queued document is followed by an 800 ms pause, so
                                        // 10 documents take at least 8 seconds.
                                        Thread.Sleep(800);
                                    }
                                    else if (int.TryParse(ord.documentID, out orderId))
                                    {
                                        if (parametryLiniiPolecen.OneOrderIDs.Where(state => state == orderId).Count() == 0)
                                            parametryLiniiPolecen.OneOrderIDs.Add(orderId);
                                    }
                                    else
                                    {
                                        if (parametryLiniiPolecen.Numbers.Where(state => state.ToLower().Trim() == ord.documentID.ToLower().Trim()).Count() == 0)
                                            parametryLiniiPolecen.Numbers.Add(ord.documentID);
                                    }
                                }
                            }
                            else
                            {
                                // Close and Exit are set whenever nothing is left, both when
                                // CheckBSWDocs returns no documents and when GetBSWDocs finds
                                // none.
                                evLog().WriteEntry(string.Format("Documents not found (Type: {0} State: {1} Days: {2})!", TypeBSWDoc, StateBSW, parametryLiniiPolecen.Days), EventType.Warning);
                                parametryLiniiPolecen.Close = true;
                                parametryLiniiPolecen.Exit = true;
                            }
                        }
                        else
                        {
                            evLog().WriteEntry(string.Format("Documents not found (Type: {0} State: {1} Days: {2})!", TypeBSWDoc, StateBSW, parametryLiniiPolecen.Days), EventType.Warning);
                            parametryLiniiPolecen.Close = true;
                            parametryLiniiPolecen.Exit = true;
                        }
                    }
                    else if (parametryLiniiPolecen.UnlockBSW)
                    {
                        if (uProdukty.ErrorLogCmd)
                        {
                            evLog().WriteEntry(string.Format("UnLock BSW?{0}", Environment.NewLine), EventType.Warning);
                        }

                        if (mib == 0)
                            mib = 1;

                        List<int> ids = GetBlockBSW(SklepId, TypeBSWDoc, StateBSW, mib);
                        if (ids.Count > 0)
                        {
                            // The returned ids replace the list outright, dropping any given with
                            // "--id:".
                            parametryLiniiPolecen.OneOrderIDs = ids;
                        }
                        else
                        {
                            evLog().WriteEntry(string.Format("Documents not found (Type: {0} State: {1} Days: {2})!", TypeBSWDoc, StateBSW, parametryLiniiPolecen.Days), EventType.Warning);
                            parametryLiniiPolecen.Close = true;
                            parametryLiniiPolecen.Exit = true;
                        }
                    }
                    else if (parametryLiniiPolecen.OneOrderIDs.Count > 0)
                    {
                        if (uProdukty.ErrorLogCmd)
                        {
                            evLog().WriteEntry("Create queue for one document", EventType.Warning);
                        }
                        // BlockQueue filters the given ids using the type, state, take limit and
                        // block flag. An empty result sets Close and Exit.
                        parametryLiniiPolecen.OneOrderIDs = BlockQueue(parametryLiniiPolecen.OneOrderIDs, SklepId, TypeBSWDoc, StateBSW, maxTakeOrders, isBlockProvider);

                        if (parametryLiniiPolecen.OneOrderIDs.Count == 0)
                        {
                            parametryLiniiPolecen.Close = true;
                            parametryLiniiPolecen.Exit = true;
                        }
                    }

                    if (uProdukty.BSWUpdateQueue)
                    {
                        if (uProdukty.ErrorLogCmd)
                        {
                            evLog().WriteEntry("Update status in BSW 2", EventType.Warning);
                        }

                        // The window is at least 10, or BSWUpdateToMinQueue when that is greater:
                        // 15 gives 15, 8 gives 10.
                        var blockBSWToMin = 10;

                        if (uProdukty.BSWUpdateToMinQueue > blockBSWToMin)
                        {
                            blockBSWToMin = uProdukty.BSWUpdateToMinQueue;
                        }

                        var addToBSW = AddOrderToQueue(SklepId, TypeBSWDoc, StateBSW, blockBSWToMin);
                        // Ids from AddOrderToQueue are merged without duplicates, but only when
                        // OneOrderIDs already holds ids; with an empty list they are not added.
                        if (addToBSW.Count > 0 && parametryLiniiPolecen.OneOrderIDs.Count > 0)
                        {
                            foreach (var q in addToBSW)
                            {
                                if (parametryLiniiPolecen.OneOrderIDs.Where(state => state == q).Count() == 0)
                                    parametryLiniiPolecen.OneOrderIDs.Add(q);
                            }
                        }
                    }
                }

                // Reprocessing runs when the "--reprocess" command asked for it, or when the
                // setting is on and no command set Exit.
                if (uProdukty.ReprocessIncompleteOrders || parametryLiniiPolecen.ReprocessIncompleteOrders)
                {
                    if (parametryLiniiPolecen.ReprocessIncompleteOrders || (!parametryLiniiPolecen.Exit && uProdukty.ReprocessIncompleteOrders))
                    {
                        // The look-back defaults to 30 and is replaced by a positive Days value,
                        // so "--days:7" gives 7.
                        var howManyLastDay = 30;

                        if (parametryLiniiPolecen.Days > 0)
                        {
                            howManyLastDay = parametryLiniiPolecen.Days;
                        }
                        ReprocessIncompleteOrders(SklepId, GetConnStr(10), uProdukty.SubMagazyn, howManyLastDay);
                    }

                    // This warning is also written when the setting is on but reprocessing was
                    // skipped because a command set Exit.
                    if (parametryLiniiPolecen.ReprocessOrderIDs.Count == 0)
                    {
                        evLog().WriteEntry("No documents to reprocess.", EventType.Warning);
                    }
                }
            }

            if (uProdukty.ErrorLogCmd)
            {
                // A timer calls ATimer_Elapsed every 60 seconds. AutoReset defaults to true, so it
                // repeats, and without a SynchronizingObject, System.Timers.Timer raises Elapsed
                // on a thread-pool thread, not the UI thread. The timer is started even when the
                // licence check failed.
                var Timer = new System.Timers.Timer();
                Timer.Elapsed += new ElapsedEventHandler(ATimer_Elapsed);
                Timer.Interval = 60000;//1 min
                Timer.Enabled = true;
            }
        }
    }
}
