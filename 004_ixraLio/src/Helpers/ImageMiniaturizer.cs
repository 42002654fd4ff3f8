/*
 * Shrinks an image so its longer side fits a pixel limit while keeping its format, taking the
 * image from an http(s) URL, a base64 or data-URI string, or raw bytes. Each public entry point
 * collects the bytes and an optional content type, then hands them to ResizeBytesPreserveFormat.
 * That method picks the format, reads the size cheaply, and only decodes, rotates by orientation
 * metadata, redraws and re-encodes when the image is too large. Errors inside the entry points
 * give an empty array. An image that needs no shrinking comes back as its input bytes unchanged. A
 * separate CRC-32 helper shares the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace ixraLio.Helpers
{
    public static class ImageMiniaturizer
    {
        /// <summary>
        /// Format tag that drives dimension reading, decoding, the alpha choice and re-encoding;
        /// Unknown is re-encoded as PNG.
        /// </summary>
        private enum Kind { Unknown, Png, Jpeg, Gif, Bmp, Tiff, Webp }

        private const long JpegQuality = 90L;

        /// <summary>
        /// Quality handed to the WebP encoder; WebP inputs are always re-encoded lossily, even if
        /// they were lossless.
        /// </summary>
        private const int WebpQuality = 75;

        /// <summary>
        /// Downloads the image fully into memory and resizes it, using the response Content-Type as
        /// the format hint. Invalid URLs, other schemes, network errors and error statuses that
        /// make GetResponse throw all give an empty array.
        /// </summary>
        public static byte[] ResizeFromUrl(string url, int maxSidePx)
        {
            if (string.IsNullOrWhiteSpace(url))
                return Array.Empty<byte>();

            try
            {
                byte[] dataIn;
                string contentType = null;

                // Only absolute http and https URLs are fetched; anything else, such as file or
                // ftp, is refused before any request is made.
                if (!Uri.TryCreate(url.Trim(), UriKind.Absolute, out Uri uri) ||
                    (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                    return Array.Empty<byte>();

                var req = (HttpWebRequest)WebRequest.Create(uri);
                // Compressed transfer encodings are unpacked, so the bytes read below are the
                // image itself.
                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                req.UserAgent = "ixraLio.ImageMiniaturizer/1.0";
                using (var resp = (HttpWebResponse)req.GetResponse())
                {
                    // Kept as a hint because DetectKind trusts it ahead of the file signature.
                    contentType = resp.ContentType;
                    using (var stream = resp.GetResponseStream())
                    using (var ms = new MemoryStream())
                    {
                        stream.CopyTo(ms);
                        dataIn = ms.ToArray();
                    }
                }

                return ResizeBytesPreserveFormat(dataIn, maxSidePx, contentType);
            }
            catch
            {
                return Array.Empty<byte>();
            }
        }

        /// <summary>
        /// Accepts plain base64 or a data URI; for a data URI, its media type becomes the format
        /// hint.
        /// </summary>
        public static byte[] ResizeFromBase64(string base64, int maxSidePx)
        {
            if (string.IsNullOrWhiteSpace(base64))
                return Array.Empty<byte>();

            try
            {
                string contentType = null;
                string dataPart = base64.Trim();
                if (dataPart.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
                {
                    int comma = dataPart.IndexOf(',');
                    if (comma > 0)
                    {
                        // Example: "data:image/png;base64,iVBOR..." gives header
                        // "image/png;base64", so contentType is "image/png" and dataPart starts
                        // after the comma. A data prefix without a comma stays in place and fails
                        // to decode below.
                        var header = dataPart.Substring(5, comma - 5);
                        var semi = header.IndexOf(';');
                        contentType = semi >= 0 ? header.Substring(0, semi) : header;
                        dataPart = dataPart.Substring(comma + 1);
                    }
                }

                // Strips spaces and line breaks, as in wrapped base64, before decoding; malformed
                // base64 throws and ends as an empty array.
                dataPart = RemoveWhitespace(dataPart);
                var raw = Convert.FromBase64String(dataPart);
                return ResizeBytesPreserveFormat(raw, maxSidePx, contentType);
            }
            catch
            {
                return Array.Empty<byte>();
            }
        }

        /// <summary>
        /// With no format hint, the format comes from the file signature alone; when no resizing is
        /// needed, the caller's own array is returned.
        /// </summary>
        public static byte[] ResizeFromBytes(byte[] data, int maxSidePx)
        {
            if (data == null || data.Length == 0)
                return Array.Empty<byte>();

            try
            {
                return ResizeBytesPreserveFormat(data, maxSidePx, null);
            }
            catch
            {
                return Array.Empty<byte>();
            }
        }

        /// <summary>
        /// Shared by every entry point: returns the input untouched when maxSidePx is zero or
        /// negative, the size can't be read, or the longer side already fits. Only oversize images
        /// pay for a full decode and re-encode.
        /// </summary>
        private static byte[] ResizeBytesPreserveFormat(byte[] input, int maxSidePx, string contentTypeHint)
        {
            if (input == null || input.Length == 0)
                return Array.Empty<byte>();

            if (maxSidePx <= 0)
                return input;

            var kind = DetectKind(input, contentTypeHint);

            // The size is read before decoding so that small images skip the full decode; WebP
            // sizes come from its header, not from System.Drawing.
            if (!TryGetDimensions(input, kind, out int w, out int h))
                return input;

            // Example: a 640x480 image with maxSidePx 800 returns its original bytes; a 4000x3000
            // image goes on to be scaled.
            if (Math.Max(w, h) <= maxSidePx)
                return input;

            using (var src = DecodeToBitmap(input, kind))
            {
                // Rotation happens before scaling, so target sizes use the upright width and
                // height. A 90-degree turn swaps them but keeps the longer side, and so the check
                // above still holds.
                TryApplyExifOrientationInPlace(src);

                var target = ScaleProportional(src.Width, src.Height, maxSidePx);
                int nw = target.w, nh = target.h;

                // PNG and WebP always get a 32-bit ARGB canvas. Other formats get one only when
                // the decoded bitmap already has alpha; otherwise they get a 24-bit canvas cleared
                // to white.
                bool hasAlpha = ShouldKeepAlpha(kind, src);
                PixelFormat pf = hasAlpha ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb;

                using (Bitmap bmp = new Bitmap(nw, nh, pf))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(hasAlpha ? Color.Transparent : Color.White);

                        g.CompositingMode = CompositingMode.SourceOver;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                        using (var wrap = new ImageAttributes())
                        {
                            // Mirrors the source at its borders so the bicubic filter's samples
                            // past the edge pick up real pixels instead of the cleared background,
                            // avoiding a faint frame.
                            wrap.SetWrapMode(WrapMode.TileFlipXY);
                            g.DrawImage(
                                src,
                                new Rectangle(0, 0, nw, nh),
                                0, 0,
                                src.Width, src.Height,
                                GraphicsUnit.Pixel,
                                wrap
                            );
                        }

                        // Encoded while bmp and the Graphics are still alive; the using blocks
                        // dispose them after the bytes are produced.
                        return EncodeFromBitmap(bmp, kind);
                    }
                }
            }
        }

        /// <summary>
        /// A recognized content type wins over the file signature. It is matched by substring, so
        /// parameters such as "; charset" do not matter. A missing or unrecognized type falls back
        /// to the signature checks.
        /// </summary>
        private static Kind DetectKind(byte[] bytes, string contentTypeHint)
        {
            if (!string.IsNullOrEmpty(contentTypeHint))
            {
                var ct = contentTypeHint.ToLowerInvariant();
                if (ct.Contains("image/webp")) return Kind.Webp;
                if (ct.Contains("image/png")) return Kind.Png;
                if (ct.Contains("image/jpeg") || ct.Contains("image/jpg")) return Kind.Jpeg;
                if (ct.Contains("image/gif")) return Kind.Gif;
                if (ct.Contains("image/bmp")) return Kind.Bmp;
                if (ct.Contains("image/tiff")) return Kind.Tiff;
            }

            if (IsPng(bytes)) return Kind.Png;
            if (IsJpeg(bytes)) return Kind.Jpeg;
            if (IsGif(bytes)) return Kind.Gif;
            if (IsBmp(bytes)) return Kind.Bmp;
            if (IsTiff(bytes)) return Kind.Tiff;
            if (IsWebp(bytes)) return Kind.Webp;

            return Kind.Unknown;
        }

        /// <summary>
        /// Each signature test first requires the array to be long enough, so short inputs simply
        /// return false.
        /// </summary>
        private static bool IsPng(byte[] b) =>
            b.Length >= 8 &&
            b[0] == 0x89 && b[1] == 0x50 && b[2] == 0x4E && b[3] == 0x47 &&
            b[4] == 0x0D && b[5] == 0x0A && b[6] == 0x1A && b[7] == 0x0A;

        private static bool IsJpeg(byte[] b) =>
            b.Length >= 3 && b[0] == 0xFF && b[1] == 0xD8 && b[2] == 0xFF;

        private static bool IsGif(byte[] b) =>
            b.Length >= 6 && b[0] == 0x47 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x38 &&
            (b[4] == 0x37 || b[4] == 0x39) && b[5] == 0x61; // GIF87a/89a

        private static bool IsBmp(byte[] b) =>
            b.Length >= 2 && b[0] == 0x42 && b[1] == 0x4D; // 'B','M'

        private static bool IsTiff(byte[] b) =>
            b.Length >= 4 && (
                (b[0] == 0x49 && b[1] == 0x49 && b[2] == 0x2A && b[3] == 0x00) || // II*\0
                (b[0] == 0x4D && b[1] == 0x4D && b[2] == 0x00 && b[3] == 0x2A)   // MM\0*
            );

        /// <summary>
        /// Tests bytes 0-3 and 8-11 and skips the four bytes between them, so that length field
        /// does not affect the match.
        /// </summary>
        private static bool IsWebp(byte[] b) =>
            b.Length >= 12 &&
            b[0] == 0x52 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x46 &&
            b[8] == 0x57 && b[9] == 0x45 && b[10] == 0x42 && b[11] == 0x50;

        /// <summary>
        /// WebP goes through the header parser. Every other kind, Unknown included, is opened by
        /// System.Drawing, so an Unknown input that GDI+ can read still gets resized.
        /// </summary>
        private static bool TryGetDimensions(byte[] bytes, Kind kind, out int w, out int h)
        {
            w = h = 0;

            if (kind == Kind.Webp)
                return TryGetWebpSize(bytes, out w, out h);

            return TryGetDimensionsBySystemDrawing(bytes, out w, out h);
        }

        /// <summary>
        /// validateImageData false keeps this a light header read; full validation happens later in
        /// DecodeToBitmap.
        /// </summary>
        private static bool TryGetDimensionsBySystemDrawing(byte[] bytes, out int w, out int h)
        {
            w = h = 0;
            try
            {
                using (var ms = new MemoryStream(bytes))
                using (var img = Image.FromStream(ms, useEmbeddedColorManagement: false, validateImageData: false))
                {
                    w = img.Width;
                    h = img.Height;
                    return w > 0 && h > 0;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the canvas size from the first chunk's header without decoding. The chunk type
        /// sits at offset 12, and its payload starts at 20, after the four-byte chunk length.
        /// </summary>
        private static bool TryGetWebpSize(byte[] bytes, out int width, out int height)
        {
            width = height = 0;
            if (!IsWebp(bytes) || bytes.Length < 30)
                return false;
            string fourCC = Encoding.ASCII.GetString(bytes, 12, 4);
            int p = 20;

            // Extended layout: width and height minus one are 24-bit little-endian values at
            // payload offsets 4 and 7. Example: bytes 0x1F,0x03,0x00 give 799, so the width is
            // 800.
            if (fourCC == "VP8X")
            {
                if (bytes.Length < p + 10) return false;
                int wMinus1 = bytes[p + 4] | (bytes[p + 5] << 8) | (bytes[p + 6] << 16);
                int hMinus1 = bytes[p + 7] | (bytes[p + 8] << 8) | (bytes[p + 9] << 16);
                width = wMinus1 + 1;
                height = hMinus1 + 1;
                return width > 0 && height > 0;
            }
            else if (fourCC == "VP8L")
            {
                // Lossless layout: after one fixed signature byte, a 32-bit little-endian word
                // packs width minus one in bits 0-13 and height minus one in bits 14-27.
                if (bytes.Length < p + 5) return false;
                byte sig = bytes[p];
                if (sig != 0x2F) return false;

                uint hdr = (uint)(bytes[p + 1] | (bytes[p + 2] << 8) | (bytes[p + 3] << 16) | (bytes[p + 4] << 24));
                int wMinus1 = (int)(hdr & 0x3FFF);
                int hMinus1 = (int)((hdr >> 14) & 0x3FFF);
                width = wMinus1 + 1;
                height = hMinus1 + 1;
                return width > 0 && height > 0;
            }
            else if (fourCC == "VP8 ")
            {
                if (bytes.Length < p + 10) return false;
                // Lossy layout: a three-byte frame tag comes before three fixed start bytes. Then
                // come 16-bit little-endian width and height, whose low 14 bits are the size.
                int s = p + 3;
                if (bytes.Length < s + 7) return false;

                if (bytes[s] != 0x9D || bytes[s + 1] != 0x01 || bytes[s + 2] != 0x2A)
                    return false;
                int w = bytes[s + 3] | (bytes[s + 4] << 8);
                int h = bytes[s + 5] | (bytes[s + 6] << 8);

                width = w & 0x3FFF;
                height = h & 0x3FFF;
                return width > 0 && height > 0;
            }

            return false;
        }

        /// <summary>
        /// Fits the longer side to maxSidePx and scales the other by the same ratio. Example:
        /// 4000x3000 with 800 gives 800x600; 1000x3000 with 300 gives 100x300; 5000x2 with 100
        /// would round to 0, so the short side is clamped to 1.
        /// </summary>
        private static (int w, int h) ScaleProportional(int w, int h, int maxSidePx)
        {
            if (w <= 0 || h <= 0) return (w, h);

            if (w >= h)
            {
                int nw = maxSidePx;
                int nh = (int)Math.Round(h * (maxSidePx / (double)w));
                return (nw, Math.Max(1, nh));
            }
            else
            {
                int nh = maxSidePx;
                int nw = (int)Math.Round(w * (maxSidePx / (double)h));
                return (Math.Max(1, nw), nh);
            }
        }

        /// <summary>
        /// WebP bytes go to the WebP library. Other formats are decoded with full validation and
        /// copied into a standalone Bitmap so the MemoryStream can be disposed. The orientation
        /// property is copied across so TryApplyExifOrientationInPlace can find it on the copy.
        /// </summary>
        private static Bitmap DecodeToBitmap(byte[] bytes, Kind kind)
        {
            if (kind == Kind.Webp)
            {
                using (var wp = new WebPWrapper.WebP())
                {
                    return wp.Decode(bytes);
                }
            }
            else
            {
                using (var ms = new MemoryStream(bytes))
                using (var img = Image.FromStream(ms, useEmbeddedColorManagement: false, validateImageData: true))
                {
                    var bmp = new Bitmap(img);
                    if (Array.IndexOf(img.PropertyIdList, 0x0112) >= 0)
                        bmp.SetPropertyItem(img.GetPropertyItem(0x0112));
                    return bmp;
                }
            }
        }

        /// <summary>
        /// WebP is re-encoded lossily, JPEG at JpegQuality, and the other known kinds with their
        /// GDI+ encoder; Unknown inputs come back as PNG.
        /// </summary>
        private static byte[] EncodeFromBitmap(Bitmap bmp, Kind kind)
        {
            if (kind == Kind.Webp)
            {
                using (var wp = new WebPWrapper.WebP())
                {
                    return wp.EncodeLossy(bmp, WebpQuality);
                }
            }

            using (var ms = new MemoryStream())
            {
                switch (kind)
                {
                    case Kind.Png:
                        bmp.Save(ms, ImageFormat.Png);
                        break;

                    case Kind.Gif:
                        bmp.Save(ms, ImageFormat.Gif);
                        break;

                    case Kind.Bmp:
                        bmp.Save(ms, ImageFormat.Bmp);
                        break;

                    case Kind.Tiff:
                        bmp.Save(ms, ImageFormat.Tiff);
                        break;

                    case Kind.Jpeg:
                        SaveJpegWithQuality(bmp, ms, JpegQuality);
                        break;

                    default:
                        bmp.Save(ms, ImageFormat.Png);
                        break;
                }

                return ms.ToArray();
            }
        }

        private static void SaveJpegWithQuality(Bitmap bmp, Stream output, long quality)
        {
            // Without a registered JPEG encoder, the default save is used and the quality setting
            // is not applied.
            var codec = GetEncoder(ImageFormat.Jpeg);
            if (codec == null)
            {
                bmp.Save(output, ImageFormat.Jpeg);
                return;
            }

            using (var encoderParams = new EncoderParameters(1))
            {
                encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                bmp.Save(output, codec, encoderParams);
            }
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (var enc in ImageCodecInfo.GetImageEncoders())
                if (enc.FormatID == format.Guid) return enc;
            return null;
        }

        private static bool ShouldKeepAlpha(Kind kind, Bitmap bmp)
        {
            if (kind == Kind.Png || kind == Kind.Webp) return true;

            // Either flag counts, so premultiplied-alpha formats also keep their transparency.
            return ((bmp.PixelFormat & PixelFormat.Alpha) == PixelFormat.Alpha) ||
                   ((bmp.PixelFormat & PixelFormat.PAlpha) == PixelFormat.PAlpha);
        }

        /// <summary>
        /// Turns the orientation value into a rotate/flip, then removes the property so the saved
        /// metadata doesn't trigger the rotation a second time. Any error is swallowed and scaling
        /// goes on.
        /// </summary>
        private static void TryApplyExifOrientationInPlace(Bitmap bmp)
        {
            try
            {
                if (Array.IndexOf(bmp.PropertyIdList, 0x0112) < 0) return;

                var prop = bmp.GetPropertyItem(0x0112);
                if (prop?.Value == null || prop.Value.Length < 2) return;

                // Only the first byte of the value is read; values 2 to 8 map to a flip or
                // rotation, and 1 or any other value means no change.
                int orientation = prop.Value[0];

                RotateFlipType flip = RotateFlipType.RotateNoneFlipNone;
                switch (orientation)
                {
                    case 2: flip = RotateFlipType.RotateNoneFlipX; break;
                    case 3: flip = RotateFlipType.Rotate180FlipNone; break;
                    case 4: flip = RotateFlipType.Rotate180FlipX; break;
                    case 5: flip = RotateFlipType.Rotate90FlipX; break;
                    case 6: flip = RotateFlipType.Rotate90FlipNone; break;
                    case 7: flip = RotateFlipType.Rotate270FlipX; break;
                    case 8: flip = RotateFlipType.Rotate270FlipNone; break;
                    default: flip = RotateFlipType.RotateNoneFlipNone; break;
                }

                if (flip != RotateFlipType.RotateNoneFlipNone)
                {
                    bmp.RotateFlip(flip);
                    bmp.RemovePropertyItem(0x0112);
                }
            }
            catch
            {
            }
        }

        private static string RemoveWhitespace(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            var sb = new StringBuilder(s.Length);
            foreach (var ch in s)
                if (!char.IsWhiteSpace(ch)) sb.Append(ch);
            return sb.ToString();
        }


        /// <summary>
        /// Lookup table for the reflected CRC-32 polynomial 0xEDB88320, built once by the static
        /// initializer.
        /// </summary>
        private static readonly uint[] _table = CreateTable();

        /// <summary>
        /// Standard CRC-32 of the data, separate from the resizing code. Null or empty input
        /// returns 0, which equals the CRC of zero bytes. Example: the ASCII bytes of "123456789"
        /// give 0xCBF43926.
        /// </summary>
        public static uint GetBytesCRC32(byte[] data)
        {
            if (data == null || data.Length == 0)
                return 0u;

            uint crc = 0xFFFFFFFFu;
            for (int i = 0; i < data.Length; i++)
            {
                // Folds each byte into the low 8 bits and replaces them through the table, doing
                // eight bit steps in one lookup.
                crc = (crc >> 8) ^ _table[(crc ^ data[i]) & 0xFF];
            }
            return ~crc;
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < table.Length; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    // One step per bit: shift right, and XOR in the polynomial when the bit
                    // shifted out was set.
                    c = (c & 1u) != 0u ? 0xEDB88320u ^ (c >> 1) : (c >> 1);
                }
                table[n] = c;
            }
            return table;
        }
    }
}
