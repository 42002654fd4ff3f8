/*
 * Two constant classes, MySQL5 and uniwersalna, each naming three PHP files and giving assignment
 * patterns and replacement templates for string.Format, in the same form as the pairs in Regex.
 */
namespace ixraLio.regex
{
    public class MySQL5
    {
        /// <summary>
        /// These file names differ from Regex, where all three constants are "index.php".
        /// </summary>
        public const string conf_Baza = "db.php";
        public const string conf_Ustawienia = "config.php";
        public const string conf_Login = "logowanie.php";

        /// <summary>
        /// Each pattern matches with no space or one space before the equals sign.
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
        /// Unlike the templates in Regex, these write user and password as private and schema and
        /// host as public, matching the db.php declarations built in Regex.Stworz; for example
        /// string.Format(new_User, "admin") gives "private $user='admin';".
        /// </summary>
        public const string new_User = @"private $user='{0}';";
        public const string new_Pwd = @"private $haslo='{0}';";
        public const string new_Baza = @"public $schema='{0}';";
        public const string new_Host = @"public $host='{0}';";
        public const string new_TajnyUser = @"$tajny_user='{0}';";
        public const string new_TajnyHaslo = @"$tajne_haslo='{0}';";
        public const string new_VAT = @"$products_tax_class_id='{0}';";
        public const string mew_Jezyk = @"$language_id='{0}';";
    }

    /// <summary>
    /// Holds exactly the same constant names and values as MySQL5, so either class yields the same
    /// text.
    /// </summary>
    public class uniwersalna
    {
        public const string conf_Baza = "db.php";
        public const string conf_Ustawienia = "config.php";
        public const string conf_Login = "logowanie.php";

        public const string old_User = @"(\$user=)|(\$user =)";
        public const string old_Pwd = @"(\$haslo=)|(\$haslo =)";
        public const string old_Baza = @"(\$schema=)|(\$schema =)";
        public const string old_Host = @"(\$host=)|(\$host =)";
        public const string old_TajnyUser = @"(\$tajny_user=)|(\$tajny_user =)";
        public const string old_TajnyHaslo = @"(\$tajne_haslo=)|(\$tajne_haslo =)";
        public const string old_VAT = @"(\$products_tax_class_id=)|(\$products_tax_class_id =)";
        public const string old_Jezyk = @"(\$language_id=)|(\$language_id =)";

        public const string new_User = @"private $user='{0}';";
        public const string new_Pwd = @"private $haslo='{0}';";
        public const string new_Baza = @"public $schema='{0}';";
        public const string new_Host = @"public $host='{0}';";
        public const string new_TajnyUser = @"$tajny_user='{0}';";
        public const string new_TajnyHaslo = @"$tajne_haslo='{0}';";
        public const string new_VAT = @"$products_tax_class_id='{0}';";
        public const string mew_Jezyk = @"$language_id='{0}';";
    }
}
