/*
 * Grants the built-in LocalService account Allow rights on folders, either modify/write/read or
 * read/execute depending on writeAccess. Both methods resolve the account from its well-known SID,
 * build a FileSystemAccessRule and add it to the existing ACL without removing other entries.
 * GrantLocalServiceAccessDotNet sets one inheritable rule on the given folder only, while
 * GrantLocalServiceAccessRecursive writes rules onto every directory and file beneath the root as
 * well.
 */
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;

namespace ixraLio.Helpers
{
    public class GrantAccess
    {
        public static void GrantLocalServiceAccessDotNet(string folderPath,bool writeAccess)
        {
            // Get NTAccount for LocalService
            NTAccount localService = new SecurityIdentifier(WellKnownSidType.LocalServiceSid, null)
                .Translate(typeof(NTAccount)) as NTAccount;

            // Create access rule
            FileSystemRights rights = writeAccess
                ? FileSystemRights.Modify | FileSystemRights.Write | FileSystemRights.Read
                : FileSystemRights.Read | FileSystemRights.ReadAndExecute;

            // ContainerInherit and ObjectInherit let the rule flow to subfolders and files that
            // inherit from this folder; PropagationFlags.None also applies it to the folder
            // itself.
            FileSystemAccessRule accessRule = new FileSystemAccessRule(
                localService.Value,
                rights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow);

            // Get directory ACL
            DirectoryInfo dir = new DirectoryInfo(folderPath);
            // Only the Access section is read and written back, so owner and audit settings are
            // left as they are.
            DirectorySecurity dirSecurity = dir.GetAccessControl(AccessControlSections.Access);

            // Add rule
            dirSecurity.AddAccessRule(accessRule);

            // Apply
            dir.SetAccessControl(dirSecurity);
        }

        public static void GrantLocalServiceAccessRecursive(string rootPath, bool writeAccess)
        {
            NTAccount localService = new SecurityIdentifier(
                WellKnownSidType.LocalServiceSid, null)
                .Translate(typeof(NTAccount)) as NTAccount;

            FileSystemRights dirRights;
            FileSystemRights fileRights;
            if (writeAccess)
            {
                dirRights = FileSystemRights.Modify | FileSystemRights.Write | FileSystemRights.Read;
                fileRights = FileSystemRights.Modify | FileSystemRights.Write | FileSystemRights.Read;
            }
            else
            {
                dirRights = FileSystemRights.Read | FileSystemRights.ReadAndExecute;
                fileRights = FileSystemRights.Read | FileSystemRights.ReadAndExecute;
            }

            // Directory = inheritable
            FileSystemAccessRule dirRule = new FileSystemAccessRule(
                localService.Value,
                dirRights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow);

            // File = non-inheritable
            FileSystemAccessRule fileRule = new FileSystemAccessRule(
                localService.Value,
                fileRights,
                AccessControlType.Allow);

            // Directories (inheritable rule)
            foreach (var folder in Directory.GetDirectories(rootPath, "*", SearchOption.AllDirectories)
                                            .Concat(new[] { rootPath }))
            {
                // Concat puts the root last, so every subdirectory and then the root get the
                // inheritable rule written explicitly.
                DirectoryInfo dir = new DirectoryInfo(folder);
                DirectorySecurity sec = dir.GetAccessControl(AccessControlSections.Access);
                sec.AddAccessRule(dirRule);
                dir.SetAccessControl(sec);
            }

            // Files (non-inheritable rule)
            foreach (var file in Directory.GetFiles(rootPath, "*", SearchOption.AllDirectories))
            {
                // Files get a rule with no inheritance flags, set directly on each file rather
                // than relying on inheritance.
                FileInfo fi = new FileInfo(file);
                FileSecurity sec = fi.GetAccessControl(AccessControlSections.Access);
                sec.AddAccessRule(fileRule);
                // An exception on any item, such as access denied, stops the loop and leaves
                // earlier items changed.
                fi.SetAccessControl(sec);
            }
        }
    }
}
