using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using bralaVik.Helpers.New;
using Xunit;

namespace wapro2sklep.tests.Shared002
{
    // The program's log: a writer built from the shop's switches (errSystem: the log file, errDB:
    // the EventLog table) gets the entries the jobs collect in their evLog lists.
    public class EventLogHelperTests
    {
        private static string NewSource()
        {
            return "test_" + Guid.NewGuid().ToString("N");
        }

        private static string[] Lines(string source)
        {
            var path = EventLogHelper.FilePath(source);
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        [Fact]
        public void CollectedEntry_IsWrittenToTheLogFileWithTypeShopAndSku()
        {
            var source = NewSource();
            var writer = new EventLogHelper(null, 7, source, true, false);
            var entry = new EventLogHelper { ErrMsg = "Brak produktu\nw sklepie", SKU = "ABC-1", ShopId = 7, Type = EventType.NotFoundProduct };

            writer.WriteEntry(entry.ErrMsg, entry.SKU, entry.Type);

            var line = Assert.Single(Lines(source));
            var fields = line.Split('\t');
            Assert.Equal(new[] { "NotFoundProduct", "7", "ABC-1", "Brak produktu w sklepie" }, fields.Skip(1).ToArray());
            File.Delete(EventLogHelper.FilePath(source));
        }

        [Fact]
        public void SystemEntryTypes_LandOnTheSameKindsAsEventType()
        {
            var source = NewSource();
            var writer = new EventLogHelper(null, 1, source, true, false);

            writer.WriteEntry("a", EventLogEntryType.Error);
            writer.WriteEntry("b", EventLogEntryType.Warning);
            writer.WriteEntry("c", EventLogEntryType.Information);

            var kinds = Lines(source).Select(l => l.Split('\t')[1]).ToArray();
            Assert.Equal(new[] { "Error", "Warning", "Information" }, kinds);
            File.Delete(EventLogHelper.FilePath(source));
        }

        [Fact]
        public void WriterWithBothSwitchesOff_WritesNothing()
        {
            var source = NewSource();
            new EventLogHelper(null, 1, source, false, false).WriteEntry("x", EventType.Error);
            Assert.False(File.Exists(EventLogHelper.FilePath(source)));
        }

        [Fact]
        public void EntryTheDatabaseRefuses_GoesToTheLogFileWithTheReason()
        {
            var source = NewSource();
            var unreachable = "Data Source=127.0.0.1,1;Initial Catalog=emo;User ID=x;Password=y;Connect Timeout=2";
            var writer = new EventLogHelper(unreachable, 3, source, false, true);

            writer.WriteEntry("Zamówienie pominięte", "Z-9", EventType.Warning);

            var line = Assert.Single(Lines(source));
            Assert.Contains("Zamówienie pominięte (", line);
            Assert.Contains("\tZ-9\t", line);
            File.Delete(EventLogHelper.FilePath(source));
        }

        [Fact]
        public void WriterRebuiltFromItsVariables_WritesToTheSameLog()
        {
            var source = NewSource();
            var variables = new EventLogHelper(null, 5, source, true, false).GetVariables();

            new EventLogHelper(variables.ConnStr, variables.IdUstawienia, variables.AppName, variables.ErrSystem, variables.ErrEmo)
                .WriteEntry("wydruk", EventType.Information);

            Assert.Single(Lines(source));
            File.Delete(EventLogHelper.FilePath(source));
        }

        [Fact]
        public void SpellingsOfOneKind_ShareItsNumber_AndTheListNamesEachNumberOnce()
        {
            Assert.Equal(EventType.Error, EventType.Błąd);
            Assert.Equal(EventType.Error, EventType.ERROR);
            Assert.Equal(EventType.Warning, EventType.Ostrzeżenie);
            Assert.Equal(EventType.Information, EventType.Info);

            var types = Errors.Types;
            Assert.Equal(types.Count, types.Select(t => t.Value).Distinct().Count());
            Assert.Contains(types, t => t.Key == "Error" && t.Value == (int)EventLogEntryType.Error);
            Assert.DoesNotContain(types, t => t.Key == "ERROR");
        }
    }
}
