/*
 * Copies a directory tree depth-first: files at each level first, then each subdirectory by a
 * recursive call with the same overwrite flag.
 */
using System.IO;

namespace ixraLio.Helpers
{
    public class FolderCopyHelper
    {
        public static void CopyDirectory(string sourceDir, string destinationDir, bool overwrite = true)
        {
           
            if (!Directory.Exists(sourceDir))
                throw new DirectoryNotFoundException("Source directory not found: " + sourceDir);

            // CreateDirectory does nothing if the target exists, so copying into an existing
            // folder merges into it.
            Directory.CreateDirectory(destinationDir);

            foreach (string file in Directory.GetFiles(sourceDir))
            {
                string destFile = Path.Combine(destinationDir, Path.GetFileName(file));
                File.Copy(file, destFile, overwrite);
            }

            foreach (string subDir in Directory.GetDirectories(sourceDir))
            {
                string destSubDir = Path.Combine(destinationDir, Path.GetFileName(subDir));
                CopyDirectory(subDir, destSubDir, overwrite);
            }
        }
    }
}
