/*
 * Uploads product images over FTP, with one iFTP class per shop platform; each class turns the
 * settings in atrybuty into one or more pushImg.Wyslij calls over the uFTP connection, one per
 * sized copy, and names each file the way that platform expects. Send builds a fresh pushImg from
 * atrybuty, which holds size limits, the source image, a platform label and a square flag. For
 * each copy Send sets Obrazek.Id, calls Wyslij and appends a RapImgSzcz with the outcome to
 * rapImg.Szczegoly, and in most classes it also adds Obrazek.FileSize to the caller's transfer
 * total. Callers must set uFTP and atrybuty before calling Send, and ErrMsg is cleared at the
 * start of each call. Only PrestaShop16 implements DeleteImages; every other class throws
 * NotSupportedException from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using bralaVik.Rejestry.Helpers;
using System.IO;
using ixraLio.ERP;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    /// <summary>
    /// Strategy dla interfejsu FTP - PrestaShop 1.6
    /// </summary>
    class PrestaShop16 : iFTP // iFTP
    {
        /// <summary>
        /// Cleared at the start of DeleteImages and Send. It then holds an exception message or the
        /// message pushImg reported for a failed upload. In this class each failure assigns rather
        /// than appends, so only the last failure remains.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// FTP connection passed to every pushImg created here. DeleteImages also uses its Path as
        /// the directory to list and as the prefix stripped from listed file paths.
        /// </summary>
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        /// <summary>
        /// Settings read by Send: size limits, source image, Id, the prestaImg variants and the PNG
        /// flags. DeleteImages replaces this with a new ftpe that carries only deletion counts, so
        /// the settings must be assigned again before the next Send.
        /// </summary>
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        /// <summary>
        /// Reset to zero by DeleteImages; nothing in this class sets it otherwise.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Deletes every file in uFTP.Path whose key, in the form built below, is missing from
        /// listOfImages. Returns true once listing and deleting finish, even if some deletions
        /// failed; callers compare atrybuty.CountDelete with atrybuty.SuccessDelete to see how many
        /// went through. Any exception gives false with its message in ErrMsg.
        /// </summary>
        public bool DeleteImages(List<string> listOfImages)
        {
            ErrMsg = string.Empty;
            Count = 0;
            try
            {
                ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
                // Directories are skipped. Each file's key is its path with every occurrence of
                // uFTP.Path removed and then every slash removed, so listOfImages must use that
                // form. E.g. Path /img/p/ and file /img/p/1/2/3/123.jpg give 1/2/3/123.jpg, then
                // 123123.jpg.
                var dirLst = Obrazek.PobierzKatalogi(uFTP.Path).Where(a => !a.IsDirectory && !listOfImages.Contains(a.Path.Replace(uFTP.Path, string.Empty).Replace("/", string.Empty))).ToList();
                if (dirLst != null)
                {
                    atrybuty = new ftpe();
                    // CountDelete is the number of files chosen for deletion, and SuccessDelete
                    // counts those where UsunPlik returned true. E.g. 5 candidates with one
                    // refused deletion give 5 and 4.
                    atrybuty.CountDelete = dirLst.Count;
                    int succes = 0;
                    foreach (var item in dirLst)
                    {
                        // A false result only lowers the success count and does not stop the loop.
                        if (Obrazek.UsunPlik(item.Path, item.Name))
                            succes++;
                    }
                    atrybuty.SuccessDelete = succes;
                }
                return true;
            }
            catch (Exception e)
            {
                // An exception inside the loop ends the pass early; atrybuty may then hold
                // CountDelete without SuccessDelete having been set.
                ErrMsg = e.Message;
                return false;
            }
        }
        /// <summary>
        /// Uploads the original image at the Max limit, then one resized copy per
        /// atrybuty.prestaImg entry, all into a directory built from the characters of atrybuty.Id.
        /// Each outcome goes to rapImg.Szczegoly and its SizeKB is added to transfer.
        /// </summary>
        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            RapImgSzcz rapImgSzcz;
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            // An imgRozmiar value above zero wins; otherwise the general Avg, Min or Max setting
            // is converted to int. E.g. imgRozmiarMax 0 with Max 800 gives 800, and imgRozmiarMax
            // 1200 gives 1200 whatever Max holds. The same fallback appears in the other classes.
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Id = atrybuty.Id;
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "PrestaShop";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            // One slot for the original plus one per prestaImg entry; with three entries the array
            // holds four tasks, and every slot is filled before WaitAll.
            Task<RapImgSzcz>[] tasks = new Task<RapImgSzcz>[atrybuty.prestaImg.Length + 1];
            int i = 0;
            tasks[i] = new Task<RapImgSzcz>(() =>
            {
                rapImgSzcz = new RapImgSzcz();
                rapImgSzcz.Path = Obrazek.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Typ = "org";
                // Joins the single characters of Id with slashes, so Id 123 becomes 1/2/3, and
                // with the trailing slash the last Wyslij argument is 1/2/3/.
                var id = string.Join("/", atrybuty.Id.ToCharArray());
                Obrazek.Id = atrybuty.Id;
                // The original uses the Max limit and the pngMax flag; its report entry leaves
                // Size unset.
                rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max, atrybuty.pngMax, id + "/");
                if (!rapImgSzcz.Wyslane)
                {
                    ErrMsg = Obrazek.ErrMsg;
                }
                // FileSize is read straight after Wyslij, before another upload on the same
                // Obrazek can change it.
                rapImgSzcz.SizeKB = Obrazek.FileSize;
                return rapImgSzcz;
            });
            tasks[i].Start();
            // Reading Result blocks until this task ends, so the tasks run one after another. That
            // keeps the shared Obrazek and the captured rapImgSzcz from being changed by two tasks
            // at once. Starting all the tasks first and reading their results later would let them
            // overwrite each other's Id and FileSize.
            rapImg.Szczegoly.Add(tasks[i].Result);
            transfer = transfer + tasks[i].Result.SizeKB;
            i = 1;
            foreach (var _zdjecie in atrybuty.prestaImg)
            {
                tasks[i] = new Task<RapImgSzcz>(() =>
                {
                    rapImgSzcz = new RapImgSzcz();
                    rapImgSzcz.Path = Obrazek.Path;
                    rapImgSzcz.PNG = atrybuty.pngMax;
                    rapImgSzcz.Size = _zdjecie.size.ToString();
                    rapImgSzcz.Typ = _zdjecie.prefix;
                    var id = string.Join("/", atrybuty.Id.ToCharArray());
                    // A variant's file name is Id, a hyphen and the entry's prefix. E.g. Id 123
                    // with prefix home gives 123-home, stored in the same 1/2/3/ directory at the
                    // entry's size.
                    Obrazek.Id = string.Format("{0}-{1}", atrybuty.Id, _zdjecie.prefix);
                    rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, _zdjecie.size, atrybuty.pngMax, id + "/");
                    if (!rapImgSzcz.Wyslane)
                    {
                        ErrMsg = Obrazek.ErrMsg;
                    }
                    rapImgSzcz.SizeKB = Obrazek.FileSize;
                    return rapImgSzcz;
                });
                tasks[i].Start();
                rapImg.Szczegoly.Add(tasks[i].Result);
                transfer = transfer + tasks[i].Result.SizeKB;
                i++;
            };
            // Every task has already completed because its Result was read above, so this returns
            // at once.
            Task.WaitAll(tasks);
            bool allSend = true;
            // Scans the whole Szczegoly list, so an entry the caller added before this call that
            // is marked not sent also makes the result false.
            foreach (RapImgSzcz item in rapImg.Szczegoly)
            {
                if (!item.Wyslane)
                {
                    allSend = false;
                    break;
                }
            }
            return allSend;
        }
    }

    /// <summary>
    /// Strategy dla interfejsu FTP - osCommerce
    /// </summary>
    class Reszta : iFTP //iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        /// <summary>
        /// Throws NotSupportedException on every call; only PrestaShop16 implements deletion.
        /// </summary>
        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads a single copy at the Max limit, using atrybuty.Id as the file name, and returns
        /// that upload's result. FileSize is added to transfer whether or not the upload succeeded.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "osCommerce";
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

    /// <summary>
    /// Strategy dla interfejsu FTP - Selly.pl
    /// </summary>
    class selly : iFTP // iFTP
    {
        /// <summary>
        /// Wiadomość informująca o błędzie
        /// </summary>
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads five files from one source image into a subdirectory taken from atrybuty.Id,
        /// each call passing atrybuty.ImgDir as the last Wyslij argument. Every upload is attempted
        /// even after a failure. allSend is the AND of all five results, and failure messages are
        /// appended to ErrMsg one after another.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            bool allSend = true;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "selly.pl";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            // Strips the img/products/ part and splits on slashes. E.g. img/products/a/b/123 gives
            // the segments a, b and 123, and the last segment becomes the file id.
            string[] path = atrybuty.Id.Replace("img/products/", "").Split('/');
            var pathImg = string.Empty;
            var id = path.LastOrDefault();
            // Drops the last segment; an Id with no slash leaves no directory segments, so the
            // files go straight into /products/.
            path = path.Take(path.Count() - 1).ToArray();
            foreach (var _path in path)
            {
                pathImg += string.Format("{0}/", _path);
            }
            // For the example above, Path becomes /products/a/b/.
            Obrazek.Path = string.Format("/products/{0}", pathImg);

            RapImgSzcz rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.Path;
            rapImgSzcz.PNG = atrybuty.pngMax;
            rapImgSzcz.Size = Obrazek.Max.ToString();
            rapImgSzcz.Typ = "duże";
            // The base file uses the bare id at the Max limit.
            Obrazek.Id = id;
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max, atrybuty.pngMax, atrybuty.ImgDir);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathAvg;
            rapImgSzcz.PNG = atrybuty.pngAvg;
            rapImgSzcz.Size = Obrazek.Avg.ToString();
            rapImgSzcz.Typ = "max";
            Obrazek.Id = string.Format("{0}_max", id);
            // The _max and _org copies both use ten times the Max limit with pngMax, so Max 800
            // gives 8000, and both go to Obrazek.Path.
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max * 10, atrybuty.pngMax, atrybuty.ImgDir);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathAvg;
            rapImgSzcz.PNG = atrybuty.pngAvg;
            rapImgSzcz.Size = Obrazek.Avg.ToString();
            rapImgSzcz.Typ = "org";
            Obrazek.Id = string.Format("{0}_org", id);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max * 10, atrybuty.pngMax, atrybuty.ImgDir);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathAvg;
            rapImgSzcz.PNG = atrybuty.pngAvg;
            rapImgSzcz.Size = Obrazek.Avg.ToString();
            rapImgSzcz.Typ = "średnie";
            Obrazek.Id = string.Format("{0}_med", id);
            // The _med copy uses the Avg limit and pngAvg.
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Avg, atrybuty.pngAvg, atrybuty.ImgDir);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);


            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathMin;
            rapImgSzcz.PNG = atrybuty.pngMin;
            rapImgSzcz.Size = Obrazek.Min.ToString();
            rapImgSzcz.Typ = "małe";
            Obrazek.Id = string.Format("{0}_min", id);
            // The _min copy uses the Min limit and pngMin; like the others it still goes to
            // Obrazek.Path.
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Min, atrybuty.pngMin, atrybuty.ImgDir);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            return allSend;
        }
    }

    /// <summary>
    /// Strategy dla interfejsu FTP - Shoper
    /// </summary>
    class Shoper : iFTP //iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A single upload at the Max limit, whose file name is atrybuty.Id behind a fixed prefix;
        /// returns that one result.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Id = string.Format("subiekt_s2s_{0}", atrybuty.Id);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "shoper";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            RapImgSzcz rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.Path;
            rapImgSzcz.PNG = atrybuty.pngMax;
            rapImgSzcz.Size = Obrazek.Max.ToString();
            rapImgSzcz.Typ = "duże";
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


    #region class ShopGold
    /// <summary>
    /// Strategy dla interfejsu FTP - ShopGold
    /// </summary>
    class ShopGold : iFTP //iFTP
    {
        /// <summary>
        /// Wiadomość informująca o błędzie
        /// </summary>
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same single-upload flow as the osCommerce strategy: atrybuty.Id at the Max limit, with
        /// only that upload's result returned.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "shopGold";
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
    #endregion
    #region class Tolus

    /// <summary>
    /// Strategy dla interfejsu FTP - Tolus
    /// </summary>
    class Tolus : iFTP //iFTP
    {
        /// <summary>
        /// Wiadomość informująca o błędzie
        /// </summary>
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads one file per atrybuty.prestaImg entry into Obrazek.Path, named by the entry's
        /// path and sized by the entry's size, always with pngMax. Every entry is attempted, and an
        /// empty prestaImg returns true with nothing added.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            bool allSend = true;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);

            // Only the Max limit is configured here, because each upload takes its size from its
            // prestaImg entry.
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);

            //dodatkowe
            Obrazek.Id = atrybuty.Id;
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "Tolus";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            foreach (var _zdjecie in atrybuty.prestaImg)
            {
                RapImgSzcz rapImgSzcz = new RapImgSzcz();
                rapImgSzcz.Path = Obrazek.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = _zdjecie.size.ToString();
                rapImgSzcz.Typ = _zdjecie.prefix;
                // The entry's path becomes the whole file name, replacing the Id set above.
                Obrazek.Id = string.Format("{0}", _zdjecie.path.ToString());
                rapImgSzcz.Wyslane = Obrazek.Wyslij(rapImgSzcz.Path.ToString(), _zdjecie.size, atrybuty.pngMax);
                allSend = allSend && rapImgSzcz.Wyslane;
                if (!rapImgSzcz.Wyslane)
                {
                    // Each failure overwrites ErrMsg, so only the last message remains, while
                    // allSend still records every failure.
                    ErrMsg = Obrazek.ErrMsg;
                }
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            return allSend;
        }
    }
    #endregion

    #region class Venti
    /// <summary>
    /// Strategy dla interfejsu FTP - Venti
    /// </summary>
    class Venti : iFTP //iFTP
    {
        /// <summary>
        /// Wiadomość informująca o błędzie
        /// </summary>
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads three copies named from atrybuty.KluczObcy: KluczObcy_large to Path at Max with
        /// pngMax, the plain KluczObcy to PathAvg at Avg with pngAvg, and KluczObcy_mini to PathMin
        /// at Min with pngMin. E.g. KluczObcy 55 gives 55_large, 55 and 55_mini. Each copy is
        /// attempted regardless of earlier failures.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "Venti";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            RapImgSzcz rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.Path;
            rapImgSzcz.PNG = atrybuty.pngMax;
            rapImgSzcz.Size = Obrazek.Max.ToString();
            rapImgSzcz.Typ = "duże";
            Obrazek.Id = string.Format("{0}_large", atrybuty.KluczObcy);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max, atrybuty.pngMax);
            // allSend starts from the first result and is ANDed with the second one.
            bool allSend = rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg = Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathAvg;
            rapImgSzcz.PNG = atrybuty.pngAvg;
            rapImgSzcz.Size = Obrazek.Avg.ToString();
            rapImgSzcz.Typ = "średnie";
            Obrazek.Id = string.Format("{0}", atrybuty.KluczObcy);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathAvg, Obrazek.Avg, atrybuty.pngAvg);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                // Appends to any message the large copy already left.
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathMin;
            rapImgSzcz.PNG = atrybuty.pngMin;
            rapImgSzcz.Size = Obrazek.Min.ToString();
            rapImgSzcz.Typ = "małe";
            Obrazek.Id = string.Format("{0}_mini", atrybuty.KluczObcy);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathMin, Obrazek.Min, atrybuty.pngMin);
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg = Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);
            // The returned value reflects all three uploads.
            return allSend && rapImgSzcz.Wyslane;
        }
    }


    #endregion

    #region class VirtueMart

    /// <summary>
    /// Strategy dla interfejsu FTP - VirtueMart
    /// </summary>
    class VirtueMart : iFTP //iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads the full-size image and one small image. The folder and name of the small image
        /// depend on atrybuty.miniaturki, imgVM and glowne.
        /// </summary>
        public bool Send(ref long transfer, ref RapImg rapImg)
        {
            ErrMsg = string.Empty;
            bool allSend = true;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "VirtueMart";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            RapImgSzcz rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.Path;
            rapImgSzcz.PNG = atrybuty.pngMax;
            rapImgSzcz.Size = Obrazek.Max.ToString();
            rapImgSzcz.Typ = "duże";
            // The full-size file is named with the plain Id at the Max limit, and its failure
            // message is appended to ErrMsg.
            Obrazek.Id = atrybuty.Id;
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max, atrybuty.pngMax);
            allSend = allSend && rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg += Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathMin;
            rapImgSzcz.PNG = atrybuty.pngMin;
            rapImgSzcz.Size = Obrazek.Min.ToString();
            rapImgSzcz.Typ = "małe";
            // Thumbnail mode is on when miniaturki is the string 1 or imgVM is true. With the mode
            // on and glowne false, the file Id_100x100 goes to PathMin plus resized/. With the
            // mode on and glowne true, or with the mode off, the file m_Id goes directly into
            // PathMin.
            if ((atrybuty.miniaturki == "1" || atrybuty.imgVM))
            {
                if (!atrybuty.glowne)
                {
                    Obrazek.Id = string.Format("{0}_100x100", atrybuty.Id);
                    rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathMin + "resized/", Obrazek.Min, atrybuty.pngMin);
                    allSend = allSend && rapImgSzcz.Wyslane;
                    if (!rapImgSzcz.Wyslane)
                    {
                        ErrMsg += Obrazek.ErrMsg;
                    }
                }
                else
                {
                    Obrazek.Id = string.Format("m_{0}", atrybuty.Id);
                    rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathMin, Obrazek.Min, atrybuty.pngMin);
                    allSend = allSend && rapImgSzcz.Wyslane;
                    if (!rapImgSzcz.Wyslane)
                    {
                        ErrMsg += Obrazek.ErrMsg;
                    }
                }
            }
            else
            {
                Obrazek.Id = string.Format("m_{0}", atrybuty.Id);
                rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathMin, Obrazek.Min, atrybuty.pngMin);
                allSend = allSend && rapImgSzcz.Wyslane;
                if (!rapImgSzcz.Wyslane)
                {
                    ErrMsg += Obrazek.ErrMsg;
                }
            }
            // Adds the FileSize of the small image's upload; the full-size upload's size was added
            // above.
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);
            return allSend;
        }
    }


    #endregion

    #region class Xann

    /// <summary>
    /// Strategy dla interfejsu FTP - Xann
    /// </summary>
    class Xann : iFTP //iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads large_, medium_ and small_ copies named after atrybuty.md5 into Path, PathAvg
        /// and PathMin at the Max, Avg and Min limits. An empty string is passed as the last Wyslij
        /// argument. E.g. md5 abc gives large_abc, medium_abc and small_abc.
        /// </summary>
        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);
            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "xann";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            RapImgSzcz rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.Path;
            rapImgSzcz.PNG = atrybuty.pngMax;
            rapImgSzcz.Size = Obrazek.Max.ToString();
            rapImgSzcz.Typ = "duże";
            Obrazek.Id = string.Format("large_{0}", atrybuty.md5);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, Obrazek.Max, atrybuty.pngMax, string.Empty);
            // allSend covers the first upload here and takes in the second one below.
            bool allSend = rapImgSzcz.Wyslane;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg = Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);

            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathAvg;
            rapImgSzcz.PNG = atrybuty.pngAvg;
            rapImgSzcz.Size = Obrazek.Avg.ToString();
            rapImgSzcz.Typ = "średnie";
            Obrazek.Id = string.Format("medium_{0}", atrybuty.md5);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathAvg, Obrazek.Avg, atrybuty.pngAvg, string.Empty);
            allSend = allSend && rapImgSzcz.Wyslane;
            transfer = transfer + Obrazek.FileSize;
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg = Obrazek.ErrMsg;
            }
            rapImg.Szczegoly.Add(rapImgSzcz);


            rapImgSzcz = new RapImgSzcz();
            rapImgSzcz.Path = Obrazek.PathMin;
            rapImgSzcz.PNG = atrybuty.pngMin;
            rapImgSzcz.Size = Obrazek.Min.ToString();
            rapImgSzcz.Typ = "małe";
            Obrazek.Id = string.Format("small_{0}", atrybuty.md5);
            rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.PathMin, Obrazek.Min, atrybuty.pngMin, string.Empty);
            if (!rapImgSzcz.Wyslane)
            {
                ErrMsg = Obrazek.ErrMsg;
            }
            transfer = transfer + Obrazek.FileSize;
            rapImg.Szczegoly.Add(rapImgSzcz);
            // All three uploads decide the result; details show in Szczegoly
            // and ErrMsg.
            return allSend && rapImgSzcz.Wyslane;
        }
    }

    #endregion

    #region class YellowShop
    /// <summary>
    /// Strategy dla interfejsu FTP - Yellow Shop
    /// </summary>
    class YellowShop : iFTP //iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }

        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uploads one file per prestaImg entry into Obrazek.Path at the entry's size with pngMax.
        /// It continues after failures and appends each failure message to ErrMsg. An empty
        /// prestaImg returns true with nothing added.
        /// </summary>
        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            bool allSend = true;

            ixraLio.ERP.pushImg Obrazek = new pushImg(uFTP);

            Obrazek.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            Obrazek.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            Obrazek.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);

            //dodatkowe
            Obrazek.Id = atrybuty.Id;
            Obrazek.Obrazek = atrybuty.obrazek;
            Obrazek.TypWebserwisu = "Yellow Shop";
            Obrazek.Kwadrat = atrybuty.imgKwadrat;

            foreach (var _zdjecie in atrybuty.prestaImg)
            {
                RapImgSzcz rapImgSzcz = new RapImgSzcz();
                rapImgSzcz.Path = Obrazek.Path;
                rapImgSzcz.PNG = atrybuty.pngMax;
                rapImgSzcz.Size = _zdjecie.size.ToString();
                rapImgSzcz.Typ = _zdjecie.prefix;
                // The file name joins Id, Produkt and md5 with underscores and then adds the
                // entry's prefix directly. E.g. Id 12, Produkt 7, md5 ab and prefix -home give
                // 12_7_ab-home.
                Obrazek.Id = string.Format("{0}_{1}_{2}{3}",
                    atrybuty.Id,
                    atrybuty.Produkt,
                    atrybuty.md5,
                    _zdjecie.prefix);
                rapImgSzcz.Wyslane = Obrazek.Wyslij(Obrazek.Path, _zdjecie.size, atrybuty.pngMax);
                // allSend turns false on the first failed entry and stays false for the rest of
                // the loop.
                allSend = allSend && rapImgSzcz.Wyslane;
                if (!rapImgSzcz.Wyslane)
                {
                    ErrMsg += Obrazek.ErrMsg;
                }
                rapImg.Szczegoly.Add(rapImgSzcz);
                rapImgSzcz = null;
            }
            return allSend;
        }
    }
    #endregion


}
