/*
 * Builds a list of text-replacement rules that write install settings into configuration files.
 * Callers set the settings first and then call Stworz, which appends one zamiana per setting to
 * Kolekcja. Each rule pairs a pattern that finds an assignment in a named file with the full
 * replacement statement. Stworz only appends and never clears, so calling it twice duplicates
 * every rule.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;


namespace ixraLio.Eksport.Install
{
    public class RegexInstall
    {

        /// <summary>
        /// All three names hold the same file, so the login rules in Stworz target index.php.
        /// </summary>
        public const string conf_Baza = "index.php";
        public const string conf_Ustawienia = "index.php";
        public const string conf_Login = "index.php";

        /// <summary>
        /// Format templates whose {0} takes the value. Stworz escapes backslashes and quotes in
        /// the value first, so it stays one PHP string.
        /// </summary>
        public const string new_User = "$user='{0}';";
        public const string new_Pwd = "$haslo='{0}';";
        public const string new_Baza = "$schema='{0}';";
        public const string new_Host = "$host='{0}';";
        public const string new_TajnyUser = "$tajny_user='{0}';";
        public const string new_TajnyHaslo = "$tajne_haslo='{0}';";
        /// <summary>
        /// Kolekcja exposes the same list that Stworz fills; assigning a new list replaces the one
        /// that later Stworz calls append to.
        /// </summary>
        public List<zamiana> Kolekcja { get => kolekcja; set => kolekcja = value; }

        #region Zminne 

        private string ustaw_dbUser;
        private string ustaw_dbPwd;
        private string ustaw_dbHost;
        private string ustaw_dbSchema;
        private string ustaw_dbPrefiks;
        private string ustaw_webPwd;
        private string ustaw_webUser;
        private string ustaw_webSote;
        private string ustaw_webStatus;
        private string ustaw_webVAT;
        private string ustaw_webJezyk;
        #endregion


        private List<zamiana> kolekcja = new List<zamiana>();

        #region Wlasciwosci
        public string Ustaw_dbUser { get => ustaw_dbUser; set => ustaw_dbUser = value; }
        public string Ustaw_dbPwd { get => ustaw_dbPwd; set => ustaw_dbPwd = value; }
        public string Ustaw_dbHost { get => ustaw_dbHost; set => ustaw_dbHost = value; }
        public string Ustaw_dbSchema { get => ustaw_dbSchema; set => ustaw_dbSchema = value; }
        public string Ustaw_dbPrefiks { get => ustaw_dbPrefiks; set => ustaw_dbPrefiks = value; }
        public string Ustaw_webPwd { get => ustaw_webPwd; set => ustaw_webPwd = value; }
        public string Ustaw_webUser { get => ustaw_webUser; set => ustaw_webUser = value; }
        public string Ustaw_webSote { get => ustaw_webSote; set => ustaw_webSote = value; }
        public string Ustaw_webStatus { get => ustaw_webStatus; set => ustaw_webStatus = value; }
        public string Ustaw_webVAT { get => ustaw_webVAT; set => ustaw_webVAT = value; }
        public string Ustaw_webJezyk { get => ustaw_webJezyk; set => ustaw_webJezyk = value; }
        /// <summary>
        /// ustaw_dbPort and ustaw_RewriteBase are auto-properties with lowercase names, unlike the
        /// settings above that wrap private fields.
        /// </summary>
        public string ustaw_dbPort { get; set; } 
        public string ustaw_RewriteBase { get; set; }
        #endregion 
     

        public RegexInstall()
        {

        }


        public void Stworz()
        {

            zamiana kod = new zamiana();
            // Each pattern accepts the assignment with or without a space before '=', so both
            // "public $host=" and "public $host =" match.
            kod.Regex = @"(public \$host=)|(public \$host =)";
            // Replace holds the whole statement, with quotes and a semicolon, while Regex matches
            // only the name and the equals sign.
            kod.Replace = string.Format( "public $host='{0}';", Install.PhpQuote(ustaw_dbHost));
            kod.Plik = "db.php";
            kolekcja.Add(kod);
   
            kod = new zamiana();
            // Either visibility matches, but the replacement always writes private; for example,
            // "public $haslo =" becomes a private $haslo statement.
            kod.Regex = @"(private \$haslo=)|(private \$haslo =)|(public \$haslo=)|(public \$haslo =)";
            kod.Replace = string.Format("private $haslo='{0}';", Install.PhpQuote(ustaw_dbPwd) );
            kod.Plik = "db.php";
            kolekcja.Add(kod);
 
            kod = new zamiana();
            kod.Regex = @"(public \$schema=)|(public \$schema =)";
            kod.Replace = string.Format("public $schema='{0}';", Install.PhpQuote(ustaw_dbSchema));
            kod.Plik = "db.php";
            kolekcja.Add(kod);

            kod = new zamiana();
            kod.Regex = @"(private \$user=)|(private \$user =)|(public \$user =)|(public \$user=)";
            kod.Replace = string.Format("private $user='{0}';", Install.PhpQuote(ustaw_dbUser) );
            kod.Plik = "db.php";
            kolekcja.Add(kod);
      
            kod = new zamiana();
            kod.Regex = @"(public \$prefix=)|(public \$prefix =)";
            kod.Replace = string.Format("public $prefix='{0}';", Install.PhpQuote(ustaw_dbPrefiks));
            kod.Plik = "db.php";

            kod = new zamiana();
            kod.Regex = @"(public \$prefiks=)|(public \$prefiks =)";
            kod.Replace = string.Format("public $prefiks='{0}';", Install.PhpQuote(ustaw_dbPrefiks));
            kod.Plik = "db.php";
            kolekcja.Add(kod);

            kod = new zamiana();
            kod.Regex = @"(public \$port=)|(public \$port =)";
            // The port is written as a quoted PHP string; for example, "3306" yields public
            // $port='3306';.
            kod.Replace = string.Format("public $port='{0}';", Install.PhpQuote(ustaw_dbPort));
            kod.Plik = "db.php";
            kolekcja.Add(kod);


            kod = new zamiana();
            // These patterns have no visibility keyword, and the templates new_TajnyUser and
            // new_TajnyHaslo supply the replacement text.
            kod.Regex = @"(\$tajny_user=)|(\$tajny_user =)";
            kod.Replace = string.Format(new_TajnyUser, Install.PhpQuote(ustaw_webUser));
            kod.Plik = conf_Login;
            kolekcja.Add(kod);
    
            kod = new zamiana();
            kod.Regex = @"(\$tajne_haslo=)|(\$tajne_haslo =)";
            kod.Replace = string.Format(new_TajnyHaslo, Install.PhpQuote(ustaw_webPwd));
            kod.Plik = conf_Login;
            kolekcja.Add(kod);
     
            kod = new zamiana();
            kod.Regex = @"(\$klucz_sote =)|(\$klucz_sote=)";
            kod.Replace = string.Format("$klucz_sote='{0}';", Install.PhpQuote(ustaw_webSote));
            kod.Plik = conf_Login;
            kolekcja.Add(kod);

            kod = new zamiana();
            // Appends a RewriteBase line after "RewriteEngine on" in .htaccess, with no PhpQuote
            // step; for example, a base of /shop/ gives "RewriteEngine on", a newline, then
            // "RewriteBase /shop/".
            kod.Regex = @"(RewriteEngine on)";
            kod.Replace = String.Format("RewriteEngine on{0}RewriteBase {1}",Environment.NewLine,ustaw_RewriteBase);
            kod.Plik = ".htaccess";
            kolekcja.Add(kod);
    
            // Clears only the local reference; the rule objects stay in kolekcja.
            kod = null;
        }







    }

    #region UstawienieReguł

    /// <summary>
    /// Describes one rule: the Regex pattern to find, the Replace text and the target file Plik,
    /// all starting empty rather than null.
    /// </summary>
    public class zamiana
    {
        private string regex = string.Empty;
        private string replace = string.Empty;
        private string plik = string.Empty;

        public string Regex { get => this.regex; set => this.regex = value; }
        public string Replace { get => replace; set => replace = value; }
        public string Plik { get => plik; set => plik = value; }
    }
    #endregion
}
