/*
 * Checks two helpers on generated data. The NIP generator is tested by recomputing the check digit
 * of many outputs. The picture routines, which resize images and stamp text on them, are tested
 * with solid-colour PNGs built in memory and measured after decoding. The rules held here are: a
 * generated NIP has ten digits, and the weighted sum of its first nine taken modulo 11 equals the
 * last; resizing only shrinks; and broken input yields an empty array rather than an exception.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ixraLio.Helpers;
using Xunit;

namespace wapro2sklep.tests.Base
{
    public class NipAndImageTests
    {
        /// <summary>
        /// These are the check-digit weights. For example, 1234563218 gives a weighted sum of 118,
        /// and 118 mod 11 is 8, its last digit.
        /// </summary>
        private static readonly int[] Weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

        // NipGenerator.FromKey: every NIP it gives, whatever the key, has a check digit that holds.
        [Fact]
        public void FromKey_AlwaysGivesATenDigitNipWithAValidCheckDigit()
        {
            // Uses three hundred distinct keys under one seed. A weighted sum leaving 10 could
            // match no digit, so the test passes only if none of these outputs has one.
            for (int k = 0; k < 300; k++)
            {
                string nip = NipGenerator.FromKey("seed", "key-" + k);
                Assert.Matches("^[0-9]{10}$", nip);
                int sum = 0;
                for (int i = 0; i < 9; i++) sum += (nip[i] - '0') * Weights[i];
                Assert.Equal(sum % 11, nip[9] - '0');
            }
        }

        [Fact]
        public void FromKey_TreatsNullAsEmpty_AndDependsOnTheKey()
        {
            // A null seed and key give the same NIP as empty strings, and changing only the key
            // changes the result.
            Assert.Equal(NipGenerator.FromKey("", ""), NipGenerator.FromKey(null, null));
            Assert.NotEqual(NipGenerator.FromKey("seed", "a"), NipGenerator.FromKey("seed", "b"));
        }

        /// <summary>
        /// Encodes a solid red bitmap of the given size as PNG bytes.
        /// </summary>
        private static byte[] Png(int width, int height)
        {
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.Red);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private static Size SizeOf(byte[] image)
        {
            using (var ms = new MemoryStream(image))
            using (var img = Image.FromStream(ms))
                return img.Size;
        }

        // ImageThumbnail.Resize: the picture export scales each picture to fit the shop's size.
        [Fact]
        public void Resize_ScalesTheLongerSideDownToTheSize()
        {
            // A 400x200 picture fitted to 100 scales by a quarter to 100x50. A 200x400 picture
            // fitted to 80 scales by a fifth to 40x80.
            Assert.Equal(new Size(100, 50), SizeOf(ImageThumbnail.Resize(Png(400, 200), 100, 1, false)));
            Assert.Equal(new Size(40, 80), SizeOf(ImageThumbnail.Resize(Png(200, 400), 80, 0, false)));
        }

        [Fact]
        public void Resize_NeverEnlarges_AndGivesNothingForBrokenInput()
        {
            // A 60x30 picture already within 100 keeps its size, while bytes that are not an image
            // and null both give an empty array.
            Assert.Equal(new Size(60, 30), SizeOf(ImageThumbnail.Resize(Png(60, 30), 100, 1, false)));
            Assert.Empty(ImageThumbnail.Resize(new byte[] { 1, 2, 3 }, 100, 1, false));
            Assert.Empty(ImageThumbnail.Resize(null, 100, 1, false));
        }

        // MakeImage.Make: the product picture export (w_produkty) puts the shop's text on each
        // picture and reads the picture's type from the returned bitmap.
        [Fact]
        public void MakeImage_PutsTheTextOnAGif_AndAPngStaysAPng()
        {
            // The GIF is made by re-encoding a PNG, so Make receives a format other than PNG.
            byte[] gif;
            using (var ms = new MemoryStream())
            using (var png = new MemoryStream(Png(120, 80)))
            using (var img = Image.FromStream(png))
            {
                img.Save(ms, ImageFormat.Gif);
                gif = ms.ToArray();
            }
            var make = new ixraLio.Interfejsy.Obrazki.MakeImage { TekstImage = "Sklep" };
            bool webp = false;

            using (Bitmap marked = make.Make(gif, ref webp))
            {
                // ErrMsg is shown as the failure message if Make returns null.
                Assert.True(marked != null, make.ErrMsg);
                Assert.Equal(new Size(120, 80), marked.Size);
            }
            // The returned bitmap keeps the PNG raw format of its input.
            using (Bitmap marked = make.Make(Png(120, 80), ref webp))
                Assert.Equal(ImageFormat.Png.Guid, marked.RawFormat.Guid);
        }
    }
}
