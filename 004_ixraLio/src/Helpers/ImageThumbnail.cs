/*
 * Makes a thumbnail from encoded image bytes. An integer imageType picks WebP decoding when it is
 * 2 and chooses the output encoding: 0 JPEG, 1 PNG, 2 WebP or PNG. Resize decodes through
 * DecodeSource, scales with ResizeImage (which sizes via Wielkosc), and encodes through Encode.
 * Any error gives an empty array, and ResizeBase64 returns the same bytes as a base64 string.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace ixraLio.Helpers
{
    public static class ImageThumbnail
    {
        /// <summary>
        /// Used as the JPEG quality for imageType 0, the top of the encoder's range.
        /// </summary>
        private const long JpegCompression = 100L;

        private const int DefaultWebpQuality = 75;


        /// <summary>
        /// Images that already fit are still redrawn and re-encoded, since Wielkosc keeps their
        /// dimensions.
        /// </summary>
        public static byte[] Resize(byte[] stream, int size, int imageType, bool allowWebpOutput)
        {
            if (stream == null || stream.Length == 0)
                return Array.Empty<byte>();

            try
            {
                using (Image source = DecodeSource(stream, imageType))
                {
                    return ResizeImage(
                        source, size, imageType, square: false,
                        background: BackgroundMode.MakeTransparentWhite,
                        webpQuality: DefaultWebpQuality, allowWebpOutput: allowWebpOutput,
                        legacyJpegFallback: false);
                }
            }
            catch
            {
                return Array.Empty<byte>();
            }
        }

        /// <summary>
        /// An empty string stands for any failure, because Resize reports failures as an empty
        /// array.
        /// </summary>
        public static string ResizeBase64(byte[] stream, int size, int imageType, bool allowWebpOutput)
        {
            byte[] resizedBytes = Resize(stream, size, imageType, allowWebpOutput);
            if (resizedBytes == null || resizedBytes.Length == 0)
                return string.Empty;

            return Convert.ToBase64String(resizedBytes);
        }

        /// <summary>
        /// Entry point for an already decoded Image. square centers the scaled picture on a white
        /// square canvas; background only acts when it is MakeTransparentWhite or ClearWhite.
        /// </summary>
        public static byte[] ResizeImage(
            Image source,
            int size,
            int imageType,
            bool square,
            BackgroundMode background,
            int webpQuality,
            bool allowWebpOutput,
            bool legacyJpegFallback)
        {
            if (source == null)
                return Array.Empty<byte>();

            int[] dims = Wielkosc(source.Width, source.Height, size);
            int squareSize = dims[0] > dims[1] ? dims[0] : dims[1];
            // Offsets center the picture on the square canvas. Example: dims 300x200 give
            // squareSize 300, offsetX 0 and offsetY 50.
            int offsetX = dims[0] > dims[1] ? 0 : (dims[1] - dims[0]) / 2;
            int offsetY = dims[0] > dims[1] ? (dims[0] - dims[1]) / 2 : 0;

            using (Bitmap bmp = square
                ? new Bitmap(squareSize, squareSize)
                : new Bitmap(dims[0], dims[1]))
            {
                // Runs on the empty canvas before anything is drawn, so it doesn't touch white
                // pixels of the drawn picture.
                if (background == BackgroundMode.MakeTransparentWhite)
                    bmp.MakeTransparent(Color.White);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    if (background == BackgroundMode.ClearWhite)
                        g.Clear(Color.White);

                    // Square mode paints white whatever the background mode, so a square thumbnail
                    // has no transparent margins.
                    if (square)
                    {
                        g.FillRectangle(Brushes.White, new Rectangle(0, 0, squareSize, squareSize));
                        g.Clear(Color.White);
                        g.DrawImage(
                            source,
                            new Rectangle(offsetX, offsetY, dims[0], dims[1]),
                            0, 0, source.Width, source.Height,
                            GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(
                            source,
                            new Rectangle(0, 0, dims[0], dims[1]),
                            0, 0, source.Width, source.Height,
                            GraphicsUnit.Pixel);
                    }
                }

                return Encode(bmp, imageType, allowWebpOutput, webpQuality, legacyJpegFallback);
            }
        }

        /// <summary>
        /// WebP input is written to a temporary file because this decoder is called with a path;
        /// the finally removes the file even when decoding throws. Other types are decoded by
        /// ImageConverter straight from the byte array.
        /// </summary>
        private static Image DecodeSource(byte[] stream, int imageType)
        {
            if (imageType == 2)
            {
                string tempPath = Path.GetTempFileName();
                try
                {
                    File.WriteAllBytes(tempPath, stream);
                    using (var decoder = new WebPWrapper.WebP())
                    {
                        return decoder.Load(tempPath);
                    }
                }
                finally
                {
                    if (File.Exists(tempPath))
                        File.Delete(tempPath);
                }
            }

            object decodedObject = new ImageConverter().ConvertFrom(stream);
            return (Image)decodedObject;
        }

        private static byte[] Encode(Bitmap bmp, int imageType, bool allowWebpOutput, int webpQuality, bool legacyJpegFallback)
        {
            // WebP output needs both imageType 2 and allowWebpOutput; imageType 2 without the flag
            // falls to the PNG branch.
            if (imageType == 2 && allowWebpOutput)
            {
                using (var encoder = new WebPWrapper.WebP())
                    return encoder.EncodeLossy(bmp, webpQuality);
            }

            using (var ms = new MemoryStream())
            {
                if (imageType == 0)
                {
                    using (var encoderParams = new EncoderParameters(1))
                    {
                        encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, JpegCompression);
                        bmp.Save(ms, GetEncoderInfo("image/jpeg"), encoderParams);
                    }
                }
                else if (imageType == 1 || imageType == 2)
                {
                    bmp.Save(ms, ImageFormat.Png);
                }
                else
                {
                    // Unknown imageType values give PNG unless legacyJpegFallback asks for JPEG;
                    // Resize never sets it.
                    bmp.Save(ms, legacyJpegFallback ? ImageFormat.Jpeg : ImageFormat.Png);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Returns {width, height}: unchanged when both fit, otherwise the longer side becomes
        /// _rozmiar and the ratio is kept. Example: 1200x800 with 300 gives 300x200, and 800x1200
        /// gives 200x300. A zero width makes the decimal division throw.
        /// </summary>
        private static int[] Wielkosc(int _width, int _height, int _rozmiar)
        {
            var dims = new int[2];

            decimal ratio = Convert.ToDecimal(_height) / Convert.ToDecimal(_width);

            if (_width <= _rozmiar && _height <= _rozmiar)
            {
                dims[0] = _width;
                dims[1] = _height;
            }
            else if (_width < _height && _height > _rozmiar)
            {
                dims[1] = _rozmiar;
                dims[0] = Convert.ToInt32(_rozmiar / ratio);
            }
            else
            {
                dims[0] = _rozmiar;
                dims[1] = Convert.ToInt32(_rozmiar * ratio);
            }

            return dims;
        }
        /// <summary>
        /// Linear search by MIME type; returns null when no installed encoder matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            var encoders = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < encoders.Length; i++)
            {
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            }
            return null;
        }
    }
}
