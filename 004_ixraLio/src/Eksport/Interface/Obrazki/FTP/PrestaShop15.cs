/*
 * Uploads the original product image and a resized copy per atrybuty.prestaImg entry into a nested
 * directory derived from the characters of atrybuty.Id. Each upload is wrapped in a Task that is
 * started and read through Result before the next one is built, so the uploads happen in sequence
 * on the shared pImg. Each returns a RapImgSzcz entry whose SizeKB is added to transfer. The
 * result is the AND of all uploads, and ErrMsg holds the message of the latest failure only.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using bralaVik;
namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class PrestaShop15 : iFTP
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
            ixraLio.ERP.RapImgSzcz imgSzcz;
            ErrMsg = string.Empty;
            bool zwrot = true;
            var pImg = new ixraLio.ERP.pushImg(uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            pImg.Id = atrybuty.Id;
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "PrestaShop";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            //Czesc ORG
            Task<RapImgSzcz>[] tasks = new Task<RapImgSzcz>[atrybuty.prestaImg.Length + 1];
            int idx = 0;
            tasks[idx] = new Task<RapImgSzcz>(() =>
                {
                    imgSzcz = new RapImgSzcz();
                    imgSzcz.Path = pImg.Path;
                    imgSzcz.PNG = atrybuty.pngMax;
                    imgSzcz.Typ = "org";
                    // Splits the Id into single characters joined by "/". Id "123" gives "1/2/3",
                    // and with the trailing slash added below the upload target becomes "1/2/3/".
                    string _hash = String.Join(@"/", atrybuty.Id.ToCharArray());
                    pImg.Id = atrybuty.Id;
                    // The extra directory argument is what separates this Wyslij call from the
                    // other FTP targets, which pass only path, size and PNG flag.
                    imgSzcz.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax, _hash + "/");
                    zwrot = zwrot && (imgSzcz.Wyslane);
                    // Assigns rather than appends, so a later failure replaces the message of an
                    // earlier one.
                    if (!imgSzcz.Wyslane) ErrMsg = pImg.ErrMsg;
                    imgSzcz.SizeKB = pImg.FileSize;
                    return imgSzcz;
                }
                );
            tasks[idx].Start();
            rapImg.Szczegoly.Add(tasks[idx].Result);
            transfer = transfer + tasks[idx].Result.SizeKB;
            idx = 1;
            //Nowe wymiary
            foreach (var _zdjecie in atrybuty.prestaImg)
            {
                tasks[idx] = new Task<RapImgSzcz>(() =>
                {
                    imgSzcz = new RapImgSzcz();
                    imgSzcz.Path = pImg.Path;
                    imgSzcz.PNG = atrybuty.pngMax;
                    imgSzcz.Size = _zdjecie.size.ToString();
                    imgSzcz.Typ = _zdjecie.prefix;
                    string _hash = String.Join(@"/", atrybuty.Id.ToCharArray());
                    // Resized copies are named Id-prefix, so Id "123" with prefix "home" becomes
                    // "123-home" in the same hashed directory as the original.
                    pImg.Id = $"{atrybuty.Id}-{_zdjecie.prefix}";
                    imgSzcz.Wyslane = pImg.Wyslij(pImg.Path, _zdjecie.size, atrybuty.pngMax, _hash + "/");
                    zwrot = zwrot && (imgSzcz.Wyslane);
                    if (!imgSzcz.Wyslane) ErrMsg = pImg.ErrMsg;
                    imgSzcz.SizeKB = pImg.FileSize;
                    return imgSzcz;
                }
                );
                tasks[idx].Start();
                rapImg.Szczegoly.Add(tasks[idx].Result);
                transfer = transfer + tasks[idx].Result.SizeKB;
                idx++;
            }
            Task[] multiple_T = tasks;
            Task.WaitAll(multiple_T);
            return zwrot;
        }
    }
}
