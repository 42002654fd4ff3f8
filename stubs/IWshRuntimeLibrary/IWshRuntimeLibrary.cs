// Stand-in for IWshRuntimeLibrary, the COM interop of the Windows Script Host (no registry serves
// it). It drives the Windows shell: a shortcut keeps what it is given, and saving a .lnk file, which
// only the Windows shell can do, fails with PlatformNotSupportedException.
using System;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Arguments { get; set; }
        string Description { get; set; }
        string TargetPath { get; set; }
        int WindowStyle { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink) => new WshShortcut();

        private sealed class WshShortcut : IWshShortcut
        {
            public string Arguments { get; set; } = string.Empty;
            public string Description { get; set; } = string.Empty;
            public string TargetPath { get; set; } = string.Empty;
            public int WindowStyle { get; set; } = 1;
            public string WorkingDirectory { get; set; } = string.Empty;

            public void Save() => throw new PlatformNotSupportedException("Windows Script Host: shortcuts (.lnk) can only be written by the Windows shell.");
        }
    }
}
