/*
 * Turns a set of installation settings into a list of text substitutions for the PHP and .htaccess
 * files of an installation. Callers set the Ustaw_ properties plus ustaw_dbPort and
 * ustaw_RewriteBase, then call Stworz, which appends one zamiana per setting to Kolekcja. Each
 * zamiana pairs a regular expression with its replacement text and the name of the file it
 * targets. The constants are matching pattern and template pairs for PHP variable assignments,
 * where string.Format fills the template's {0} with the value.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ixraLio.regex
{
    public class Regex
    {
        public const string conf_Baza = "index.php";
        public const string conf_Ustawienia = "index.php";
        public const string conf_Login = "index.php";

        /// <summary>
        /// Each pattern matches the assignment prefix with no space or one space before the equals
        /// sign, as in "$user=" and "$user ="; the escaped dollar must directly precede the name,
        /// so "$tajny_user=" does not match old_User.
        /// </summary>
        public const string old_User = @"(\$user=)|(\$user =)";
        public const string old_Pwd = @"(\$haslo=)|(\$haslo =)";
        public const string old_Baza = @"(\$schema=)|(\$schema =)";
        public const string old_Host = @"(\$host=)|(\$host =)";
        public const string old_TajnyUser = @"(\$tajny_user=)|(\$tajny_user =)";
        public const string old_TajnyHaslo = @"(\$tajne_haslo=)|(\$tajne_haslo =)";
        public const string old_VAT = @"(\$products_tax_class_id=)|(\$products_tax_class_id =)";
        public const string old_Jezyk = @"(\$language_id=)|(\$language_id =)";

        /// <summary>
        /// The {0} placeholder is filled by string.Format; Stworz escapes backslashes and single
        /// quotes in the value first, so it stays one PHP string.
        /// </summary>
        public const string new_User = @"$user='{0}';";
        public const string new_Pwd = @"$haslo='{0}';";
        public const string new_Baza = @"$schema='{0}';";
        public const string new_Host = @"$host='{0}';";
        public const string new_TajnyUser = @"$tajny_user='{0}';";
        public const string new_TajnyHaslo = @"$tajne_haslo='{0}';";
        public const string new_VAT = @"$products_tax_class_id='{0}';";
        public const string mew_Jezyk = @"$language_id='{0}';";

        #region ::      ustawienia      ::
        /// <summary>
        /// Settings that Stworz formats into replacement text, so they must hold their final values
        /// before it is called.
        /// </summary>
        string ustaw_dbUser;
        string ustaw_dbPwd;
        string ustaw_dbHost;
        string ustaw_dbSchema;
        string ustaw_dbPrefiks;
        string ustaw_webPwd;
        string ustaw_webUser;
        string ustaw_webSote;
        string ustaw_webStatus;
        string ustaw_webVAT;
        string ustaw_webJezyk;

        public string ustaw_dbPort { get; set; }
        public string ustaw_RewriteBase { get; set; }

        #endregion

        public List<zamiana> Kolekcja
        {
            get { return kolekcja; }
            set { kolekcja = value; }
        }

        public string Ustaw_dbUser
        {
            get { return ustaw_dbUser; }
            set { ustaw_dbUser = value; }
        }
        public string Ustaw_dbPwd
        {
            get { return ustaw_dbPwd; }
            set { ustaw_dbPwd = value; }
        }
        public string Ustaw_dbHost
        {
            get { return ustaw_dbHost; }
            set { ustaw_dbHost = value; }
        }
        public string Ustaw_dbSchema
        {
            get { return ustaw_dbSchema; }
            set { ustaw_dbSchema = value; }
        }
        public string Ustaw_dbPrefiks
        {
            get { return ustaw_dbPrefiks; }
            set { ustaw_dbPrefiks = value; }
        }
        public string Ustaw_webPwd
        {
            get { return ustaw_webPwd; }
            set { ustaw_webPwd = value; }
        }
        public string Ustaw_webUser
        {
            get { return ustaw_webUser; }
            set { ustaw_webUser = value; }
        }
        public string Ustaw_webSote
        {
            get { return ustaw_webSote; }
            set { ustaw_webSote = value; }
        }
        public string Ustaw_webStatus
        {
            get { return ustaw_webStatus; }
            set { ustaw_webStatus = value; }
        }
        public string Ustaw_webVAT
        {
            get { return ustaw_webVAT; }
            set { ustaw_webVAT = value; }
        }
        public string Ustaw_webJezyk
        {
            get { return ustaw_webJezyk; }
            set { ustaw_webJezyk = value; }
        }

        /// <summary>
        /// Starts empty and is only appended to; Stworz does not clear it, so a second call adds a
        /// second full set of entries after the first.
        /// </summary>
        private List<zamiana> kolekcja = new List<zamiana>();

        public Regex()
        {
        }


        /// <summary>
        /// Builds db.php entries for host, password, schema, user, prefiks and port, index.php
        /// entries for the two tajny values and klucz_sote, and one .htaccess entry for
        /// RewriteBase. Values placed inside PHP quotes go through PhpQuote first.
        /// </summary>
        public void Stworz(int _soft)
        {
            zamiana z = new zamiana();

            // SJ
            z = new zamiana();
            // Example: with Ustaw_dbHost set to "localhost" the entry matches "public $host=" or
            // "public $host =" and its replacement is "public $host='localhost';".
            z.Regex = "(public \\$host=)|(public \\$host =)"; ;
            z.Replace = string.Format("public $host='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbHost));
            z.Plik = "db.php";

            kolekcja.Add(z);

            z = new zamiana();
            // Matches the declaration as either private or public, but the replacement always
            // writes private, so "public $haslo =" is rewritten as "private $haslo='...';". The
            // user entry below works the same way.
            z.Regex = "(private \\$haslo=)|(private \\$haslo =)|(public \\$haslo=)|(public \\$haslo =)";
            z.Replace = string.Format("private $haslo='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbPwd));
            z.Plik = "db.php";

            kolekcja.Add(z);

            z = new zamiana();
            z.Regex = "(public \\$schema=)|(public \\$schema =)";
            z.Replace = string.Format("public $schema='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbSchema));
            z.Plik = "db.php";

            kolekcja.Add(z);

            z = new zamiana();
            z.Regex = "(private \\$user=)|(private \\$user =)|(public \\$user =)|(public \\$user=)";
            z.Replace = string.Format("private $user='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbUser));
            z.Plik = "db.php";

            kolekcja.Add(z);

            z = new zamiana();
            z.Regex = "(public \\$prefix=)|(public \\$prefix =)";
            z.Replace = string.Format("public $prefix='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbPrefiks));
            z.Plik = "db.php";

            // PT
            z = new zamiana();
            z.Regex = "(public \\$prefiks=)|(public \\$prefiks =)";
            z.Replace = string.Format("public $prefiks='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbPrefiks));
            z.Plik = "db.php";
            kolekcja.Add(z);

            // PORT
            z = new zamiana();
            // Uses the ustaw_dbPort auto-property, quoted like the other values, so a port of 3306
            // gives "public $port='3306';".
            z.Regex = "(public \\$port=)|(public \\$port =)";
            z.Replace = string.Format("public $port='{0}';", Eksport.Install.Install.PhpQuote(ustaw_dbPort));
            z.Plik = "db.php";

            kolekcja.Add(z);

            z = new zamiana();
            // Uses the shared pattern and template constants; string.Format fills {0} of
            // new_TajnyUser with the quoted web user name.
            z.Regex = old_TajnyUser;
            z.Replace = string.Format(new_TajnyUser, Eksport.Install.Install.PhpQuote(ustaw_webUser));
            z.Plik = "index.php";

            kolekcja.Add(z);

            z = new zamiana();
            z.Regex = old_TajnyHaslo;
            z.Replace = string.Format(new_TajnyHaslo, Eksport.Install.Install.PhpQuote(ustaw_webPwd));
            z.Plik = "index.php";

            kolekcja.Add(z);

            z = new zamiana();
            // Unlike the db.php patterns this one has no visibility keyword, so it matches a plain
            // "$klucz_sote=" assignment in index.php.
            z.Regex = @"(\$klucz_sote =)|(\$klucz_sote=)";
            z.Replace = string.Format(@"$klucz_sote='{0}';", Eksport.Install.Install.PhpQuote(ustaw_webSote)); ;
            z.Plik = "index.php";

            kolekcja.Add(z);

            z = new zamiana();
            z.Regex = @"(RewriteEngine on)";
            // ustaw_RewriteBase goes in without PhpQuote because .htaccess is not PHP; with
            // "/sklep/" the matched "RewriteEngine on" becomes "RewriteEngine on", a line break
            // and "RewriteBase /sklep/", and a null value leaves "RewriteBase " with nothing after
            // it.
            z.Replace = string.Format(@"RewriteEngine on{0}RewriteBase {1}", Environment.NewLine, ustaw_RewriteBase);
            z.Plik = ".htaccess";

            kolekcja.Add(z);
            z = null;
        }
    }

    /// <summary>
    /// One substitution: Regex is the pattern to find, Replace the text to put in, and Plik the
    /// target file name; all three start as empty strings.
    /// </summary>
    public class zamiana
    {
        public string Regex
        {
            get { return this.regex; }
            set { this.regex = value; }
        }
        public string Replace
        {
            get { return replace; }
            set { replace = value; }
        }
        public string Plik
        {
            get { return plik; }
            set { plik = value; }
        }

        private string regex = string.Empty;
        private string replace = string.Empty;
        private string plik = string.Empty;
    }
}
