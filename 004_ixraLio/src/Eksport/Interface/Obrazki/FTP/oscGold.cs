/*
 * Uploads a single large copy of the product image to pImg.Path under atrybuty.Id and records the
 * attempt as a RapImgSzcz entry. The FileSize is added to transfer, and Send returns true only if
 * that upload succeeded. On failure, ErrMsg holds pImg.ErrMsg.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;

using System.IO;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class oscGold : iFTP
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
            // Starts at 1, and a failed upload multiplies it by 0, so the final check is false.
            int ilosc = 1;
            ixraLio.ERP.pushImg pImg = new ixraLio.ERP.pushImg(uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "oscGold";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            // The Min and Avg sizes set above are passed to pushImg, but only the Max size is sent
            // here.
            ixraLio.ERP.RapImgSzcz rapImgSzcz = new RapImgSzcz();
            {
                rapImgSzcz.Path = pImg.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = pImg.Max.ToString();
                rapImgSzcz.Typ = "duże";
                pImg.Id = atrybuty.Id;
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
                ilosc = ilosc * ((rapImgSzcz.Wyslane) ? 1 : 0);
                // With one upload, assigning the message here is the whole error text.
                if (!rapImgSzcz.Wyslane) ErrMsg = pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            return ilosc == 1;
        }
    }
}
