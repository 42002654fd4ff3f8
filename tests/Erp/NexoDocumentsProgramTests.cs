/*
 * Runs the documents program in-process by invoking its non-public static Main through reflection
 * with a given command line. It then reads the JSON array the program writes to
 * <CommonApplicationData>\lormeVan\LormeVan\OfflineDocument\<name>_in.json. Run deletes that file
 * before and after each run, and every test uses a fresh GUID-based name, so a test can only read
 * its own output.
 */
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The documents console program (008, calbetro.Nexo.Documents.Program) started with its command line:
    /// the arguments it parses and the JSON result file it writes when it stops before the documents.
    /// </summary>
    public class NexoDocumentsProgramTests
    {
        private static JArray Run(string name, params string[] args)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "lormeVan", "LormeVan", "OfflineDocument");
            string file = string.Format(@"{0}\{1}_in.json", dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Removing a leftover file first keeps a result from an earlier run from passing as
            // this run's.
            File.Delete(file);
            Assembly program = Assembly.Load("nexo-documents");
            program.GetType("calbetro.Nexo.Documents.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { args });
            // If Main wrote no file, ReadAllText throws FileNotFoundException; the finally block
            // deletes the file even when parsing fails.
            try { return JArray.Parse(File.ReadAllText(file)); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void Login_failure_is_the_single_result_and_names_the_parsed_operator_database_and_user()
        {
            // Format "N" gives 32 hex digits without dashes; the result names the file and is also
            // passed as --filename.
            string name = "T" + Guid.NewGuid().ToString("N");
            JArray result = Run(name, "--filename=" + name, "--server=127.0.0.1", "--dbname=FIRMA",
                "--user=sa", "--password=x", "--appuser=Operator", "--apppassword=y", "--drukuj=TAK");

            JObject message = (JObject)Assert.Single(result);
            Assert.False((bool)message["Result"]);
            Assert.Equal("BCK.1", (string)message["Application"]);
            Assert.StartsWith("Błąd logowania operatora Admina. Sprawdź, czy użytkownik 'Operator' istnieje w bazie danych 'FIRMA' dla użytkownika 'sa'.", (string)message["Msg"]);
        }

        [Fact]
        public void Argument_without_value_ends_the_run_with_the_program_error()
        {
            string name = "T" + Guid.NewGuid().ToString("N");
            // "--user" has no "=value", which is the parse failure under test.
            JArray result = Run(name, "--filename=" + name, "--user");

            JObject message = (JObject)Assert.Single(result);
            Assert.False((bool)message["Result"]);
            Assert.StartsWith("Błąd programu nexo-Desktop: ", (string)message["Msg"]);
            Assert.False(string.IsNullOrEmpty((string)message["StackTrace"]));
        }
    }
}
