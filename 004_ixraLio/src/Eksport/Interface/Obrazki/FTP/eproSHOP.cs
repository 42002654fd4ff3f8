/*
 * Uploads only the largest size of one product picture over FTP, named by atrybuty.KluczObcy, into
 * a folder built from the product number. The upload is reported in rapImg.Szczegoly and transfer,
 * and Send returns that single upload's result. DeleteImages throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class eproSHOP : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ERP.pushImg pImg = new ERP.pushImg(this.uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);

            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "EproShop";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            ERP.RapImgSzcz r = new ERP.RapImgSzcz();
            r.Path = pImg.Path;
            r.PNG = atrybuty.pngMax;
            r.Size = pImg.Max.ToString();
            r.Typ = "duże";
            pImg.Id = atrybuty.KluczObcy;


            // Groups products by ten thousand, rounding up: Produkt "12345" gives 2 and "10000"
            // gives 1. A non-numeric Produkt makes decimal.Parse throw.
            int id = (int)Math.Ceiling(decimal.Parse(atrybuty.Produkt) / 10000.0m);

            string produkt = atrybuty.Produkt;
            // Left-pads Produkt with zeros to eight characters, e.g. "12345" becomes "00012345";
            // longer values stay as they are.
            for (int i = 0; produkt.Length < 8; i++)
            {
                produkt = "0" + produkt;
            }

            // For example, Produkt "12345" with Id "7" gives "2/00012345/7".
            string dir = $"{id}/{produkt}/{atrybuty.Id}";
            r.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax, dir);
            if (!r.Wyslane)
                ErrMsg = pImg.ErrMsg;
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);
            return r.Wyslane;
        }
    }
}
