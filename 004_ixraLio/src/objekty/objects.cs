/*
 * Static helpers turn files, byte arrays and objects into MD5 hex strings, serialize objects to
 * indented JSON with Newtonsoft.Json, and read a whole file into memory. The helpers share no
 * state, and each call creates its own MD5 instance. ListToCSV holds only two nested classes that
 * describe product export rows, with every field stored as a string.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ixraLio.objekty
{
    public class FileMD5
    {
        /// <summary>
        /// If the path names an existing file, the hash is computed over the file's bytes as 32
        /// lowercase hex characters. Otherwise the path string itself is handed to
        /// AB.plik.HashString, so a missing file gives no exception here.
        /// </summary>
        public static string GetMD5HashFromFile(string _fileName)
        {
            string hash = string.Empty;

            StringBuilder hashBuilder = new StringBuilder();
            var md5 = System.Security.Cryptography.MD5.Create();
            if (File.Exists(_fileName))
            {
                using (var stream = File.OpenRead(_fileName))
                    foreach (byte b in md5.ComputeHash(stream))
                        hashBuilder.Append(b.ToString("x2").ToLower());

                hash = hashBuilder.ToString();
            }
            else
            {
                hash = AB.plik.HashString(_fileName);
            }

            return hash;
        }

        /// <summary>
        /// Uses the same 32-character lowercase hex format as the file variant, but hashes the
        /// array already in memory.
        /// </summary>
        public static string GetMD5HashFromByte(byte[] _byte)
        {
            string hash = string.Empty;

            StringBuilder hashBuilder = new StringBuilder();            
            var md5 = System.Security.Cryptography.MD5.Create();
            foreach (byte b in md5.ComputeHash(_byte))
                hashBuilder.Append(b.ToString("x2").ToLower());

            return hashBuilder.ToString();
        }

        /// <summary>
        /// Sizes the array from the file length and reads it in one call. Any exception, such as a
        /// missing file or denied access, is swallowed and null is returned, so callers must check
        /// for null.
        /// </summary>
        public static byte[] GetfromFile(string _fileName)
        {
            byte[] imagem;
            try
            {
                System.IO.FileStream file = new System.IO.FileStream(_fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                imagem = new byte[file.Length];
                file.Read(imagem, 0, imagem.Length);            
                file.Close();

            }
            catch { imagem = null; }
            finally {  }

            return imagem;
        }

    }


    public class JsonSerializeObject
    {
        public static string SerializeObject(object forSerialization) //Serializacja
        {
            return JsonConvert.SerializeObject(forSerialization, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Hashes the compact, non-indented JSON, so the result differs from a hash of the text
        /// that SerializeObject returns. Objects with identical JSON give equal hashes.
        /// </summary>
        public static string CalculateMD5Hash(object forSerialization)
        {
            return HashString(JsonConvert.SerializeObject(forSerialization));
        }

        private static string HashString(string _value)
        {
            // Hashes the UTF-8 bytes of the string, and each of the 16 result bytes becomes two
            // hex digits; for example, byte 10 becomes "0a".
            byte[] hash = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(_value));
            StringBuilder sWylogowany = new StringBuilder();

            for (int i = 0; i < hash.Length; i++)
            {
                sWylogowany.Append(hash[i].ToString("x2"));
            }

            return sWylogowany.ToString();
        }
    }

       public class ListToCSV
    {
        public ListToCSV()
        {
        }



        /// <summary>
        /// Prices and stock counts are strings here, so they keep whatever text they were given.
        /// </summary>
        public class EksportProductList
        {
         
            public string IndeksDostawcy { get; set; }
            public string IndeksProducenta { get; set; }
            public string NazwaProduktu { get; set; }
            public string OpisProduktu { get; set; }
            public string EAN { get; set; }
            public string CenaZakupu { get; set; }
            public string IloscWMagazynie { get; set; }
            public string Dystrybutor { get; set; }
            public string Producent { get; set; }
            public string WSklepie { get; set; }

        }

        public class EksportProductListAlternative
        {
            public string Nazwa { get; set; }
            public string EAN { get; set; }
            public string Dystrybutor { get; set; }
            public string CenaNetto { get; set; }
            public string SumaDostepnosci { get; set; }
            public string Dostepnosc { get; set; }
            public string Producent { get; set; }

        }

    }

}
