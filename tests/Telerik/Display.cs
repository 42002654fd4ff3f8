using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace wapro2sklep.tests.Telerik
{
    // Windows Forms under Mono needs an X display before the first control is made. When the run has
    // none, this starts a private Xvfb for the tests of this collection and stops it afterwards.
    public sealed class DisplayFixture : IDisposable
    {
        readonly Process xvfb;

        public DisplayFixture()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
            int n = 90;
            while (File.Exists("/tmp/.X11-unix/X" + n) || File.Exists("/tmp/.X" + n + "-lock")) n++;
            xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + n + " -screen 0 1280x1024x24 -nolisten tcp")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
        }

        public void Dispose()
        {
            if (xvfb == null || xvfb.HasExited) return;
            xvfb.Kill();
            xvfb.WaitForExit(5000);
        }
    }

    [CollectionDefinition("Windows Forms display")]
    public class DisplayCollection : ICollectionFixture<DisplayFixture> { }
}
