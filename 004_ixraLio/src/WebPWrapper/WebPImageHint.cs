namespace WebPWrapper
{
    internal enum WebPImageHint
    {
        WEBP_HINT_DEFAULT = 0, // default preset.
        WEBP_HINT_PICTURE,     // digital picture, like portrait, inner shot
        WEBP_HINT_PHOTO,       // outdoor photograph, with natural lighting
        WEBP_HINT_GRAPH,       // Discrete tone image (graph, map-tile etc).
        /// <summary>
        /// WEBP_HINT_LAST only marks the end of the list and is not a valid hint. New hints must go
        /// before it.
        /// </summary>
        WEBP_HINT_LAST
    }
}
