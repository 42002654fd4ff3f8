using System;

namespace WebPWrapper
{
    // Enum for the preset argument
    internal enum WebPPreset
    {
        /// <summary>
        /// The values run 0 to 5 in declaration order, and these integers are passed on unchanged.
        /// Reordering the members changes which preset is chosen.
        /// </summary>
        WEBP_PRESET_DEFAULT = 0,  // default preset.
        WEBP_PRESET_PICTURE,      // digital picture, like portrait, inner shot
        WEBP_PRESET_PHOTO,        // outdoor photograph, with natural lighting
        WEBP_PRESET_DRAWING,      // hand or line drawing, with high-contrast details
        WEBP_PRESET_ICON,         // small-sized colorful images
        WEBP_PRESET_TEXT          // text-like
    }
}
