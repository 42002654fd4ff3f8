/*
 * Runs the product export on a BackgroundWorker and builds image thumbnails for it. The worker
 * runs Export, and progress is shown as a percentage of zlicz_wszystko; on completion the waiting
 * bar stops, the buttons reset and przerwij is cleared. SerializeObject turns a Raport into a
 * UTF-8 XML string. Both thumbnail builders size the image with wielkosc so it fits a square
 * bound: one downloads from sciezkaObrazkow and returns JPEG bytes, the other loads a local WebP
 * file and returns WebP bytes. On any failure both return noimagelogo.jpg from the startup folder,
 * or an empty array if that file is absent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.raport.subiekt;
using Telerik.WinControls.UI;
using Application = System.Windows.Forms.Application;
using EventType = bralaVik.Helpers.New.EventType;
using Image = System.Drawing.Image;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty : RadForm
    {
        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the worker that raised DoWork, cast so Export receives that same
            // worker.
            Export((BackgroundWorker) sender);
        }

        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This handler runs after Export returns or throws, so the UI is reset either way:
            // export is enabled again, the stop button is disabled and przerwij goes back to false
            // for the next run.
            radWaitingBar1.StopWaiting();
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;
            przerwij = false;
        }

        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            decimal procent = 0M;
            int wszystko = zlicz_wszystko;
            // The guard skips the update when the total is zero, which would otherwise divide by
            // zero.
            if (wszystko > 0)
            {
                // ProgressPercentage carries a processed count here, not a percentage: 25 items of
                // 200 gives 25 / 200 * 100 = 12.50.
                procent = Math.Round((decimal) e.ProgressPercentage / (decimal) wszystko * new decimal(100), 2);

                ((Control) radWaitingBar1).Text = string.Format("Eksport produktów {0}%", procent);
            }
        }

        private string UTF8ByteArrayToString(byte[] characters)
        {
            return new System.Text.UTF8Encoding().GetString(characters);
        }

        private byte[] StringToUTF8ByteArray(string pXmlString)
        {
            return new System.Text.UTF8Encoding().GetBytes(pXmlString);
        }

        /// <summary>
        ///     Serialize an object into an XML string
        /// </summary>
        /// <param name="pObject">Object to be serialized</param>
        public string SerializeObject(object pObject)
        {
            try
            {
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                // The serializer is always built for Raport, so passing any other type throws, and
                // the catch turns that into a null result.
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Raport));
                // UTF8Encoding(false) writes no byte order mark, so the returned string does not
                // start with U+FEFF.
                System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, new System.Text.UTF8Encoding(false));
                xs.Serialize(xmlTextWriter, pObject);
                memoryStream = (System.IO.MemoryStream)xmlTextWriter.BaseStream;
                return UTF8ByteArrayToString(memoryStream.ToArray());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns {width, height} scaled to fit inside a _rozmiar square with the aspect ratio
        /// kept. For 1200x800 and 300, the ratio is 0.6667 and the else branch gives 300x200. For
        /// 600x900 the ratio is 1.5 and the portrait branch gives 200x300. A square 900x900 falls
        /// to the else branch and gives 300x300. A zero width makes the decimal division throw.
        /// </summary>
        private int[] wielkosc(int _width, int _height, int _rozmiar)
        {
            int[] wynik = new int[2];
            decimal proporcja = Convert.ToDecimal(_height) / Convert.ToDecimal(_width);
            // Images already within the bound keep their size and are never enlarged.
            if (_width <= _rozmiar && _height <= _rozmiar)
            {
                wynik[0] = _width;
                wynik[1] = _height;
            }
            else if (_width < _height && _height > _rozmiar)
            {
                wynik[0] = Convert.ToInt32((decimal) _rozmiar / proporcja);
                wynik[1] = _rozmiar;
            }
            else
            {
                wynik[0] = _rozmiar;
                wynik[1] = Convert.ToInt32((decimal) _rozmiar * proporcja);
            }

            return wynik;
        }

        private byte[] makeMiniatura2(string _plik, int size, string _tmpPath)
        {
            byte[] result;
            try
            {
                // The URL is plain concatenation, so sciezkaObrazkow must already end with any
                // separator the file name needs.
                WebRequest zapytanie = System.Net.WebRequest.Create(sciezkaObrazkow + _plik);
                HttpWebRequest zapytanieHttp = (HttpWebRequest) zapytanie;
                WebResponse odpowiedz = zapytanieHttp.GetResponse();
                Stream strumien = odpowiedz.GetResponseStream();
                Image obraz = Image.FromStream(strumien);
                int[] rozmiar = wielkosc(obraz.Width, obraz.Height, size);
                Bitmap miniatura = new Bitmap(rozmiar[0], rozmiar[1]);
                Graphics grafika = Graphics.FromImage(miniatura);
                grafika.SmoothingMode = SmoothingMode.HighQuality;
                grafika.CompositingQuality = CompositingQuality.HighQuality;
                grafika.InterpolationMode = InterpolationMode.High;
                Rectangle obszar = new Rectangle(0, 0, rozmiar[0], rozmiar[1]);
                grafika.DrawImage(obraz, obszar, 0, 0, obraz.Width, obraz.Height, GraphicsUnit.Pixel);
                odpowiedz.Close();
                // The thumbnail is written to _tmpPath as JPEG and read back, so the returned
                // bytes are the encoded JPEG, not raw pixels.
                miniatura.Save(_tmpPath, ImageFormat.Jpeg);
                miniatura.Dispose();
                System.IO.FileStream plik = new System.IO.FileStream(_tmpPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                result = new byte[plik.Length];
                plik.Read(result, 0, result.Length);
                plik.Close();
            }
            catch
            {
                // Any failure lands here, whether download, decoding, a zero-sized image or file
                // access.
                if (System.IO.File.Exists(string.Format("{0}\\noimagelogo.jpg", Application.StartupPath)))
                {
                    System.IO.FileStream brakObrazka =
                        new System.IO.FileStream(
                            Application.StartupPath + "\\noimagelogo.jpg",
                            System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    result = new byte[brakObrazka.Length];
                    brakObrazka.Read(result, 0, result.Length);
                    brakObrazka.Close();
                }
                else
                {
                    result = new byte[0];
                }
            }

            return result;
        }

        /// <summary>
        /// base64string is set only when asBase64 is true and encoding succeeds; on failure or when
        /// asBase64 is false the caller's value is left as it was.
        /// </summary>
        private byte[] makeMiniaturaWEBP(string _plik, int size, ref string base64string, bool asBase64 = false)
        {
            try
            {
                WebPWrapper.WebP webp = new WebPWrapper.WebP();
                using (Bitmap zrodlo = webp.Load(_plik))
                {
                    int[] rozmiar = wielkosc(zrodlo.Width, zrodlo.Height, size);
                    using (Bitmap miniatura = new Bitmap(rozmiar[0], rozmiar[1]))
                    using (Graphics grafika = Graphics.FromImage(image: miniatura))
                    {
                        grafika.SmoothingMode = SmoothingMode.HighQuality;
                        grafika.CompositingQuality = CompositingQuality.HighQuality;
                        grafika.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        grafika.DrawImage(image: zrodlo, destRect: new Rectangle(0, 0, rozmiar[0], rozmiar[1]), srcRect: new Rectangle(0, 0, zrodlo.Width, zrodlo.Height), srcUnit: GraphicsUnit.Pixel);
                        // The encoded thumbnail goes to a temporary file named after the source
                        // with .webp appended, and that file is deleted once its bytes are read.
                        string plikWebp = _plik + ".webp";
                        // The number 90 is the quality passed to the WebP encoder.
                        webp.Save(miniatura, plikWebp, 90);
                        byte[] dane = System.IO.File.ReadAllBytes(plikWebp);
                        if (asBase64)
                        {
                            base64string = Convert.ToBase64String(dane);
                        }

                        if (System.IO.File.Exists(plikWebp))
                        {
                            System.IO.File.Delete(plikWebp);
                        }

                        return dane;
                    }
                }
            }
            catch (Exception ex)
            {
                string brakObrazka = System.IO.Path.Combine(Application.StartupPath, "noimagelogo.jpg");
                // Only the exception message is logged, and only when evLog is set.
                evLog?.WriteEntry("" + ex.Message,
                    EventType.Error);
                // This uses the same fallback as makeMiniatura2, so a caller can get JPEG bytes
                // instead of WebP.
                return System.IO.File.Exists(brakObrazka) ? System.IO.File.ReadAllBytes(brakObrazka) : new byte[0];
            }
        }
    }
}
