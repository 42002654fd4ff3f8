/*
 * Uploads one large copy of the product image to pImg.Path, named by atrybuty.md5. It records the
 * attempt in rapImg.Szczegoly and adds pImg.FileSize to transfer. The upload result is returned
 * directly, and on failure ErrMsg carries pImg.ErrMsg.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;

using System.IO;
using System.Web;
using System.IO.Compression;
using System.Linq;
using System.Web.Script.Serialization;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class pffShop : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        /// <summary>
        /// Deleting images is not supported for this target; every call throws
        /// NotSupportedException.
        /// </summary>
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
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "pffShop";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            ixraLio.ERP.RapImgSzcz rapImgSzcz = new RapImgSzcz();
            {
                rapImgSzcz.Path = pImg.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = pImg.Max.ToString();
                rapImgSzcz.Typ = "duże";
                // The file name is the md5 value from atrybuty rather than Id or PN.
                pImg.Id = atrybuty.md5;
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
                // With a single upload, the outcome is simply that upload's result.
                ilosc = rapImgSzcz.Wyslane;
                if (!ilosc) ErrMsg = pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            return ilosc;
        }
    }
}
