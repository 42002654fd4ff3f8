using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The start (Program.Main runs Form1): the main window is built with its menus, every menu item
    /// reaches a handler, with no SQL Server here the connection check reports no connection, and the first run creates
    /// the program's database.
    /// </summary>
    [Collection("Windows Forms display")]
    public class StartTests
    {
        /// <summary>
        /// A handler is attached when the item's Events list holds an entry under ToolStripItem's
        /// private static Click key.
        /// </summary>
        static bool HasClick(ToolStripItem item)
        {
            // The key field is taken under either of two names, whichever exists; First throws if
            // neither is present.
            object key = typeof(ToolStripItem).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
                .First(f => f.Name == "EventClick" || f.Name == "ClickEvent").GetValue(null);
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
            return events[key] != null;
        }

        [Fact]
        public void MainWindowHasItsMenusWiredAndNoConnectionWithoutSqlServer()
        {
            using (var form = new Form1())
            {
                Assert.False(Form1.IsConnection);

                // Items can include non-menu items such as separators, and their captions count in
                // the order check as well.
                var top = form.MainMenuStrip.Items.Cast<ToolStripItem>().ToList();
                Assert.Equal(new[] { "WaPro2Sklep", "Sklep", "Konfiguracja", "Aukcje", "Instalacja", "Harmonogram zadań", "Przesyłki", "MarketPlace (beta)", "O programie" },
                    top.Select(i => i.Text));

                // Only ToolStripMenuItem entries are walked; a top item without menu-item children
                // counts as a leaf itself.
                var leaves = top.OfType<ToolStripMenuItem>().SelectMany(Leaves).ToList();
                Assert.True(leaves.Count > 50);
                Assert.Empty(leaves.Where(i => !HasClick(i)).Select(i => i.Name));
            }
        }

        [Fact]
        public void FirstRunCreatesTheProgramsDatabaseBesideTheServersFilesOutsideATransaction()
        {
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    var t = new DataTable();
                    // A count of 0 makes the program's database look missing, and the sysfiles
                    // path gives the folder for the new files; any other query gets no result.
                    if (text.Contains("sys.databases")) { t.Columns.Add("n", typeof(int)); t.Rows.Add(0); }
                    else if (text.Contains("sysfiles")) { t.Columns.Add("filename"); t.Rows.Add("/var/opt/mssql/data/w2s.mdf"); }
                    else return null;
                    return t;
                }
            })
            using (var form = new Form1())
            using (new StoredLogin(sql))
            {
                try
                {
                    // The start's worker, as Form1_Load runs it when the program's database is missing.
                    Form1.FirstRun = true;
                    // Invoked synchronously with null sender and arguments, so no BackgroundWorker
                    // thread runs and all requests are recorded before the asserts.
                    typeof(Form1).GetMethod("bWersja_DoWork", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });

                    string create = Assert.Single(sql.Requests, r => r.Contains("CREATE DATABASE"));
                    // The folder of /var/opt/mssql/data/w2s.mdf is joined with a backslash to
                    // wapro2sklep.mdf and wapro2sklep_log.ldf.
                    Assert.EndsWith(@"CREATE DATABASE [wapro2sklep] ON PRIMARY (NAME = N'wapro2sklep', FILENAME = N'/var/opt/mssql/data\wapro2sklep.mdf') LOG ON (NAME = N'wapro2sklep_log', FILENAME = N'/var/opt/mssql/data\wapro2sklep_log.ldf')", create);
                    // The batch's transaction descriptor (bytes 10-17 of its headers) is none: SQL Server refuses CREATE DATABASE in a transaction.
                    Assert.Equal("\0\0\0\0", create.Substring(5, 4));
                    Assert.Equal(string.Empty, typeof(Form1).GetField("errMsg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                }
                finally
                {
                    // FirstRun is static and was set above, so shared state is reset even when an
                    // assert fails.
                    CommandLineTests.Reset();
                }
            }
        }

        static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Leaves(ToolStripMenuItem item)
        {
            var children = item.DropDownItems.OfType<ToolStripMenuItem>().ToList();
            // For Aukcje > X > {A, B}, this yields A and B, never Aukcje or X.
            return children.Count == 0 ? new[] { item } : children.SelectMany(Leaves);
        }
    }
}
