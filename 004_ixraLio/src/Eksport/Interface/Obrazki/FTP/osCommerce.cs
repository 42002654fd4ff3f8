/*
 * Uploads the same product image four times through pImg: large to pImg.Path, small under an "m_"
 * prefixed name, small again under the plain Id, and medium to pImg.PathAvg. Every attempt adds a
 * RapImgSzcz entry to rapImg.Szczegoly and adds pImg.FileSize to transfer, whether it succeeded or
 * not. Sizes come from a positive imgRozmiar override in atrybuty, otherwise from the converted
 * Avg, Min or Max. The result is the AND of the four upload results, and ErrMsg collects the
 * messages of the failed ones.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class osCommerce : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        /// <summary>
        /// Deleting images is not supported for this target, and any call throws
        /// NotSupportedException.
        /// </summary>
        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // Starts true, and each upload ANDs its result in.
            bool ilosc = true;
            ixraLio.ERP.pushImg pImg = new ixraLio.ERP.pushImg(uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "osCommerce";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            ixraLio.ERP.RapImgSzcz rapImgSzcz = new RapImgSzcz();
            {
                rapImgSzcz.Path = pImg.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = pImg.Max.ToString();
                rapImgSzcz.Typ = "duże";
                pImg.Id = atrybuty.Id;
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
                ilosc = ilosc && rapImgSzcz.Wyslane;
                // ErrMsg was emptied at the start of Send, so assigning here gives the same text
                // as appending. Later failures append to it.
                if (!rapImgSzcz.Wyslane) ErrMsg = pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            rapImgSzcz = new RapImgSzcz();
            {

                rapImgSzcz.Path = pImg.PathMin;
                rapImgSzcz.PNG = atrybuty.pngMin;
                rapImgSzcz.Size = pImg.Min.ToString();
                rapImgSzcz.Typ = "małe";
                // Id "77" gives "m_77" for this first small copy in PathMin.
                pImg.Id = $"m_{atrybuty.Id}";
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.PathMin, pImg.Min, atrybuty.pngMin);
                ilosc = ilosc && rapImgSzcz.Wyslane;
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
                rapImgSzcz.Typ = "małe";
                // The second small copy goes to the same PathMin folder and size, but under the
                // plain Id, so two small files exist per product.
                pImg.Id = atrybuty.Id;
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.PathMin, pImg.Min, atrybuty.pngMin);
                ilosc = ilosc && rapImgSzcz.Wyslane;
                if (!rapImgSzcz.Wyslane) ErrMsg += pImg.ErrMsg;
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            rapImgSzcz = new RapImgSzcz();
            {

                // The medium copy is the only one that uses PathAvg, the Avg size and the pngAvg
                // flag.
                rapImgSzcz.Path = pImg.PathAvg;
                rapImgSzcz.PNG = atrybuty.pngAvg;
                rapImgSzcz.Size = pImg.Avg.ToString();
                rapImgSzcz.Typ = "średnie";
                pImg.Id = atrybuty.Id;
                rapImgSzcz.Wyslane = pImg.Wyslij(pImg.PathAvg, pImg.Avg, atrybuty.pngAvg);
                // The return value is true only when this medium upload and the earlier ones
                // all succeeded.
                ilosc = ilosc && rapImgSzcz.Wyslane;
                if (!rapImgSzcz.Wyslane) ErrMsg += pImg.ErrMsg;
                // Transfer grows by the value pImg.FileSize holds after this call, including on
                // failure.
                transfer = transfer + pImg.FileSize;
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            // ilosc here is false if any of the four uploads failed.
            return ilosc;
        }
    }
}
