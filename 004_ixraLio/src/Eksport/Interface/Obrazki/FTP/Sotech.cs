/*
 * Uploads one product picture over FTP in three sizes, to pImg.Path, pImg.PathAvg and
 * pImg.PathMin, wrapping each upload in a Task that returns its ERP.RapImgSzcz report entry. Every
 * entry is added to rapImg.Szczegoly and its SizeKB added to transfer. Send returns false if any
 * entry in that list is not marked sent, and DeleteImages throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class Sotech : iFTP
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
            pImg.Id = atrybuty.Id;
            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "PrestaShop";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            Task<ERP.RapImgSzcz>[] tasks = new Task<ERP.RapImgSzcz>[3];
            int i = 0;
            foreach (string katalog in new List<string>() { pImg.Path, pImg.PathAvg, pImg.PathMin })
            {
                tasks[i] = new Task<ERP.RapImgSzcz>(() =>
                {
                    ERP.RapImgSzcz r = new ERP.RapImgSzcz();
                    // Every size is recorded under pImg.Path and sent with the pngMax flag,
                    // whichever folder it goes to.
                    r.Path = pImg.Path;
                    r.PNG = atrybuty.pngMax;
                    // The size is chosen by comparing the folder with PathAvg first, then PathMin.
                    // If two of the paths were equal, Avg would win over Min and Max.
                    if (katalog == pImg.PathAvg)
                        r.Size = pImg.Avg.ToString();
                    else if (katalog == pImg.PathMin)
                        r.Size = pImg.Min.ToString();
                    else
                        r.Size = pImg.Max.ToString();
                    pImg.Id = atrybuty.Id;
                    r.Wyslane = pImg.Wyslij(katalog, int.Parse(r.Size), atrybuty.pngMax);
                    if (!r.Wyslane)
                        ErrMsg = pImg.ErrMsg;
                    r.SizeKB = pImg.FileSize;
                    return r;
                });
                tasks[i].Start();
                // Reading Result right after Start blocks until that upload ends. The three
                // uploads therefore run one after another on the shared pImg, and WaitAll below
                // finds them already finished.
                rapImg.Szczegoly.Add(tasks[i].Result);
                transfer += tasks[i].Result.SizeKB;
                i++;
            }
            Task[] t = tasks;
            Task.WaitAll(t);
            bool sukces = true;
            // The check covers every entry in rapImg.Szczegoly, including any the list held before
            // this call.
            foreach (ERP.RapImgSzcz s in rapImg.Szczegoly)
            {
                if (!s.Wyslane)
                {
                    sukces = false;
                    break;
                }
            }
            return sukces;
        }
    }
}
