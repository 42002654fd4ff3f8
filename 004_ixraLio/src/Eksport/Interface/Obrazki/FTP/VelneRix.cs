/*
 * Uploads one product image at the large size into a per-product subfolder of pImg.Path, then a
 * thumbnail to pImg.PathMin. Each attempt is logged in rapImg.Szczegoly, adds pImg.FileSize to
 * transfer and appends any pImg.ErrMsg to ErrMsg. Sizes come from a positive imgRozmiar override
 * in atrybuty or else from the converted Min and Max values. Send returns true only if both
 * uploads succeed.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;

using System.IO;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class VelneRix : iFTP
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
            int ilosc = 1;
            ixraLio.ERP.pushImg pImg = new ixraLio.ERP.pushImg(uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "VelneRix";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            // The name is set once and shared by both uploads, so the large file and the thumbnail
            // carry the same name in different folders.
            pImg.Id = atrybuty.Id;
            ixraLio.ERP.RapImgSzcz rapImgSzcz = new RapImgSzcz();
            {
                rapImgSzcz.Path = pImg.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = pImg.Max.ToString();
                rapImgSzcz.Typ = "duże";
                // With pImg.Path "img/" and Produkt "45" the large file goes to "img/45/". The
                // report entry above still records pImg.Path without the product folder.
                string path = $"{pImg.Path}{atrybuty.Produkt}/";
                rapImgSzcz.Wyslane = pImg.Wyslij(path, pImg.Max, atrybuty.pngMax);
                // Stays 1 only while every upload succeeds, and a single 0 factor makes the final
                // comparison false.
                ilosc = ilosc * ((rapImgSzcz.Wyslane) ? 1 : 0);
                if (!rapImgSzcz.Wyslane) ErrMsg += pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            rapImgSzcz = new RapImgSzcz();
            {

                rapImgSzcz.Path = pImg.PathMin;
                rapImgSzcz.PNG = atrybuty.pngMin;
                rapImgSzcz.Size = pImg.Min.ToString();
                // Thumbnail entries are marked "_thumbs" and use the Min size and the pngMin flag.
                rapImgSzcz.Typ = "_thumbs";
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.PathMin, pImg.Min, atrybuty.pngMin);
                ilosc = ilosc * ((rapImgSzcz.Wyslane) ? 1 : 0);
                if (!rapImgSzcz.Wyslane) ErrMsg += pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            return ilosc == 1;
        }
    }
}
