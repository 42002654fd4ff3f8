/*
 * Uploads the product image at the Max size under atrybuty.md5, and only if that works, sends one
 * resized copy per atrybuty.prestaImg entry. Only the resized copies get RapImgSzcz entries in
 * rapImg.Szczegoly. Nothing here adds to transfer. If the first upload fails, ErrMsg takes its
 * message and Send returns false with no entries. An empty prestaImg after a good first upload
 * returns true.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class solnoza_Sklep : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            bool ilosc = true;
            ixraLio.ERP.pushImg pImg = new ixraLio.ERP.pushImg(uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            pImg.Id = atrybuty.md5;
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "solnoza-sklep";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            // This first upload is not reported and not counted in transfer, and it gates all
            // later uploads.
            if (pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax))
            {
                foreach (var _zdjecie in atrybuty.prestaImg)
                {
                    ixraLio.ERP.RapImgSzcz rapImgSzcz = new RapImgSzcz();
                    //Nowe wymiary
                    {
                        rapImgSzcz.Path = pImg.Path;
                        rapImgSzcz.PNG = atrybuty.pngMax;
                        rapImgSzcz.Size = _zdjecie.size.ToString();
                        rapImgSzcz.Typ = _zdjecie.prefix;
                        // md5 "ab" with prefix "thumb" gives "ab_thumb". These names use an
                        // underscore where the PrestaShop targets use a hyphen.
                        pImg.Id = $"{atrybuty.md5}_{_zdjecie.prefix}";
                        rapImgSzcz.Wyslane = pImg.Wyslij(pImg.Path, _zdjecie.size, atrybuty.pngMax);
                        // Any failed resized upload makes the result false, and its message is
                        // appended.
                        ilosc = ilosc && (rapImgSzcz.Wyslane);
                        if (!rapImgSzcz.Wyslane) ErrMsg += pImg.ErrMsg;
                        rapImg.Szczegoly.Add(rapImgSzcz);
                        rapImgSzcz = null;
                    }
                }
            }
            else
            {
                // Assigned rather than appended because this is the first and only message when
                // the base upload fails.
                ErrMsg = pImg.ErrMsg;
                ilosc = false;
            }
            return ilosc;
        }
    }
}
