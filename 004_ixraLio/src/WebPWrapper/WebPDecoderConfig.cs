/*
 * Decoder settings; keep input, output, options order for native struct layout.
 */
namespace WebPWrapper
{
    // Decoder configuration
    internal struct WebPDecoderConfig
    {
        public WebPBitstreamFeatures input;
        public WebPDecBuffer output;
        public WebPDecoderOptions options;
    }
}
