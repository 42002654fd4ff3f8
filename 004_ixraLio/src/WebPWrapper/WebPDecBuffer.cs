using System;
using System.Runtime.InteropServices;

namespace WebPWrapper
{
    // Output buffer of the decoder (libwebp's WebPDecBuffer)
    [StructLayout(LayoutKind.Sequential)]
    internal struct WebPDecBuffer
    {
        public int colorspace;          // Colorspace (WEBP_CSP_MODE).
        public int width;               // Width of the image.
        public int height;              // Height of the image.
        public int is_external_memory;  // If non-zero, 'internal_memory' pointer is not used.
        public WebPRGBABuffer u;        // RGBA output (the native union's RGBA view).
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U4)]
        private readonly uint[] pad;    // Padding for later use.
        public IntPtr private_memory;   // Internally allocated memory (only when is_external_memory is 0).
    }
}
