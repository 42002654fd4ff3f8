/*
 * Sends the original product image at the Max size and then one copy per atrybuty.prestaImg entry
 * at that entry's size. Each upload runs in a Task whose Result is read right after Start, so the
 * uploads happen one at a time through one shared pImg. Each upload yields a RapImgSzcz report
 * entry whose SizeKB is added to transfer. Names are Produkt-Id for the original and
 * Produkt-Id-prefix for the copies. A failed upload appends its message to ErrMsg and makes Send
 * return false.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP;
using System;
using System.Collections.Generic;

using System.IO;
using System.Threading.Tasks;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class PrestaShop14 : iFTP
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
            //Tworzenie obiektu RapImgSzcz jest w wyrażeniu lambda
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            // This Id is replaced inside each task before the upload, so it is not the uploaded
            // name.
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
                    pImg.Id = $"{atrybuty.Produkt}-{atrybuty.Id}";
                    imgSzcz.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
                    // The failure branch both appends the message and clears zwrot, so any failure
                    // among all uploads makes the result false.
                    if (!imgSzcz.Wyslane) { ErrMsg += pImg.ErrMsg; zwrot = false; }
                    imgSzcz.SizeKB = pImg.FileSize;
                    return imgSzcz;
                }
                );
            tasks[idx].Start();
            // Result waits for the task, so the entry and its SizeKB are complete before they are
            // recorded and counted in transfer.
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
                    pImg.Id = $"{atrybuty.Produkt}-{atrybuty.Id}-{_zdjecie.prefix}";
                    imgSzcz.Wyslane = pImg.Wyslij(pImg.Path, _zdjecie.size, atrybuty.pngMax);
                    if (!imgSzcz.Wyslane) { ErrMsg += pImg.ErrMsg; zwrot = false; }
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
