using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace WebPWrapper
{
    /// <summary>
    /// Decodes and encodes WebP images through the native libwebp library (simple API).
    /// Load and Decode return a 32bppArgb Bitmap; EncodeLossy returns the WebP file bytes.
    /// </summary>
    public sealed class WebP : IDisposable
    {
        /// <summary>
        /// Reads a WebP file from disk and decodes it.
        /// </summary>
        public Bitmap Load(string pathFileName)
        {
            return Decode(File.ReadAllBytes(pathFileName));
        }

        /// <summary>
        /// Decodes WebP bytes. Throws when the data is not a WebP image.
        /// </summary>
        public Bitmap Decode(byte[] rawWebP)
        {
            GCHandle pinned = GCHandle.Alloc(rawWebP, GCHandleType.Pinned);
            try
            {
                IntPtr data = pinned.AddrOfPinnedObject();
                if (UnsafeNativeMethods.WebPGetInfo(data, (UIntPtr)rawWebP.Length, out int width, out int height) == 0)
                    throw new Exception("Bad WebP header");

                Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bmp.PixelFormat);
                try
                {
                    int outputSize = bmpData.Stride * height;
                    if (UnsafeNativeMethods.WebPDecodeBGRAInto(data, (UIntPtr)rawWebP.Length, bmpData.Scan0, (UIntPtr)outputSize, bmpData.Stride) == IntPtr.Zero)
                        throw new Exception("Can't decode WebP");
                }
                finally
                {
                    bmp.UnlockBits(bmpData);
                }
                return bmp;
            }
            finally
            {
                pinned.Free();
            }
        }

        /// <summary>
        /// Encodes a bitmap as lossy WebP; quality runs from 0 (smallest) to 100 (best).
        /// </summary>
        public byte[] EncodeLossy(Bitmap bmp, int quality = 75)
        {
            if (bmp.Width == 0 || bmp.Height == 0)
                throw new ArgumentException("Bitmap contains no data.", "bmp");

            Bitmap source = bmp.PixelFormat == PixelFormat.Format32bppArgb ? bmp : bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format32bppArgb);
            BitmapData bmpData = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            IntPtr output = IntPtr.Zero;
            try
            {
                int size = (int)UnsafeNativeMethods.WebPEncodeBGRA(bmpData.Scan0, source.Width, source.Height, bmpData.Stride, quality, out output);
                if (size == 0)
                    throw new Exception("Can't encode WebP");

                byte[] rawWebP = new byte[size];
                Marshal.Copy(output, rawWebP, 0, size);
                return rawWebP;
            }
            finally
            {
                source.UnlockBits(bmpData);
                if (!ReferenceEquals(source, bmp))
                    source.Dispose();
                if (output != IntPtr.Zero)
                    UnsafeNativeMethods.WebPFree(output);
            }
        }

        /// <summary>
        /// Encodes a bitmap as lossy WebP at the given quality and writes it to the file,
        /// overwriting one that is there.
        /// </summary>
        public void Save(Bitmap bmp, string pathFileName, int quality = 75)
        {
            File.WriteAllBytes(pathFileName, EncodeLossy(bmp, quality));
        }

        public void Dispose()
        {
        }
    }

    internal static class UnsafeNativeMethods
    {
        // "libwebp" is libwebp.dll on Windows; under Mono a dllmap names the shared library.
        private const string LibWebP = "libwebp";

        [DllImport(LibWebP, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int WebPGetInfo(IntPtr data, UIntPtr dataSize, out int width, out int height);

        [DllImport(LibWebP, CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr WebPDecodeBGRAInto(IntPtr data, UIntPtr dataSize, IntPtr outputBuffer, UIntPtr outputBufferSize, int outputStride);

        [DllImport(LibWebP, CallingConvention = CallingConvention.Cdecl)]
        internal static extern UIntPtr WebPEncodeBGRA(IntPtr bgra, int width, int height, int stride, float qualityFactor, out IntPtr output);

        [DllImport(LibWebP, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void WebPFree(IntPtr p);
    }
}
