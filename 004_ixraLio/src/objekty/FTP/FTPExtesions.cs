/*
 * Flattens a tree of FTP listing items into one list of files by walking directories recursively.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.FTP
{
    public static class FTPExtesions
    {
        public static List<ftpNew.FtpItem> GetFilesInLastDirectories(this List<ftpNew.FtpItem> currentDirectory)
        {
            List<ftpNew.FtpItem> @return = new List<ftpNew.FtpItem>();
            GetFilesInLastDirectoriesByRecursion(currentDirectory, ref @return);

            return @return;
        }

        /// <summary>
        /// Works depth-first, appending files in listing order and walking each directory's
        /// Directories list before moving to the next sibling. Files from every level, not only the
        /// deepest, end up in the shared result list.
        /// </summary>
        private static void GetFilesInLastDirectoriesByRecursion(List<ftpNew.FtpItem> currentDirectory, ref List<ftpNew.FtpItem> @return)
        {
            foreach (var item in currentDirectory)
            {
                if (!item.IsDirectory)
                {
                    @return.Add(item);
                    continue;
                }

                GetFilesInLastDirectoriesByRecursion(item.Directories, ref @return);
            }
        }
    }
}
