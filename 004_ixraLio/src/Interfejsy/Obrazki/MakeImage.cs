/*
 * Decodes an image from a byte array into a Bitmap and stamps either centered text or a centered
 * logo, optionally semi-transparent, onto it. WebP input is recognised only by the FileName
 * extension and goes through a temporary file and the WebP wrapper; other formats load through
 * Image.FromStream. The properties must be set before calling Make, which also fills MD5_file,
 * Base64 and Size from the source bytes. Errors are caught inside Make, so it returns null and
 * leaves the message in ErrMsg, which Make never clears on success.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using WebPWrapper;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ixraLio.Interfejsy.Obrazki
{
    public class MakeImage
    {
        public int FontSize { get; set; }
        public string Font { get; set; }
        /// <summary>
        /// A color name, resolved with Color.FromName when the text brush is built; the default is
        /// the name of Red.
        /// </summary>
        public string Kolor { get; set; }
        public string TekstImage { get; set; }
        public bool CzyPrzezroczyste { get; set; }
        /// <summary>
        /// Read two ways: as the alpha value (0–255) of the text brush, and as a percentage divided
        /// by 100 for the logo when CzyPrzezroczyste is set.
        /// </summary>
        public int Przezroczystosc { get; set; }
        /// <summary>
        /// Size argument for the logo; zero or less falls back to a third of the image width.
        /// </summary>
        public int RozmiarLoga { get; set; }

        public string FileLogo { get; set; }

        /// <summary>
        /// MD5_file, Size and Base64 are outputs written by Make, all describing the original bytes
        /// rather than the stamped bitmap.
        /// </summary>
        public string MD5_file { get; set; }
        public long Size { get; set; }

        public string Base64 { get; set; }
        /// <summary>
        /// Only its extension is read, to choose the WebP path.
        /// </summary>
        public string FileName { get; set; }

        public string ErrMsg { get; set; } = "";
        
        

        public MakeImage()
        {
            this.FontSize = 12;
            this.Font = "Arial";
            this.Kolor = System.Drawing.Color.Red.Name;
            this.TekstImage = "";
            this.Przezroczystosc = 0;
            this.CzyPrzezroczyste = false;
            this.MD5_file = "";

        }

        /// <summary>
        /// Funkcja tworzy nowy obrazek na podstawie obrazka WEJSCIOWEGO (zrodlo)
        /// </summary>
        public Bitmap Make(Byte[] zrodlo, ref bool isWEBP)
        {
            // Stays null on any exception. isWEBP is only ever set to true, so the caller must
            // pass false in.
            Bitmap zwrot = null;
            try
            {
              
                // This stream is used only for Size at the end; the decoded bitmap is given a
                // separate stream.
                using (MemoryStream s = new MemoryStream(zrodlo))
                {
                    //sprawdzamy czy nie jest to czasem plik webp

                    bool czyWebp = false;
                    String tempFilenameWebp = string.Empty;
                    if (!string.IsNullOrEmpty(FileName))
                    {
                        // The comparison is exact and case-sensitive, so ".WEBP" takes the
                        // Image.FromStream path.
                        if (System.IO.Path.GetExtension(FileName) == ".webp")  czyWebp = true;
                    }
                    if (czyWebp)
                    {
                        // The WebP wrapper is called with a file path, so the bytes are written to
                        // a temp file and deleted after loading.
                        tempFilenameWebp = System.IO.Path.GetTempFileName();
                        File.WriteAllBytes(tempFilenameWebp, zrodlo);
                        WebP webp = new WebP();
                        zwrot = (Bitmap)webp.Load(tempFilenameWebp);
                        File.Delete(tempFilenameWebp);
                        isWEBP = true;
                    }
                    else
                    {
                        // Image.FromStream needs its stream to stay open for the bitmap's
                        // lifetime, so the bitmap gets a stream of its own that is not disposed
                        // here. The caller reads the image type from its RawFormat.
                        zwrot = (Bitmap)Image.FromStream(new MemoryStream(zrodlo));
                    }

                    // Graphics.FromImage cannot draw on an indexed image (GIF, palette PNG), so one
                    // that gets a text or logo is copied into a non-indexed bitmap first.
                    if ((zwrot.PixelFormat & PixelFormat.Indexed) != 0 && (this.TekstImage != "" || File.Exists(this.FileLogo)))
                    {
                        // SetResolution keeps the original DPI, which matters because the font
                        // size below is scaled by gfx.DpiX.
                        Bitmap indexed = zwrot;
                        zwrot = new Bitmap(indexed);
                        zwrot.SetResolution(indexed.HorizontalResolution, indexed.VerticalResolution);
                        indexed.Dispose();
                    }

                    // Both values come from the input bytes, not from the drawn result.
                    MD5_file = objekty.FileMD5.GetMD5HashFromByte(zrodlo);
                    Base64 = Convert.ToBase64String(zrodlo);
                    
                    if (this.TekstImage != "")
                    {
                        using (Graphics gfx = Graphics.FromImage(zwrot))
                        using (SolidBrush filter = new SolidBrush(Color.FromArgb(this.Przezroczystosc, Color.FromName(this.Kolor))))
                        using (StringFormat sf = new StringFormat())
                        {
                            gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;


                            // The pixel size is FontSize*120/DpiX rounded to an int: 12 at 96 DPI
                            // gives 1440/96 = 15 px, and 12 at 300 DPI gives 4.8, which rounds to
                            // 5 px.
                            using (Font f = new System.Drawing.Font(this.Font,
                                (float)Convert.ToInt32((this.FontSize * 120) / gfx.DpiX),
                                 FontStyle.Bold, GraphicsUnit.Pixel))
                            {

                                //pobranie wymiarow czcionki na podstawie fontu
                                SizeF textSize = gfx.MeasureString(this.TekstImage, f);
                                //ustalenie x, y na środek               
                                int x = (zwrot.Width / 2 - (int)textSize.Width / 2);
                                // For an 800x600 image and a 200x30 text box, x = 400-100 = 300
                                // and y = 300-15 = 285. The halves use integer division.
                                int y = (zwrot.Height / 2 - (int)textSize.Height / 2);

                                gfx.DrawString(this.TekstImage, f,
                                   filter,
                                   new RectangleF(x, y, textSize.Width, textSize.Height), sf);


                            }

                            gfx.Save();
                        }
                    }
                    else if (this.FileLogo != string.Empty)
                    {
                        if (File.Exists(this.FileLogo))
                        {
                            using (Graphics gfx = Graphics.FromImage(zwrot))
                            using (StringFormat sf = new StringFormat())
                            {
                                gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                                sf.Alignment = StringAlignment.Center;
                                sf.LineAlignment = StringAlignment.Center;

                                float transparency = 1.0F;
                                if (this.CzyPrzezroczyste)
                                {
                                    // For example, 40 becomes 0.4, which is used as the alpha
                                    // scale in the matrix below.
                                    Decimal proc = Convert.ToDecimal(this.Przezroczystosc.ToString()) / 100;

                                    float.TryParse(proc.ToString(), out transparency);

                                }
                                // An identity matrix apart from the alpha entry, so colors are
                                // kept and only opacity is multiplied by transparency.
                                ColorMatrix colorMatrix = new ColorMatrix(
                                    new float[][]
                                    {
                                        new float[] {1, 0, 0, 0, 0},
                                        new float[] {0, 1, 0, 0, 0},
                                        new float[] {0, 0, 1, 0, 0},
                                        new float[] {0, 0, 0, transparency, 0},
                                        new float[] {0, 0, 0, 0, 1}
                                    });

                                //Set the color(opacity) of the image
                                using (ImageAttributes imgAttributes = new ImageAttributes())
                                {
                                  
                                    imgAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                                   
                                    int RozmiarLogaRoboczy = 0;

                                    if (this.RozmiarLoga > 0)
                                    {
                                        RozmiarLogaRoboczy = this.RozmiarLoga;
                                    } else
                                    {
                                        // A 900 px wide image gives a 300 size argument.
                                        RozmiarLogaRoboczy = (zwrot.Width / 3);
                                    }

                                    string temp =  Path.GetTempFileName();
                                    // Called with the logo path, the temp path and the working
                                    // size; the image it leaves in temp is what gets drawn.
                                    ixraLio.ERP.pushImg.makeMiniatura2(this.FileLogo, temp, RozmiarLogaRoboczy, false);

                                    // Image.FromFile keeps the file locked until disposal, so the
                                    // delete comes after this block.
                                    using (Image myimage = Image.FromFile(temp))
                                    {
                                        
                                        // Centers the logo the same way as the text, using the
                                        // loaded size of the image in temp.
                                        int x = (zwrot.Width / 2 - (int)myimage.Width / 2);
                                        int y = (zwrot.Height / 2 - (int)myimage.Height / 2);
                                        gfx.DrawImage(myimage,
                                            new Rectangle(x, y, (int)myimage.Width, (int)myimage.Height), //destination rectangle
                                            0.0f, //source rectangle x
                                            0.0f, //source rectangle y
                                            myimage.Width, //source rectangle width
                                            myimage.Height, //source rectangle height
                                            GraphicsUnit.Pixel, imgAttributes);

                                    }


                                    // A failed delete is ignored and leaves the temp file behind.
                                    try
                                    { 
                                        File.Delete(temp); 
                                    }
                                    catch { }
                                }

                                gfx.Save();

                            }

                        }
                    }



                    // Equals the length of zrodlo, since the stream wraps that array.
                    this.Size = s.Length;
                    GC.KeepAlive(s);
                }

            }
            catch (Exception exc)
            {
                // Any failure, including WebP loading, drawing or file I/O, ends here with a null
                // result.
                zwrot = null;
                this.ErrMsg = "Błąd przy generowaniu miniaturki obrazka:" + exc.Message;
            }

            return zwrot;

        }
    }
}
