using System.Runtime.InteropServices;

namespace WebPWrapper
{
    // Decoding options (libwebp's WebPDecoderOptions)
    [StructLayout(LayoutKind.Sequential)]
    internal struct WebPDecoderOptions
    {
        public int bypass_filtering;            // if true, skip the in-loop filtering
        public int no_fancy_upsampling;         // if true, use faster pointwise upsampler
        public int use_cropping;                // if true, cropping is applied _first_
        public int crop_left;                   // left position of the cropping area
        public int crop_top;                    // top position of the cropping area
        public int crop_width;                  // width of the cropping area
        public int crop_height;                 // height of the cropping area
        public int use_scaling;                 // if true, scaling is applied _afterward_
        public int scaled_width;                // final width
        public int scaled_height;               // final height
        public int use_threads;                 // if true, use multi-threaded decoding
        public int dithering_strength;          // dithering strength (0=Off, 100=full)
        public int flip;                        // flip output vertically
        public int alpha_dithering_strength;    // alpha dithering strength in [0..100]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U4)]
        private readonly uint[] pad;            // Padding for later use.
    }
}
