using bralaVik.Cryptography;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The program's settings store: table sklepy_ustawienia of the program's database, one row per
    /// setting (su_Path the section, su_Name the setting, su_Sklep the shop, su_Value the text).
    /// Values marked Koduj are kept encrypted.
    /// </summary>
    public static class HelpersRejestry
    {
        /// <summary>
        /// How one property of a settings class is stored: Name is the property, DBName the stored
        /// setting, TypeValue the property's type ("string", "bool", "int", "long", "decimal",
        /// "DateTime?", "List&lt;int&gt;", "List&lt;string&gt;"), Koduj whether the value is
        /// encrypted, WithOutTrim whether spaces around it are kept.
        /// </summary>
        public class MapRegistry
        {
            public string Name { get; set; }
            public string DBName { get; set; }
            public bool Koduj { get; set; }
            public bool WithOutTrim { get; set; }
            public string TypeValue { get; set; }
            public string DisplayName { get; set; }
        }

        /// <summary>
        /// The section of a program's settings: "wapro2sklep\FTP".
        /// </summary>
        public static string GetRegistry(string programName, string name)
        {
            return programName + "\\" + name;
        }

        /// <summary>
        /// The section of a program's settings for one marketplace: "wapro2sklep\Delivery\3".
        /// </summary>
        public static string GetRegistry(string programName, string name, int marketPlace)
        {
            return GetRegistry(programName, name) + "\\" + marketPlace;
        }

        /// <summary>
        /// The text stored for a value: lists joined with commas, dates in round-trip form, other
        /// values as their text; trimmed unless withOutTrim, encrypted when koduj.
        /// </summary>
        public static string Encode(object value, bool koduj, bool withOutTrim, string typeValue)
        {
            string text;
            if (value == null) text = string.Empty;
            else if (value is string) text = (string)value;
            else if (value is DateTime) text = ((DateTime)value).ToString("O");
            else if (value is IEnumerable) text = string.Join(",", ((IEnumerable)value).Cast<object>());
            else text = value.ToString();
            if (!withOutTrim) text = text.Trim();
            if (koduj && text.Length > 0) text = CryptoDES.Encrypt(text, CryptoKey.getCryptoKey());
            return text;
        }

        /// <summary>
        /// The text of a stored value: decrypted when koduj, trimmed unless withOutTrim. A missing
        /// value reads as an empty text.
        /// </summary>
        public static string Decode(string stored, bool koduj, bool withOutTrim)
        {
            var text = stored ?? string.Empty;
            if (koduj && text.Length > 0) text = CryptoDES.Decrypt(text, CryptoKey.getCryptoKey());
            if (!withOutTrim) text = text.Trim();
            return text;
        }

        /// <summary>
        /// Reads one setting through an open connection to the program's database.
        /// </summary>
        public static string Get(SqlConnection conn, string baza, int idUstawienia, string rejestry, eRejestry name, bool koduj, bool withOutTrim)
        {
            using (var cmd = new SqlCommand("SELECT TOP 1 su_Value FROM sklepy_ustawienia WHERE su_Path = @path AND su_Name = @name AND su_Sklep = @sklep", conn))
            {
                cmd.Parameters.AddWithValue("@path", rejestry);
                cmd.Parameters.AddWithValue("@name", name.ToString());
                cmd.Parameters.AddWithValue("@sklep", idUstawienia);
                var value = cmd.ExecuteScalar();
                return Decode(value == null || value == DBNull.Value ? null : value.ToString(), koduj, withOutTrim);
            }
        }

        /// <summary>
        /// Writes one setting through an open connection: updates its row, or adds one.
        /// </summary>
        public static void Set(SqlConnection conn, string baza, int idUstawienia, string rejestry, eRejestry name, bool koduj, string value)
        {
            var stored = Encode(value, koduj, false, "string");
            using (var cmd = new SqlCommand("UPDATE sklepy_ustawienia SET su_Value = @value WHERE su_Path = @path AND su_Name = @name AND su_Sklep = @sklep; IF @@ROWCOUNT = 0 INSERT INTO sklepy_ustawienia (su_Sklep, su_Path, su_Name, su_Value) VALUES (@sklep, @path, @name, @value);", conn))
            {
                cmd.Parameters.AddWithValue("@value", stored);
                cmd.Parameters.AddWithValue("@path", rejestry);
                cmd.Parameters.AddWithValue("@name", name.ToString());
                cmd.Parameters.AddWithValue("@sklep", idUstawienia);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Names of the settings that eBay reads and writes one by one.
    /// </summary>
    public enum eRejestry
    {
        DaneSandBox,
        DaneToken,
        DaneSiteCode,
        ZamowieniaDataOd,
        ZamowieniaDataDo,
        ZamowieniaAktualnaData,
        ZamowieniaTyp,
        ZamowieniaStatus,
    }
}
