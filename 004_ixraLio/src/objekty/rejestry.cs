/*
 * Reads and writes per-shop settings stored as rows keyed by shop id, path and name, and can pass
 * values through a DES cipher with a Base64 text form. The GetRejestry overloads differ only in
 * how they reach the database: a connection string through one model, a connection string plus the
 * caller's transaction, or the caller's own connection through another model. Koduj, Dekoduj and
 * the instance md5 pair all go through the private koduj and odkoduj with one class-wide key, so a
 * value stored coded must be read back with koduj set to true. Failures are caught and reported
 * through the shared static errorMsg.
 */
using ixraLio.Data;
using ixraLio.DataNew;
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Data.SqlClient;

namespace ixraLio.objekty
{
   public class rejestry
   {
      /// <summary>
      /// Instance default for the settings path; the static methods do not read it and take the
      /// path as an argument instead.
      /// </summary>
      public string Soft { get { return soft; } set { soft = value; } }
      private string soft = "e-mo.pl\\";
      /// <summary>
      /// Instance message holder, separate from the static errorMsg that the settings methods
      /// write.
      /// </summary>
      public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
      private string errMsg = String.Empty;
      public int IdSklepu { get { return idSklepu; } set { idSklepu = value; } }
      private int idSklepu;

      /// <summary>
      /// Single key for every encode and decode call; it must encode to exactly 8 UTF-8 bytes for
      /// DES, and changing it makes values coded earlier decode to empty strings.
      /// </summary>
      private static string privateKey = "CHANGEME";

      public static SqlTransaction trans = null;
      /// <summary>
      /// Shared by every caller in the process; the settings methods write it only in their catch
      /// blocks and do not clear it, so read it right after a call that returned an empty string or
      /// false.
      /// </summary>
      public static string errorMsg = String.Empty;
      public static bool Reload = false;

      #region pobieranie parametru/ustawienia

         /// <summary>
         /// Counts the matches and then fetches the first, so duplicate rows are tolerated and
         /// whichever row the database returns first wins; no match, a failed query or a failed
         /// decode all yield an empty string.
         /// </summary>
         public static string GetRejestry(int sklep, string soft, string klucz, bool koduj, string ConnStr)
         {
            string apiResult = String.Empty;
            using (var db = new DataNew.ModelERP(ConnStr))
            {
               try
               {
                  if (db.sklepy_ustawienia.Where(a => a.su_Sklep == sklep && a.su_Path == soft && a.su_Name == klucz).Count() > 0)
                  {

                     DataNew.sklepy_ustawienia settings = db.sklepy_ustawienia.Where(a => a.su_Sklep == sklep && a.su_Path == soft && a.su_Name == klucz).First();
                     if (settings != null)
                     {
                        if (koduj)
                        {
                           // A stored value that is not valid Base64 or was coded under another
                           // key decodes to empty, which callers cannot tell apart from a missing
                           // setting.
                           apiResult = Dekoduj(settings.su_Value);
                        }
                        else
                        {
                           apiResult = settings.su_Value;
                        }
                     }
                     
                  }
                  else
                  {
                     apiResult = String.Empty;
                  }
               }
               catch (Exception err)
               {
                  errorMsg = err.Message;
               }
            }

            return apiResult;
         }

         /// <summary>
         /// Takes the shop id as text: "12" queries shop 12, while "abc", "0" or "-3" leave a value
         /// not above zero and return empty without opening the database.
         /// </summary>
         public static string GetRejestry(string _sklep, string soft, string klucz, bool koduj, string ConnStr)
         {
            string apiResult = String.Empty;
            int sklep = 0;
            int.TryParse(_sklep, out sklep);
            if (sklep > 0)
            {

               using (var db = new DataNew.ModelERP(ConnStr))
               {
                  try
                  {
                     var set = db.sklepy_ustawienia.Where(a => a.su_Sklep == sklep && a.su_Path == soft && a.su_Name == klucz).FirstOrDefault();

                     if (set != null)
                     {
                        if (koduj)
                        {
                           apiResult = Dekoduj(set.su_Value);
                        }
                        else
                        {
                           apiResult = set.su_Value;
                        }
                     }
                     else
                     {
                        apiResult = String.Empty;
                     }
                  }
                  catch (Exception err)
                  {
                     errorMsg = err.Message;
                  }
               }
            }
            return apiResult;
         }

