using System.IO;
using ixraLio.objekty;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// The settings file check the start relies on before it restores user.config from its .bak
    /// copy (Program.Main) and before it writes that copy (DbConfigParameters.Save).
    /// </summary>
    public class ConfigBackupTests
    {
        [Fact]
        public void OnlyAWholeSettingsFileCounts()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string whole = Path.Combine(dir, "user.config.bak");
                File.WriteAllText(whole, "<?xml version=\"1.0\"?><configuration><userSettings /></configuration>");
                string cut = Path.Combine(dir, "user.config");
                File.WriteAllText(cut, "<?xml version=\"1.0\"?><configuration><userSett");

                Assert.True(CheckConfig.checkFile(whole));
                Assert.False(CheckConfig.checkFile(cut));
                Assert.False(CheckConfig.checkFile(Path.Combine(dir, "missing.config")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
