/*
 * Extracts every file of a zip archive under a destination folder, recreating the archive's folder
 * layout. Rozpakuj and UnZip run the same loop, and Rozpakuj also returns the normalized
 * destination. Both pass each target path through WewnatrzKatalogu first, so an entry whose
 * resolved path falls outside the destination is skipped without error.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO.Compression;
using System.IO;

namespace ixraLio.objekty
{
   public class rozpakuj
   {
      /// <summary>
      /// Resolves both paths and makes the base end with a backslash before the prefix test, so
      /// with base C:\out a target C:\outside\a.txt is rejected instead of matching on shared
      /// letters; the comparison ignores case, and an empty base means the current directory.
      /// </summary>
      private static bool WewnatrzKatalogu(string katalog, string sciezka)
      {
         string baza = Path.GetFullPath(String.IsNullOrEmpty(katalog) ? "." : katalog);
         if (!baza.EndsWith(@"\"))
         {
            baza += @"\";
         }
         return Path.GetFullPath(sciezka).StartsWith(baza, StringComparison.OrdinalIgnoreCase);
      }
      public static string Rozpakuj(string rootDest, string zipFile)
      {
         // A backslash is appended only when missing: C:/out becomes C:\out\, which Path.Combine
         // and the containment test then use.
         rootDest = rootDest.Replace("/", @"\");
         // jesli nie ma \ to dodajemy go
         if(rootDest.LastIndexOf(@"\") != rootDest.Length-1)
         {
            rootDest += @"\";
         }
         string rootDestReal = rootDest;

         try
         {
            using (FileStream fs = File.Open(zipFile, FileMode.Open))
            {
               using (ZipArchive archive = new ZipArchive(fs))
               {
                  foreach (var entry in archive.Entries)
                  {
                     byte[] fileBytes = null;
                     // For entry foto/a.jpg under C:\out\ this gives C:\out\foto\a.jpg; an entry
                     // ../x.txt resolves to C:\x.txt and the next check skips it.
                     string currentFile = Path.Combine(rootDest, entry.FullName.Replace("/", @"\"));
                     if (!WewnatrzKatalogu(rootDest, currentFile))
                     {
                        continue;
                     }
                     string directory = Path.GetDirectoryName(currentFile);

                     // jesli katalog docelowy (np. foto) nie istnieje
                     // to go tworzymy

                     if (!Directory.Exists(directory))
                     {
                        Directory.CreateDirectory(directory);
                     }
                     
                     // Directory entries have an empty Name; their folder is created above before
                     // this skip, so empty folders in the archive still appear.
                     if (String.IsNullOrEmpty(entry.Name))
                     {
                        continue;
                     }
                     // Each file is read whole into memory and then written with WriteAllBytes,
                     // replacing any existing file of the same name.
                     var stream = entry.Open();
                     using (MemoryStream ms = new MemoryStream())
                     {
                        stream.CopyTo(ms);
                        fileBytes = ms.ToArray();
                     }

                     File.WriteAllBytes(currentFile, fileBytes);
                  }
               }
            }
         }
         catch (Exception err)
         {
            // The message is captured and the exception rethrown with its stack, so a failure on
            // one entry stops extraction with earlier files already written.
            string errorMsg = err.Message;
            throw;
         }
         return rootDestReal;
      }


      /// <summary>
      /// Same extraction as Rozpakuj, without returning the destination path.
      /// </summary>
      public static void UnZip(string outputDirectory, string zipFile)
      {

         outputDirectory = outputDirectory.Replace("/", @"\");

         // jesli nie ma \ to dodajemy go
         if (outputDirectory.LastIndexOf(@"\") != outputDirectory.Length - 1)
         {
            outputDirectory += @"\";
         }

         try
         {
            using (FileStream fs = File.Open(zipFile, FileMode.Open))
            {
               using (ZipArchive archive = new ZipArchive(fs))
               {
                  foreach (var entry in archive.Entries)
                  {
                     byte[] fileBytes = null;
                     string currentFile = Path.Combine(outputDirectory, entry.FullName.Replace("/", @"\"));
                     if (!WewnatrzKatalogu(outputDirectory, currentFile))
                     {
                        continue;
                     }
                     string directory = Path.GetDirectoryName(currentFile);

                     // jesli katalog docelowy (np. foto) nie istnieje
                     // to go tworzymy

                     if (!Directory.Exists(directory))
                     {
                        Directory.CreateDirectory(directory);
                     }

                     if (String.IsNullOrEmpty(entry.Name))
                     {
                        continue;
                     }
                     var stream = entry.Open();
                     using (MemoryStream ms = new MemoryStream())
                     {
                        stream.CopyTo(ms);
                        fileBytes = ms.ToArray();
                     }

                     File.WriteAllBytes(currentFile, fileBytes);
                  }
               }
            }
         }
         catch (Exception err)
         {
            string errorMsg = err.Message;
            throw;
         }
      }
   }
}