         // DC wersja dla procesow wsadowych
         public static string GetRejestry(int sklep, string soft, string klucz, bool koduj, string ConnStr, SqlTransaction transaction)
         {
            string apiRusult = String.Empty;

            // The caller's transaction is assigned to the context before querying; any exception
            // this raises is caught and leaves the result empty.
            using (var db = new Data.dcERPDataContext(ConnStr) { Transaction = transaction })
            {
               try
               {
                  var conf = db.sklepy_ustawienias.Where(a => a.su_Sklep == sklep && a.su_Path == soft && a.su_Name == klucz);
                  if (conf.Count() > 0)
                  {
                     var val = conf.First().su_Value;
                     apiRusult = koduj ? Dekoduj(val) : val;
                  }
               }
               catch (Exception err)
               {
                  errorMsg = err.Message;
               }
            }
            return apiRusult;
         }

         // wersja na otwartym połączeniu wołającego
         public static string GetRejestry(int sklep, string soft, string klucz, bool koduj, SqlConnection connection)
         {
            string apiRusult = String.Empty;

            // Built on the caller's connection rather than a connection string, so the lookup uses
            // whatever connection the caller manages.
            using (var db = new Data.dcERPDataContext(connection))
            {
               try
               {
                  var conf = db.sklepy_ustawienias.Where(a => a.su_Sklep == sklep && a.su_Path == soft && a.su_Name == klucz);
                  if (conf.Count() > 0)
                  {
                     var val = conf.First().su_Value;
                     apiRusult = koduj ? Dekoduj(val) : val;
                  }
               }
               catch (Exception err)
               {
                  errorMsg = err.Message;
               }
            }
            return apiRusult;
         }

      #endregion

      #region ustawianie parametru/ustawienia

      /// <summary>
      /// Upserts one setting: an existing row matching shop, path and name gets its value replaced
      /// through SingleUpdate, otherwise a new row goes through SingleInsert. Returns true whenever
      /// neither step throws; with koduj set, a value Koduj cannot encode is stored as an empty
      /// string and the call still returns true.
      /// </summary>
      public static bool SetRejestry(int sklep, string soft, string klucz, string value, bool koduj, string ConnStr)
         {
            bool apiResult = false;
            using (var db = new DataNew.ModelERP(ConnStr))
            {
               DataNew.sklepy_ustawienia set;
               try
               {
                  set = db.sklepy_ustawienia.Where(a => a.su_Sklep == sklep && a.su_Path == soft && a.su_Name == klucz).FirstOrDefault();

                  if (set != null)
                  {
                     if (koduj)
                     {
                        set.su_Value = Koduj(value);
                     }
                     else
                     {
                        set.su_Value = value;
                     }
                     db.SingleUpdate(set);
                  }
                  else
                  {
                     set = new DataNew.sklepy_ustawienia
                     {
                        su_Name = klucz,
                        su_Path = soft,
                        su_Sklep = sklep,
                        su_Value = koduj ? Koduj(value) : value
                     };
                     db.SingleInsert(set);
                  }
                  apiResult = true;
               }
               catch (Exception err)
               {
                  errorMsg = err.Message;
               }
            }
            return apiResult;
         }

      #endregion

      /// <summary>
      /// Nested holder pairing a name and a service with a flag marking the default entry.
      /// </summary>
      public class config
      {
         private string nazwa;
         public string Nazwa { get { return nazwa; } set { nazwa = value; } }
         
         private string serwis;
         public string Serwis { get { return serwis; } set { serwis = value; } }

         private bool domyslny;
         public bool Domyslny { get { return domyslny; } set { domyslny = value; } }
      }



