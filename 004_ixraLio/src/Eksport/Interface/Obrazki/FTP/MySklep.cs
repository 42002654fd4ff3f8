/*
 * Pushes one product picture to a shop over FTP in four sizes through one ERP.pushImg built from
 * uFTP. Each upload fills an ERP.RapImgSzcz report entry, adds it to rapImg.Szczegoly, adds
 * pImg.FileSize to transfer and, on failure, appends pImg.ErrMsg to ErrMsg. Send returns true only
 * when all four uploads succeed, and uFTP and atrybuty must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class MySklep : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }

        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }
        /// <summary>
        /// Deletion is not offered by this uploader; any call throws NotSupportedException.
        /// </summary>
        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // NOK stays 1, so sukces below simply takes the result of the first upload.
            int NOK = 1;
            ERP.pushImg pImg = new ERP.pushImg(this.uFTP);
            // A configured size above 0 wins; otherwise the value is converted from atrybuty, e.g.
            // imgRozmiarAvg 0 with Avg holding 300 gives 300.
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);

            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "oscGold";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            ERP.RapImgSzcz r = new ERP.RapImgSzcz();
            r.Path = pImg.Path;
            r.PNG = atrybuty.pngMax;
            r.Size = pImg.Max.ToString();
            r.Typ = "duże";
            pImg.Id = atrybuty.Id;
            // The largest size goes straight into pImg.Path; the later sizes go into the midi/,
            // mini/ and micro/ subfolders of that same path.
            r.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
            bool sukces = NOK == 0 ? false : r.Wyslane;
            if (!r.Wyslane)
                ErrMsg += pImg.ErrMsg;
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);
            r = new ERP.RapImgSzcz();
            r.Path = pImg.PathAvg;
            r.PNG = atrybuty.pngAvg;
            r.Size = pImg.Avg.ToString();
            r.Typ = "średnie";
            pImg.Id = atrybuty.Id;
            r.Wyslane = pImg.Wyslij(pImg.Path + "midi/", pImg.Avg, atrybuty.pngAvg);
            // Success is chained, so sukces_l, sukces_r and sukces_m each stay false once any
            // earlier upload has failed.
            bool sukces_l = sukces ? r.Wyslane : false;
            if (!r.Wyslane)
                ErrMsg += pImg.ErrMsg;
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);
            r = new ERP.RapImgSzcz();
            r.Path = pImg.PathMin;
            r.PNG = atrybuty.pngMin;
            r.Size = pImg.Min.ToString();
            r.Typ = "małe";
            pImg.Id = atrybuty.Id;
            r.Wyslane = pImg.Wyslij(pImg.Path + "mini/", pImg.Min, atrybuty.pngMin);
            bool sukces_r = sukces_l ? r.Wyslane : false;
            if (!r.Wyslane)
                ErrMsg += pImg.ErrMsg;
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);

            // This fourth entry repeats the small size, the pngMin flag and the PathMin report
            // path, and only its upload folder micro/ differs.
            r = new ERP.RapImgSzcz();
            r.Path = pImg.PathMin;
            r.PNG = atrybuty.pngMin;
            r.Size = pImg.Min.ToString();
            r.Typ = "małe";
            pImg.Id = atrybuty.Id;
            r.Wyslane = pImg.Wyslij(pImg.Path + "micro/", pImg.Min, atrybuty.pngMin);
            bool sukces_m = sukces_r && r.Wyslane ? r.Wyslane : false;
            if (!r.Wyslane)
                ErrMsg += pImg.ErrMsg;
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);
            return sukces_m;

        }
    }
}
