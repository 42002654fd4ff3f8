/*
 * Checks that both the installer's rule builder and the screen's escape a database password for a
 * single-quoted PHP string: ab'c\d becomes 'ab\'c\\d', with a backslash before the apostrophe and
 * the backslash doubled.
 */
using System.Linq;
using ixraLio.Eksport.Install;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The rules that write the installation settings into the web service's PHP configuration.
    /// </summary>
    public class InstallTests
    {
        [Fact]
        public void DatabasePasswordWithApostrophe_StaysOnePhpString()
        {
            var install = new RegexInstall { Ustaw_dbPwd = @"ab'c\d" };
            install.Stworz();
            // Single also requires exactly one db.php rule whose pattern mentions haslo.
            Assert.Equal(@"private $haslo='ab\'c\\d';", install.Kolekcja.Single(z => z.Plik == "db.php" && z.Regex.Contains("haslo")).Replace);

            var screen = new ixraLio.regex.Regex { Ustaw_dbPwd = @"ab'c\d" };
            screen.Stworz(0);
            Assert.Equal(@"private $haslo='ab\'c\\d';", screen.Kolekcja.Single(z => z.Plik == "db.php" && z.Regex.Contains("haslo")).Replace);
        }
    }
}
