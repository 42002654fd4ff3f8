using bralaVik.Helpers.New;

namespace ixraLio.Helpers
{
    /// <summary>
    /// One of the program's web API apps as the settings screen installs it: the Windows service
    /// name, the folder under WebAPIInstaller.GetPathEmo() that holds its files, the software id
    /// under which the licence service gives its package and version (EmoID), whether several
    /// instances may run side by side ("Name - webId", folder "Folder - webId") and whether it
    /// answers its version at /api/version.
    /// </summary>
    public class ServiceAppName
    {
        public int App { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Folder { get; set; } = string.Empty;

        public int EmoID { get; set; }

        public bool MultiInstance { get; set; }

        /// <summary>All instances share one folder, named without the web id.</summary>
        public bool WithOutWebId { get; set; }

        public bool HasVersionEndpoint { get; set; }

        /// <summary>
        /// Takes back what the install registered outside the app's folder (the firewall rule
        /// named after the folder); the caller deletes the folder afterwards.
        /// </summary>
        public void Uninstall(EventLogHelper evLog, bool errorLogCmd, string path)
        {
            string rule = System.IO.Path.GetFileName(path.TrimEnd('\\', '/'));
            FirewallHelperRemove.RemoveRule(rule);
            if (errorLogCmd && evLog != null)
                evLog.WriteEntry(string.Format("Usunięto regułę zapory {0}", rule), EventType.Information);
        }
    }
}
