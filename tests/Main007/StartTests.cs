using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// The start (Program.Main runs Form1): the main window is built with its menus, every menu item
    /// reaches a handler, and with no SQL Server here the connection check reports no connection.
    /// </summary>
    [Collection("Windows Forms display")]
    public class StartTests
    {
        static bool HasClick(ToolStripItem item)
        {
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

                var top = form.MainMenuStrip.Items.Cast<ToolStripItem>().ToList();
                Assert.Equal(new[] { "WaPro2Sklep", "Sklep", "Konfiguracja", "Aukcje", "Instalacja", "Harmonogram zadań", "Przesyłki", "MarketPlace (beta)", "O programie" },
                    top.Select(i => i.Text));

                var leaves = top.OfType<ToolStripMenuItem>().SelectMany(Leaves).ToList();
                Assert.True(leaves.Count > 50);
                Assert.Empty(leaves.Where(i => !HasClick(i)).Select(i => i.Name));
            }
        }

        static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Leaves(ToolStripMenuItem item)
        {
            var children = item.DropDownItems.OfType<ToolStripMenuItem>().ToList();
            return children.Count == 0 ? new[] { item } : children.SelectMany(Leaves);
        }
    }
}
