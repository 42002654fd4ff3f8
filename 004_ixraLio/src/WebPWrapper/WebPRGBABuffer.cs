using System;

namespace WebPWrapper
{
    // Output buffer
    internal struct WebPRGBABuffer
    {
        /// <summary>
        /// The buffer behind this pointer is unmanaged. This struct only describes it and does not
        /// free it.
        /// </summary>
        public IntPtr rgba; // pointer to RGBA samples
        public int stride;	// stride in bytes from one scanline to the next.
        /// <summary>
        /// UIntPtr keeps the size the same width as a native pointer on both 32-bit and 64-bit
        /// processes.
        /// </summary>
        public UIntPtr size; // total size of the *rgba buffer.
    }
}
