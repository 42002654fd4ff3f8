using System.Runtime.InteropServices;

namespace WebPWrapper
{
    // Structure for container feature flags
    internal struct WebPBitstreamFeatures
    {

        public int Width;         // Width in pixels
        public int Height;        // Height in pixels
        /// <summary>
        /// Has_alpha is an int flag to match the native field width. Read any nonzero value as true
        /// rather than comparing with 1.
        /// </summary>
        public int Has_alpha;     // True if alpha channel present
        public int Has_animation; // True if animation frames present

        /// <summary>
        /// Format is a raw int, so values outside 0 to 2 are not rejected here.
        /// </summary>
        public int Format;        // 0 = undefined, 1 = LOSSY, 2 = LOSSLESS

        /// <summary>
        /// SizeConst = 5 marshals five uint values inline, so the struct keeps the native size.
        /// Changing the count shifts the layout of every struct that embeds this one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U4)]
        private readonly uint[] pad; // Padding for later use
    }
}
