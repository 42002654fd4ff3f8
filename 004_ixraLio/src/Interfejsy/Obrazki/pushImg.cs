using System.IO;
using ixraLio.Helpers;

namespace ixraLio.ERP
{
    public static class pushImg
    {
        /// <summary>
        /// Writes to target a copy of the image file source scaled to fit within size pixels
        /// (never enlarged), as PNG when png is set, otherwise as JPEG.
        /// </summary>
        public static void makeMiniatura2(string source, string target, int size, bool png)
        {
            File.WriteAllBytes(target, ImageThumbnail.Resize(File.ReadAllBytes(source), size, png ? 1 : 0, false));
        }
    }
}