      /// <summary>
      /// Hashes the ASCII bytes of s with MD5 and writes each of the 16 hash bytes as two lowercase
      /// hex digits, giving a 32-character string; characters outside ASCII become question marks
      /// before hashing.
      /// </summary>
      private string MD5_String(string s)
      {
         string hashString = "";
         MD5 md5Hash = MD5.Create();
         byte[] data = new ASCIIEncoding().GetBytes(s);
         byte[] hashData = md5Hash.ComputeHash(data);
         foreach (byte b in hashData)
         {
            hashString += b.ToString("x2");
         }

         return hashString;
      }

      /// <summary>
      /// Encrypts UTF-8 text with DES under the given key and a fixed IV, returning Base64 of the
      /// ciphertext. The default CBC mode pads to whole 8-byte blocks, so 5 text bytes give 8
      /// cipher bytes and 12 Base64 characters, while 8 text bytes give 16 cipher bytes and 24
      /// characters. Empty input returns empty without encrypting; null input or a key that is not
      /// 8 bytes throws inside the try and also returns empty.
      /// </summary>
      private static string koduj(string strText, string strEncrKey)
      {
         string apiRusult = String.Empty;
         if (strText != String.Empty)
         {
            byte[] byKey;
            // Must match the IV in odkoduj byte for byte, or decoding fails and returns empty.
            byte[] IV = { 12, 34, 56, 78, 90, 123, 124, 156 };
            DESCryptoServiceProvider des;
            byte[] inputByteArray;
            try
            {
               byKey = Encoding.UTF8.GetBytes(strEncrKey);
               des = new DESCryptoServiceProvider();
               inputByteArray = Encoding.UTF8.GetBytes(strText);
               MemoryStream ms = new MemoryStream();
               CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, IV), CryptoStreamMode.Write);
               cs.Write(inputByteArray, 0, inputByteArray.Length);
               // FlushFinalBlock writes the padded last block; reading ms before it would leave
               // out those bytes.
               cs.FlushFinalBlock();
               apiRusult = Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
               apiRusult = String.Empty;
            }
         }
         return apiRusult;
      }

      /// <summary>
      /// Reverses koduj: decodes Base64, decrypts with DES under the key and the same fixed IV, and
      /// reads the bytes as UTF-8. Null or empty input, text that is not Base64, a wrong key or bad
      /// padding all end as an empty string, as does ciphertext that decrypts to zero bytes.
      /// </summary>
      private static string odkoduj(string strText, string sDecrKey)
      {
         string apiResult = String.Empty;
         if (!String.IsNullOrEmpty(strText))
         {
            byte[] byKey;
            // The key is encoded before the try, so a null key throws to the caller instead of
            // returning empty.
            byKey = Encoding.UTF8.GetBytes(sDecrKey);
            byte[] IV = { 12, 34, 56, 78, 90, 123, 124, 156 };
            byte[] inputByteArray = new byte[strText.Length];

            if (strText != String.Empty)
            {
               DESCryptoServiceProvider des;
               MemoryStream ms;
               try
               {
                  des = new DESCryptoServiceProvider();
                  inputByteArray = Convert.FromBase64String(strText);
                  ms = new MemoryStream();
                  CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, IV), CryptoStreamMode.Write);
                  cs.Write(inputByteArray, 0, inputByteArray.Length);
                  cs.FlushFinalBlock();

                  if (ms != null && ms.Length > 0)
                     apiResult = Encoding.UTF8.GetString(ms.ToArray());
               }
               catch
               {
                  apiResult = String.Empty;
               }
            }
         }
         return apiResult;
      }

      /// <summary>
      /// Returns the koduj cipher text under the class key, not an MD5 hash; md5_reverse undoes it.
      /// </summary>
      public string md5(string value)
      {
         return koduj(value, privateKey);
      }

      public string md5_reverse(string value)
      {
         return odkoduj(value, privateKey);
      }

      /// <summary>
      /// Static counterpart used by GetRejestry to reverse values stored with Koduj.
      /// </summary>
      public static string Dekoduj(string _hash)
      {
         return odkoduj(_hash, privateKey);
      }

      /// <summary>
      /// Static counterpart used by SetRejestry when koduj is set; its Base64 output is what
      /// Dekoduj expects.
      /// </summary>
      public static string Koduj(string _str)
      {
         return koduj(_str, privateKey);
      }

   }
}
