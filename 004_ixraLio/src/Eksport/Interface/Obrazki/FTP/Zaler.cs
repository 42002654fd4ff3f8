using System;
using System.Collections.Generic;
using ixraLio.ERP;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    /// <summary>
    /// FTP upload for zaler.pl: one picture at the large size, named by the product's id, into the
    /// FTP folder of the settings.
    /// </summary>
    class Zaler : iFTP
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
            pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "zaler.pl";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            RapImgSzcz rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.Path;
            rapImgSzcz.PNG = atrybuty.pngMax;
            rapImgSzcz.Size = Obrazek.Max.ToString();
            rapImgSzcz.Typ = "duże";
            Obrazek.Id = atrybuty.Id;
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max, atrybuty.pngMax);
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg = Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);
            return rapImgSzcz.Wyslane;
        }
    }
}
