/*
 * Uploads one product picture over FTP in three sizes. Each size goes first into a nested folder
 * built from single characters of atrybuty.Id and then plainly into that size's base path. The
 * large size is named by atrybuty.md5; medium and small are named by the lowercase MD5 hex of that
 * value. generatePath shortens atrybuty.Id in place, so Send leaves atrybuty.Id changed for the
 * caller.
 */
using bralaVik.Rejestry.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    class cStore : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool Send(ref long transfer, ref ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // Send returns this flag, so it is true only when all six uploads succeed; each
            // failure also appends pImg.ErrMsg to ErrMsg.
            bool error = true;// nie było błędu
            ERP.pushImg pImg = new ERP.pushImg(this.uFTP);
            pImg.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            pImg.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            pImg.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);

            pImg.Obrazek = atrybuty.obrazek;
            pImg.TypWebserwisu = "CS-CART";
            pImg.Kwadrat = atrybuty.imgKwadrat;
            ERP.RapImgSzcz r = new ERP.RapImgSzcz();
            r.Path = pImg.Path;
            r.PNG = atrybuty.pngMax;
            r.Size = pImg.Max.ToString();
            r.Typ = "duże";
            pImg.Id = atrybuty.md5;
            // For example, an Id of "12345" is cut to "12" and sciezka becomes "1/2", so the file
            // goes under "1/2/".
            generatePath();
            var sciezka = string.Join("/", atrybuty.Id.ToCharArray());
            r.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax, sciezka.ToString() + "/");
            if (!r.Wyslane)
            {
                error = false;
                ErrMsg += pImg.ErrMsg;
            }
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);
            // This plain upload reuses r, and r is then added to the list a second time. Both list
            // slots point to one object holding this later result, while transfer is counted for
            // both uploads.
            r.Wyslane = pImg.Wyslij(pImg.Path, pImg.Max, atrybuty.pngMax);
            if (!r.Wyslane)
            {
                error = false;
                ErrMsg += pImg.ErrMsg;
            }
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);

            r = new ERP.RapImgSzcz();
            r.Path = pImg.Path;
            r.PNG = atrybuty.pngAvg;
            r.Size = pImg.Avg.ToString();
            r.Typ = "średnie";
            // The medium name is the MD5 of md5. Stored back in atrybuty.Id it is 32 hex
            // characters, so generatePath keeps the first two; a hash starting "ab" gives folder
            // "a/b/".
            pImg.Id = createMD5(atrybuty.md5).ToLower();
            atrybuty.Id = pImg.Id;
            generatePath();
            sciezka = string.Join("/", atrybuty.Id.ToCharArray());
            r.Wyslane = pImg.Wyslij(pImg.PathAvg, pImg.Avg, atrybuty.pngAvg, sciezka.ToString() + "/");
            if (!r.Wyslane)
            {
                error = false;
                ErrMsg += pImg.ErrMsg;
            }
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);

            r.Wyslane = pImg.Wyslij(pImg.PathAvg, pImg.Avg, atrybuty.pngAvg);
            if (!r.Wyslane)
            {
                error = false;
                ErrMsg += pImg.ErrMsg;
            }
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);

            r = new ERP.RapImgSzcz();
            r.Path = pImg.Path;
            r.PNG = atrybuty.pngMin;
            r.Size = pImg.Min.ToString();
            r.Typ = "małe";
            // The small size gets the same hashed name, and sciezka is not rebuilt, so it lands in
            // the same character folder as the medium one.
            pImg.Id = createMD5(atrybuty.md5).ToLower();
            // The folder upload result is checked before the plain upload reuses r.
            r.Wyslane = pImg.Wyslij(pImg.PathMin, pImg.Min, atrybuty.pngMin, sciezka.ToString() + "/");
            if (!r.Wyslane)
            {
                error = false;
                ErrMsg += pImg.ErrMsg;
            }
            r.Wyslane = pImg.Wyslij(pImg.PathMin, pImg.Min, atrybuty.pngMin);
            if (!r.Wyslane)
            {
                error = false;
                ErrMsg += pImg.ErrMsg;
            }
            // Unlike the other sizes, the small one adds transfer and a report entry only once,
            // after the plain upload. Its r.Wyslane holds only the plain upload's result.
            transfer += pImg.FileSize;
            rapImg.Szczegoly.Add(r);


            return error;
        }
        /// <summary>
        /// Cuts atrybuty.Id to the folder seed: "0" for up to three characters, the first character
        /// for four, and the first two for more. For example, "987" becomes "0", "9876" becomes "9"
        /// and "98765" becomes "98".
        /// </summary>
        private void generatePath()
        {
            //Twój obrazek na pewno ma ścieżkę do pliku 8/3/d73cfc92bc548fee34ed860a987c1c63.png

            //Pierwszy folder katalogu zdjęcia to 0 jeżeli plik ma mniej niż 3 litery. Jeżeli dłużej to rosną kolejne fodlery do wyliczenia sciezki
            if (atrybuty.Id.Length <= 3)
                atrybuty.Id = "0";
            else if (atrybuty.Id.Length == 4)
                atrybuty.Id = atrybuty.Id.Substring(0, 1);
            else if (atrybuty.Id.Length > 4)
                atrybuty.Id = atrybuty.Id.Substring(0, 2);
        }

        private string createMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // ASCII encoding turns any non-ASCII character into '?', so inputs that differ
                // only there hash alike.
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // X2 writes two uppercase hex digits per byte, giving 32 characters; Send
                    // lowercases them before use.
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Deletion is not offered by this uploader; any call throws NotSupportedException.
        /// </summary>
        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }
    }
}
