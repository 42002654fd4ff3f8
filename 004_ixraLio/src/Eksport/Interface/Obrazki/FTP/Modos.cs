/*
 * Uploads one product image twice through a pushImg built on uFTP, first at the large size and
 * then at the small size, and logs each attempt as a RapImgSzcz entry in rapImg.Szczegoly. Sizes
 * come from atrybuty: a positive imgRozmiar value overrides the converted Avg, Min or Max value.
 * Each attempt adds pImg.FileSize to transfer and appends any pImg.ErrMsg to ErrMsg. Send returns
 * true only when both uploads succeed.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;

using System.IO;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class Modos : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            // Deleting is not supported for this target, so every call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // Starts at 1 and is multiplied by 0 on a failed upload. Success then failure gives
            // 1*1*0 = 0, so Send returns false.
            int ilosc = 1;
            ixraLio.ERP.pushImg pImg = new ixraLio.ERP.pushImg(uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "Modos";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            ixraLio.ERP.RapImgSzcz rapImgSzcz = new RapImgSzcz();
            {
                rapImgSzcz.Path = pImg.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = pImg.Max.ToString();
                rapImgSzcz.Typ = "duże";
                // The large file is named by PN with a "b" suffix. The small upload below resets
                // the name to PN alone before its own Wyslij call.
                pImg.Id = string.Format("{0}b", atrybuty.PN);
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
                ilosc = ilosc * ((rapImgSzcz.Wyslane) ? 1 : 0);
                if (!rapImgSzcz.Wyslane) ErrMsg += pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                // An entry is added whether or not the upload worked, so the report has one entry
                // per attempt.
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            rapImgSzcz = new RapImgSzcz();
            {
                rapImgSzcz.Path = pImg.PathMin;
                rapImgSzcz.PNG = atrybuty.pngMin;
                rapImgSzcz.Size = pImg.Min.ToString();
                rapImgSzcz.Typ = "małe";
                pImg.Id = string.Format("{0}", atrybuty.PN);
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
