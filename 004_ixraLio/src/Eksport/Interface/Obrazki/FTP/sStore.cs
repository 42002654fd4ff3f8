/*
 * Uploads one product picture to a shop's server over a shared FTP connection, with one class per
 * shop type that implements iFTP and one settings class, ftpe. Each Send builds a pushImg on uFTP,
 * picks the pixel sizes (a positive imgRozmiar value wins, otherwise the Avg, Min or Max default
 * applies), and sets the file id and target folder that its shop expects. It then calls Wyslij
 * once per size, adds img.FileSize to transfer after each call, and appends RapImgSzcz entries to
 * rapImg.Szczegoly. The caller must set uFTP and atrybuty before calling Send. DeleteImages throws
 * NotSupportedException in every class here.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    /// <summary>
    /// Sends three sizes of the same picture: large, then small, then medium. All three use
    /// atrybuty.Id as the file id and the paths that pushImg supplies.
    /// </summary>
    class sStore : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        /// <summary>
        /// Deleting is not available for this shop type; callers must be ready for
        /// NotSupportedException.
        /// </summary>
        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each upload runs even after an earlier one has failed, so the report always gets three
        /// entries. ErrMsg is cleared first and then collects the message of every failed size.
        /// </summary>
        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            // A positive per-shop size overrides the default. For example, imgRozmiarAvg 0 with
            // Avg 300 gives 300, while imgRozmiarAvg 250 gives 250 whatever Avg is.
            // Convert.ToInt32 on an int returns the value unchanged.
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "osCommerce";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            // The report entry records path, png setting, size and size label for this upload.
            // Wyslane is filled in from the result of Wyslij.
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            // The id is set again before each upload so that every call uploads under the intended
            // name.
            img.Id = atrybuty.Id;
            // Wyslij receives the target path, the pixel size and the png setting for this size,
            // and returns whether the upload succeeded.
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax);
            bool success = RapImgSzczegol.Wyslane;
            if (!success) ErrMsg = img.ErrMsg;
            // FileSize is read right after Wyslij, so each size adds its own byte count to the
            // running transfer total.
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            // A new entry object is needed here; filling the old one again would change the entry
            // already added to the report list.
            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathMin;
            RapImgSzczegol.PNG = atrybuty.pngMin;
            RapImgSzczegol.Size = img.Min.ToString();
            RapImgSzczegol.Typ = "małe";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathMin, img.Min, atrybuty.pngMin);
            success = success && RapImgSzczegol.Wyslane;
            // Messages are appended with no separator, so two failures appear run together in
            // ErrMsg.
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathAvg;
            RapImgSzczegol.PNG = atrybuty.pngAvg;
            RapImgSzczegol.Size = img.Avg.ToString();
            RapImgSzczegol.Typ = "średnie";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathAvg, img.Avg, atrybuty.pngAvg);
            success = success && RapImgSzczegol.Wyslane;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            // The return value is true only when all three uploads succeeded; the failures show
            // in ErrMsg and in the report entries.
            return success;
        }
    }

    /// <summary>
    /// Sends the large size alone, named after the cleaned product name and the foreign key, into a
    /// per-product folder.
    /// </summary>
    class WooCommerce : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "WooCommerce";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            // The report path gets the product folder, but the upload itself goes under the
            // "norvivex" subfolder of that product.
            RapImgSzczegol.Path = img.Path + "/" + atrybuty.Produkt;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            // The id joins the name returned by UsunZnaki and KluczObcy with a dash. If UsunZnaki
            // returns "kubek" and KluczObcy is "42", the id is "kubek-42".
            img.Id = string.Format("{0}-{1}",
                ixraLio.Eksport.Interface.Produkt.Magento2.UsunZnaki(atrybuty.NazwaProduktu, true, true, true), atrybuty.KluczObcy
             );
            // If img.Path is "p" and Produkt is "7", the file goes to "p/norvivex/7", while the
            // report shows "p/7".
            RapImgSzczegol.Wyslane = img.Wyslij(string.Format("{0}/norvivex/{1}", img.Path, atrybuty.Produkt), img.Max, this.atrybuty.pngMax);
            bool success = RapImgSzczegol.Wyslane;
            if (!success) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return success;
        }

        /// <summary>
        /// Explicit interface implementation: it can be called only through an iFTP reference, not
        /// through a WooCommerce variable.
        /// </summary>
        bool iFTP.DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Sends large, medium and small in that order, all under atrybuty.Id. The result chains
    /// through Lduza, Lsrednia and Lmala, so it is true only when all three uploads succeed.
    /// </summary>
    class _peltero : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // inc is fixed at 1, so the inc test in the Lduza line always passes and the large
            // upload result alone decides it.
            int inc = 1;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "oscGold";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax);
            bool Lduza, Lsrednia, Lmala;

            Lduza = (inc == 1) && RapImgSzczegol.Wyslane;
            // ErrMsg was cleared at the start and then collects every failed size's message in
            // upload order.
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;

            rapImg.Szczegoly.Add(RapImgSzczegol);
            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathAvg;
            RapImgSzczegol.PNG = atrybuty.pngAvg;
            RapImgSzczegol.Size = img.Avg.ToString();
            RapImgSzczegol.Typ = "średnie";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathAvg, img.Avg, atrybuty.pngAvg);

            // Once the large upload has failed, Lsrednia is false whatever the medium result. For
            // example, large failed and medium succeeded gives Lsrednia false.
            Lsrednia = Lduza == true ? RapImgSzczegol.Wyslane : false;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);

            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathMin;
            RapImgSzczegol.PNG = atrybuty.pngMin;
            RapImgSzczegol.Size = img.Min.ToString();
            RapImgSzczegol.Typ = "małe";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathMin, img.Min, atrybuty.pngMin);

            // Lmala carries the whole chain: large ok, medium ok, small failed gives false; all
            // three ok gives true.
            Lmala = (Lsrednia == true) && RapImgSzczegol.Wyslane;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;

            rapImg.Szczegoly.Add(RapImgSzczegol);
            return Lmala;
        }
    }

    /// <summary>
    /// Sends large, medium and small, each under its own id built from atrybuty.Id. For Id "15" the
    /// ids are "subiekt_s2s_15", "subiekt_s2s_s_15" and "subiekt_s2s_m_15".
    /// </summary>
    class AMM : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Failures show only in the return value and the report entries. This Send never assigns
        /// ErrMsg, so it keeps whatever value it held before the call.
        /// </summary>
        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            // The large upload uses the id with no size letter; the medium and small uploads
            // replace it before their own Wyslij calls.
            img.Id = string.Format("subiekt_s2s_{0}", atrybuty.Id);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "AMM";
            img.Kwadrat = atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, atrybuty.pngMax);
            // The result of each size is kept apart so the return can combine all three after
            // every upload has run.
            bool Lduza = RapImgSzczegol.Wyslane;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);

            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathAvg;
            RapImgSzczegol.PNG = atrybuty.pngAvg;
            RapImgSzczegol.Size = img.Avg.ToString();
            RapImgSzczegol.Typ = "średnie";
            img.Id = string.Format("subiekt_s2s_s_{0}", atrybuty.Id);
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathAvg, img.Avg, atrybuty.pngAvg);
            bool Lsrednia = RapImgSzczegol.Wyslane;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);

            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathMin;
            RapImgSzczegol.PNG = atrybuty.pngMin;
            RapImgSzczegol.Size = img.Min.ToString();
            RapImgSzczegol.Typ = "małe";
            img.Id = string.Format("subiekt_s2s_m_{0}", atrybuty.Id);
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathMin, img.Min, atrybuty.pngMin);
            transfer += img.FileSize;

            rapImg.Szczegoly.Add(RapImgSzczegol);
            // All three uploads decide the result; each outcome also appears in the report.
            return Lduza && Lsrednia && RapImgSzczegol.Wyslane;
        }
    }

    /// <summary>
    /// Sends the large size under the md5 name into a folder chosen from the length of atrybuty.Id
    /// or from CSCartCatalog. A variant picture is also copied to the variant_image path.
    /// </summary>
    class CSCart : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // uint.TryParse sets isVariant to 0 on failure, so a null, empty, negative or
            // non-numeric VariantId is treated the same as a non-variant.
            uint isVariant = 0;
            uint.TryParse(atrybuty.VariantId, out isVariant);
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "CS-CART";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";

            // img.Id is taken from md5 before atrybuty.Id is rewritten, so the rewrite changes
            // only the folder, not the file name.
            img.Id = atrybuty.md5;
            // This overwrites atrybuty.Id on the shared settings object, and the caller sees the
            // new value after Send. Traces: "12" (length 2 or less) becomes "0"; "1234" with a
            // CSCartCatalog of "9" becomes "9"; "1234" with no catalog becomes "1"; "12345" with
            // no catalog becomes "12". A null Id throws at the Length check.
            if (atrybuty.Id.Length <= 3) atrybuty.Id = "0";
            else if (!string.IsNullOrEmpty(atrybuty.CSCartCatalog)) atrybuty.Id = atrybuty.CSCartCatalog;
            else if (atrybuty.Id.Length == 4) atrybuty.Id = atrybuty.Id.Substring(0, 1).ToString();
            else if (atrybuty.Id.Length > 4) atrybuty.Id = atrybuty.Id.Substring(0, 2).ToString();
            // The folder id is appended with no separator before it. If img.Path is
            // "img/detailed/" and Id is "12", emoPath is "img/detailed/12/".
            string emoPath = string.Format("{0}{1}/", img.Path, atrybuty.Id);
            // A variant picture is uploaded twice: first to the variant_image counterpart of the
            // path, then to the detailed path. Wyslane and FileSize are those of the second
            // upload; a failed first upload adds its error and makes the result false.
            bool wariant = true;
            if (isVariant > 0)
            {
                // Replace changes every occurrence of "detailed" in the path, not just the last
                // folder name.
                wariant = img.Wyslij(emoPath.Replace("detailed", "variant_image"), img.Max, this.atrybuty.pngMax);
                if (!wariant) ErrMsg += img.ErrMsg;
                RapImgSzczegol.Wyslane = img.Wyslij(emoPath, img.Max, this.atrybuty.pngMax);
            }
            else
            {
                RapImgSzczegol.Wyslane = img.Wyslij(emoPath, img.Max, this.atrybuty.pngMax);
            }
            // success needs both uploads for a variant; wariant stays true when no variant upload
            // is made.
            bool success = RapImgSzczegol.Wyslane && wariant;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return success;
        }

    }

    /// <summary>
    /// Sends the large size alone, using PN as the file id. ErrMsg holds the message only when the
    /// upload fails.
    /// </summary>
    class Drupal : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "Drupal";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            // PN is the file name here, unlike most classes in this file, which use Id or md5.
            img.Id = atrybuty.PN;
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax);
            bool success = RapImgSzczegol.Wyslane;
            if (!success) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return success;
        }
    }

    /// <summary>
    /// Sends the large size alone under atrybuty.Id to img.Path, and returns whether that one
    /// upload succeeded.
    /// </summary>
    class e1 : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "e1 Sklep";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax);
            bool success = RapImgSzczegol.Wyslane;
            if (!success) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return success;
        }
    }

    /// <summary>
    /// Sends one upload per entry in prestaImg. Each entry provides the pixel size, the label used
    /// as the report Typ, and an extra path passed to Wyslij. Only Max is set on pushImg; Avg and
    /// Min are left unset.
    /// </summary>
    class editWEBCMS : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            bool success = true;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            // No Convert.ToInt32 here; atrybuty.Max is already an int, so the fallback behaves the
            // same as in the other classes.
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : atrybuty.Max;
            img.Id = atrybuty.Id;
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "editWEB CMS";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            // A null prestaImg throws here. An empty array makes no upload and no report entry,
            // and Send returns true.
            foreach (var s in atrybuty.prestaImg)
            {
                ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
                RapImgSzczegol.Path = img.Path;
                RapImgSzczegol.PNG = atrybuty.pngMax;
                RapImgSzczegol.Size = s.size.ToString();
                RapImgSzczegol.Typ = s.prefix;
                // The id is the trimmed PN, a dash, then Id. PN " AB1 " with Id "7" gives "AB1-7".
                // A null PN throws on Trim.
                img.Id = string.Format("{0}-{1}", atrybuty.PN.Trim(), atrybuty.Id);
                // The fourth argument passes this size's own path to Wyslij, which separates the
                // sizes; every size shares the same file id and base path.
                RapImgSzczegol.Wyslane = img.Wyslij(RapImgSzczegol.Path.ToString(), s.size, this.atrybuty.pngMax, s.path.ToString());
                // success stays false once any size has failed; ErrMsg holds the message of the
                // last failed size.
                success = success && RapImgSzczegol.Wyslane;
                // ErrMsg is replaced rather than appended, so after several failures it holds the
                // message of the last failed size.
                if (!RapImgSzczegol.Wyslane) ErrMsg = img.ErrMsg;
                rapImg.Szczegoly.Add(RapImgSzczegol);
                transfer += img.FileSize;
                RapImgSzczegol = null;
            }

            return success;
        }
    }

    /// <summary>
    /// Sends large, medium and small with the same chained result as _peltero, but each size has
    /// its own id. For Id "55" the ids are "55", "55_m" and "55_s".
    /// </summary>
    class eKalia : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            // With inc at 1, the large upload alone decides Lduza.
            int inc = 1;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "oscGold";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax);
            bool Lduza, Lsrednia, Lmala;
            Lduza = (inc == 1) && RapImgSzczegol.Wyslane;
            // Failure messages replace each other here, so ErrMsg ends with the message of the
            // last failed size.
            if (!RapImgSzczegol.Wyslane) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;

            rapImg.Szczegoly.Add(RapImgSzczegol);
            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathAvg;
            RapImgSzczegol.PNG = atrybuty.pngAvg;
            RapImgSzczegol.Size = img.Avg.ToString();
            RapImgSzczegol.Typ = "średnie";
            img.Id = string.Format("{0}_m", atrybuty.Id);
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathAvg, img.Avg, atrybuty.pngAvg);
            // A failed large upload forces Lsrednia, and so Lmala, to false, even when the later
            // uploads succeed.
            Lsrednia = Lduza == true ? RapImgSzczegol.Wyslane : false;
            if (!RapImgSzczegol.Wyslane) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathMin;
            RapImgSzczegol.PNG = atrybuty.pngMin;
            RapImgSzczegol.Size = img.Min.ToString();
            RapImgSzczegol.Typ = "małe";
            img.Id = string.Format("{0}_s", atrybuty.Id);
            RapImgSzczegol.Wyslane = img.Wyslij(img.PathMin, img.Min, atrybuty.pngMin);

            Lmala = (Lsrednia == true) && RapImgSzczegol.Wyslane;
            if (!RapImgSzczegol.Wyslane) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return Lmala;
        }
    }

    /// <summary>
    /// Per-picture settings that the caller fills in and every Send reads. One instance is shared
    /// with the chosen iFTP object, and CSCart's Send writes back to its Id.
    /// </summary>
    class ftpe
    {
        public int CountDelete { get; set; }
        public int SuccessDelete { get; set; }
        public string NazwaProduktu { get; set; }
        /// <summary>
        /// When a value is greater than zero it overrides the matching Avg, Min or Max default.
        /// Zero or a negative value falls back to the default.
        /// </summary>
        public int imgRozmiarAvg { get; set; }
        public int imgRozmiarMin { get; set; }
        public int imgRozmiarMax { get; set; }
        public int Avg { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        /// <summary>
        /// Used as a file id by several classes and as a folder source by CSCart, which rewrites it
        /// in place. KQS needs at least one character here, or Substring throws.
        /// </summary>
        public string Id { get; set; }
        public string Produkt { get; set; }
        public string PN { get; set; }
        /// <summary>
        /// Used as a file name by CSCart and Magento. Magento reads its first two characters, so it
        /// must be at least two characters long.
        /// </summary>
        public string md5 { get; set; }
        public bool glowne { get; set; }
        public bool imgVM { get; set; }
        public bool imgKwadrat { get; set; }
        /// <summary>
        /// Passed to Wyslij as the png setting for the matching size and copied into the report
        /// entry.
        /// </summary>
        public int pngMax { get; set; }
        public int pngMin { get; set; }
        public int pngAvg { get; set; }
        public string ImgDir { get; set; }
        public string miniaturki { get; set; }
        public string KluczObcy { get; set; }
        /// <summary>
        /// The bitmap is handed to pushImg by reference. No Send here disposes it, so the caller
        /// keeps ownership.
        /// </summary>
        public System.Drawing.Bitmap obrazek { get; set; }
        /// <summary>
        /// The size list for editWEBCMS. Each entry gives size, prefix and path for one upload.
        /// </summary>
        public ixraLio.Eksport.Interface.Obrazki.HTTP.rozmiaryZdjec[] prestaImg { get; set; }
        /// <summary>
        /// Parsed as an unsigned number by CSCart; any value above zero triggers the extra variant
        /// upload.
        /// </summary>
        public string VariantId { get; set; }
        /// <summary>
        /// When non-empty, CSCart uses it as the folder id in place of a prefix of Id, but only
        /// when Id is longer than 3 characters.
        /// </summary>
        public string CSCartCatalog { get; set; }
    }

    /// <summary>
    /// Sends the large size alone under atrybuty.Id. The return value and ErrMsg reflect that
    /// single upload.
    /// </summary>
    class Gekosale : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "Gekosale";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            img.Id = atrybuty.Id;
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax);
            bool success = RapImgSzczegol.Wyslane;
            if (!success) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return success;
        }
    }

    /// <summary>
    /// Sends three sizes, each into a one-character subfolder taken from its id. The large size
    /// uses Id, the medium size Id + "_k" and the small size Id + "_m". The result is chained the
    /// same way as in _peltero.
    /// </summary>
    class KQS : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            int inc = 1;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "KQS";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            img.Id = atrybuty.Id;
            // The subfolder is the first character of the id plus a slash. For Id "123" it is
            // "1/", and the suffixed ids give the same folder. An empty Id throws
            // ArgumentOutOfRangeException.
            string md5Path = string.Format("{0}/", img.Id.Substring(0, 1).ToString());
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax, md5Path);
            bool Lduza, Lsrednia, Lmala;

            Lduza = (inc == 1) && RapImgSzczegol.Wyslane;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;

            rapImg.Szczegoly.Add(RapImgSzczegol);
            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathAvg;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "średnie";
            img.Id = string.Format("{0}_k", atrybuty.Id);
            md5Path = string.Format("{0}/", img.Id.Substring(0, 1).ToString());
            // All three sizes use img.Path as the base and differ by id, pixel size, png setting
            // and subfolder.
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Avg, atrybuty.pngAvg, md5Path);
            Lsrednia = Lduza == true ? RapImgSzczegol.Wyslane : false;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);

            RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.PathAvg;
            RapImgSzczegol.PNG = atrybuty.pngMin;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "małe";
            img.Id = string.Format("{0}_m", atrybuty.Id);
            md5Path = string.Format("{0}/", img.Id.Substring(0, 1).ToString());
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Min, atrybuty.pngMin, md5Path);
            // Lmala is false if any of the three uploads failed, because each step requires the
            // one before it.
            Lmala = (Lsrednia == true) && RapImgSzczegol.Wyslane;
            if (!RapImgSzczegol.Wyslane) ErrMsg += img.ErrMsg;
            transfer += img.FileSize;
            return Lmala;
        }
    }

    /// <summary>
    /// Sends the large size alone, named by md5, into a two-level folder made from the hash's first
    /// two characters.
    /// </summary>
    class Magento : iFTP
    {
        public string ErrMsg { get; set; }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }
        public ixraLio.Eksport.Interface.Obrazki.FTP.ftpe atrybuty { get; set; }
        public string ConnStr { get; set; }

        public bool DeleteImages(List<string> listOfImages)
        {
            throw new NotSupportedException();
        }

        public bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg)
        {
            ErrMsg = string.Empty;
            ixraLio.ERP.pushImg img = new ERP.pushImg(this.uFTP);
            img.Avg = atrybuty.imgRozmiarAvg > 0 ? atrybuty.imgRozmiarAvg : Convert.ToInt32(atrybuty.Avg);
            img.Min = atrybuty.imgRozmiarMin > 0 ? atrybuty.imgRozmiarMin : Convert.ToInt32(atrybuty.Min);
            img.Max = atrybuty.imgRozmiarMax > 0 ? atrybuty.imgRozmiarMax : Convert.ToInt32(atrybuty.Max);
            img.Obrazek = atrybuty.obrazek;
            img.TypWebserwisu = "Magento";
            img.Kwadrat = this.atrybuty.imgKwadrat;
            ERP.RapImgSzcz RapImgSzczegol = new ERP.RapImgSzcz();
            RapImgSzczegol.Path = img.Path;
            RapImgSzczegol.PNG = atrybuty.pngMax;
            RapImgSzczegol.Size = img.Max.ToString();
            RapImgSzczegol.Typ = "duże";
            img.Id = atrybuty.md5;
            // For md5 "ab12..." the subfolder is "a/b/". A null md5 throws NullReferenceException,
            // and one shorter than two characters throws ArgumentOutOfRangeException.
            RapImgSzczegol.Wyslane = img.Wyslij(img.Path, img.Max, this.atrybuty.pngMax, string.Format("{0}/{1}/", atrybuty.md5.Substring(0, 1), atrybuty.md5.Substring(1, 1)));
            bool success = RapImgSzczegol.Wyslane;
            if (!success) ErrMsg = img.ErrMsg;
            transfer += img.FileSize;
            rapImg.Szczegoly.Add(RapImgSzczegol);
            return success;
        }
    }
}
