// Stand-in for PdfiumViewer (the .NET wrapper of Google's native PDFium renderer; no registry serves
// it). The renderer is not rebuilt: PdfDocument.Load fails as the wrapper does when the native
// pdfium library can't be loaded.
using System;
using System.Drawing;
using System.IO;

namespace PdfiumViewer
{
    [Flags]
    public enum PdfRenderFlags
    {
        None = 0,
        Transparent = 1,
    }

    public class PdfDocument : IDisposable
    {
        private PdfDocument() { }

        public static PdfDocument Load(Stream stream)
            => throw new DllNotFoundException("pdfium: the native PDFium renderer is not available here.");

        public int PageCount => 0;

        public Image Render(int page, float dpiX, float dpiY, PdfRenderFlags flags)
            => throw new DllNotFoundException("pdfium: the native PDFium renderer is not available here.");

        public void Dispose() { }
    }
}
