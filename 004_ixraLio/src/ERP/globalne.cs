/*
 * Defines XML-serializable report and envelope types, and pushImg, which renders a Bitmap to a
 * temporary file and uploads, lists or deletes files on an FTP, FTPS or SFTP server through
 * objekty.ftpconnect. A pushImg is built from FTP settings, and the Wyslij overloads use the
 * Obrazek, Id and Kwadrat values set on it beforehand. Wyslij renders through makeMiniatura,
 * records FileSize, uploads the file as Id plus .jpg and deletes the temporary file. Each public
 * FTP method builds its own ftpconnect from the stored settings. The report classes and the paczka
 * and zamowienia envelopes only carry data, and their attributes fix the XML names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using System.Threading.Tasks;
using System.Linq;

namespace ixraLio.ERP
{
    /// <summary>
    /// Root paczka element whose produkty array holds item objects written as produkt elements.
    /// </summary>
    [Serializable()]
    [XmlRoot("paczka")]
    public class paczka
    {
        private ArrayList produkty = new ArrayList();

        [XmlArray("produkty")]
        [XmlArrayItem("produkt", typeof(ixraLio.ERP.item))]
        public ArrayList Produkty
        {
            get { return produkty; }
            // Assigning Produkty appends the assigned value to the existing list instead of
            // replacing it. The same pattern holds for every ArrayList property in this file.
            set { produkty.Add(value); }
        }
    }

    /// <summary>
    /// Connection settings are fixed by the constructor and have no public setters. Only the image,
    /// its Id, the paths and the sizes can be changed afterwards.
    /// </summary>
    public class pushImg
    {
        private string typWebserwisu;
        private bool kwadrat;
        /// <summary>
        /// Defaults of 500, 250 and 50 hold until a caller sets Max, Avg or Min.
        /// </summary>
        private int max = 500;
        private int avg = 250;
        private int min = 50;
        private string Host = string.Empty;
        private string User = string.Empty; //Nazwa użytkownika serwera FTP
        private string Pwd = string.Empty;//Hasło dostępu do serwera FTP
        private string path = string.Empty;
        /// <summary>
        /// 21 is the standard FTP control port, and the constructor restores it when the settings
        /// give 0.
        /// </summary>
        private int port = 21;
        private string pathMin = string.Empty;
        private string pathAvg = string.Empty;
        private Bitmap obrazek;
        private string id = string.Empty;
        private string errMsg;
        private string soft = string.Empty;
        private bool usePasive;
        private bool useSFTP;
        private bool useSSL;

        public int Max {
            get { return max; }
            set { max = value; }
        }
        public int Avg {
            get { return avg; }
            set { avg = value; }
        }
        public int Min {
            get { return min; }
            set { min = value; }
        }
        public string TypWebserwisu {
            get { return typWebserwisu; }
            set { typWebserwisu = value; }
        }
        public bool Kwadrat {
            get { return kwadrat; }
            set { kwadrat = value; }
        }
        public string Path {
            get { return path; }
            set { path = value; }
        }
        public string PathMin {
            get { return pathMin; }
            set { pathMin = value; }
        }
        public string PathAvg {
            get { return pathAvg; }
            set { pathAvg = value; }
        }
        public Bitmap Obrazek {
            get { return obrazek; }
            set { obrazek = value; }
        }
        public string Id {
            get { return id; }
            set { id = value; }
        }
        public string ErrMsg {
            get;
            private set;
        }
        //Rozmiar przesłanego pliku
        public long FileSize {
            get;
            set;
        }

        /// <summary>
        /// Copies each setting once, so later changes to uFTP do not reach this instance.
        /// </summary>
        public pushImg(bralaVik.Rejestry.Helpers.FTP uFTP)
        {
            Host = uFTP.Host;
            Pwd = uFTP.Pwd;
            User = uFTP.User;
            path = uFTP.Path;
            pathMin = uFTP.PathMin;
            pathAvg = uFTP.PathAvg;
            usePasive = uFTP.Pasive;
            port = uFTP.Port;
            // Type picks the protocol: SFTP sets useSFTP, FTPS sets useSSL, and any other value,
            // null included, leaves both false for plain FTP.
            switch (uFTP.Type)
            {
                case "SFTP":
                    useSFTP = true;
                    useSSL = false;
                    break;
                case "FTPS":
                    useSFTP = false;
                    useSSL = true;
                    break;
                default:
                    useSFTP = false;
                    useSSL = false;
                    break;
            }
            if (port == 0)
                port = 21;
        }

        /// <summary>
        /// Returns true only when rendering succeeded and UploadImg accepted the file. If rendering
        /// fails, FileSize is 0, nothing is uploaded and ErrMsg holds the render message.
        /// </summary>
        public bool Wyslij(string _sciezka, int _rozmiar, int typeImages)
        {
            ErrMsg = string.Empty;
            bool __ret = false;
            // GetTempFileName creates an empty file on disk, which is why each exit path below
            // checks for it and deletes it.
            string __temp = System.IO.Path.GetTempFileName().ToString();
            // makeMiniatura reports failure only through ErrMsg, so the check that follows relies
            // on ErrMsg having been cleared above.
            makeMiniatura(__temp, _rozmiar, typeImages);
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                FileSize = 0;
                if (File.Exists(__temp))
                    File.Delete(__temp);
                return false;
            }
            if (File.Exists(__temp))
            {
                // The file exists from the temp-name step, so FileSize is always read from it
                // here.
                FileSize = new FileInfo(__temp).Length;
            }
            else
            {
                FileSize = 0;
            }
            objekty.ftpconnect ftp = new objekty.ftpconnect();
            ftp.Host = Host;
            ftp.Password = Pwd;
            ftp.User = User;
            ftp.Katalog_img = _sciezka;
            ftp.Port = port;
            ftp.UsePasive = usePasive;
            ftp.UseSFTP = useSFTP;
            ftp.UseSSL = useSSL;
            // The remote name is Id plus .jpg whatever typeImages is, so an empty Id uploads a
            // file named .jpg.
            if (ftp.UploadImg(__temp, "", id + ".jpg"))
            {
                __ret = true;
            }
            else
            {
                __ret = false;
                ErrMsg = "Błąd podczas wgrywania obrazków na serwer FTP. Zdjęcie : " + _sciezka + id + ".jpg. Opis błędu: " + ftp.Error;
            }
            ftp = null;
            if (File.Exists(__temp))
                File.Delete(__temp);
            return __ret;
        }
        /// <summary>
        /// Follows the three-argument overload step by step, but uploads with UploadImg2 and passes
        /// _path to it.
        /// </summary>
        public bool Wyslij(string _sciezka, int _rozmiar, int typeImages, string _path)
        {
            ErrMsg = string.Empty;
            bool __ret = false;
            string __temp = System.IO.Path.GetTempFileName().ToString();
            makeMiniatura(__temp, _rozmiar, typeImages);
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                FileSize = 0;
                if (File.Exists(__temp))
                    File.Delete(__temp);
                return false;
            }
            if (File.Exists(__temp))
            {
                FileSize = new FileInfo(__temp).Length;
            }
            else
            {
                FileSize = 0;
            }
            objekty.ftpconnect ftp = new objekty.ftpconnect();
            ftp.Host = Host;
            ftp.Password = Pwd;
            ftp.User = User;
            ftp.Katalog_img = _sciezka;
            ftp.Port = port;
            ftp.UsePasive = usePasive;
            ftp.UseSFTP = useSFTP;
            ftp.UseSSL = useSSL;
            if (ftp.UploadImg2(__temp, _path, id + ".jpg"))
            {
                __ret = true;
            }
            else
            {
                ErrMsg = "Błąd podczas wgrywania obrazków na serwer FTP. Zdjęcie : " + _sciezka + id + ".jpg. Opis błędu: " + ftp.Error;
            }
            ftp = null;
            if (File.Exists(__temp))
                File.Delete(__temp);
            return __ret;

        }
        /// <summary>
        /// Resizes an image file and writes it to _plikOut, passing png true as 1 and false as 0.
        /// Every exception is caught and ignored, so the returned path is the same whether or not
        /// the file was written.
        /// </summary>
        public static string makeMiniatura2(string _plikIn, string _plikOut, int size, bool png)
        {
            try
            {
                // Disposing the source Image releases the lock that Image.FromFile holds on
                // _plikIn.
                using (Image img = Image.FromFile(_plikIn))
                {
                    byte[] data = ixraLio.Helpers.ImageThumbnail.ResizeImage(img, size, png == true ? 1 : 0, false, ixraLio.Helpers.BackgroundMode.MakeTransparentWhite, 75, false, false);
                    System.IO.File.WriteAllBytes(_plikOut, data);
                }
            }
            catch (Exception)
            {
            }
            return _plikOut;
        }
        /// <summary>
        /// Renders obrazek at the given size with the Kwadrat setting and writes the bytes to
        /// _plik. Errors go to ErrMsg instead of being thrown, and the return value is the same
        /// path that was passed in.
        /// </summary>
        private string makeMiniatura(string _plik, int size, int typeImage)
        {
            string __temp = _plik;
            try
            {
                byte[] data = ixraLio.Helpers.ImageThumbnail.ResizeImage(obrazek, size, typeImage, kwadrat, ixraLio.Helpers.BackgroundMode.ClearWhite, 80, true, true);
                // An unset bitmap gives no bytes, which is reported like a failed render.
                if (data.Length == 0)
                    ErrMsg = "Brak obrazka do wysłania. Zdjęcie : " + id + ".jpg.";
                // An empty array is still written, leaving a zero-byte file. Wyslij then stops on
                // the ErrMsg set above before uploading anything.
                System.IO.File.WriteAllBytes(__temp, data);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                ErrMsg = e.Message;
            }
            return __temp;
        }
        /// <summary>
        /// Returns false unconditionally.
        /// </summary>
        private bool Abort()
        {
            return false;
        }

        /// <summary>
        /// Returns the entries inside each directory directly under _sciezka, then everything below
        /// them, but not the top-level entries themselves. Example: the root holds A/ and r.jpg,
        /// and A holds x.jpg and B/ with y.jpg. The result is A's listing (x.jpg and B) followed by
        /// y.jpg, without A or r.jpg.
        /// </summary>
        public List<ixraLio.objekty.ftpNew.FtpItem> PobierzKatalogi(string _sciezka)
        {
            List<ixraLio.objekty.ftpNew.FtpItem> __ret = new List<objekty.ftpNew.FtpItem>();
            ixraLio.objekty.ftpconnect ftp = new objekty.ftpconnect();
            ftp.Host = Host;
            ftp.Password = Pwd;
            ftp.User = User;
            ftp.Katalog_img = _sciezka;
            ftp.Port = port;
            ftp.UsePasive = usePasive;
            ftp.UseSFTP = useSFTP;
            ftp.UseSSL = useSSL;
            // TrimEnd removes any trailing slashes from the listing path. Only directories are
            // kept, and they are processed in name order.
            List<ixraLio.objekty.ftpNew.FtpItem> katalogi = ftp.ListFiles(_sciezka.TrimEnd('/'), string.Empty).ToList().Where(p => p.IsDirectory == true).ToList();
            Task<List<ixraLio.objekty.ftpNew.FtpItem>>[] tasks = new Task<List<objekty.ftpNew.FtpItem>>[katalogi.Count()];
            int j = 0;
            foreach (var katalog in katalogi.OrderBy(a => a.Name))
            {
                // Each task points Katalog_img on the one shared ftp object at Path/Name/ of its
                // directory before listing it.
                tasks[j] = new Task<List<ixraLio.objekty.ftpNew.FtpItem>>(() =>
                {
                    List<ixraLio.objekty.ftpNew.FtpItem> katalogiRekurencja = new List<objekty.ftpNew.FtpItem>();
                    ftp.Host = Host;
                    ftp.Password = Pwd;
                    ftp.User = User;
                    ftp.Katalog_img = string.Format("{0}/{1}/", katalog.Path, katalog.Name);
                    ftp.Port = port;
                    ftp.UsePasive = usePasive;
                    ftp.UseSFTP = useSFTP;
                    ftp.UseSSL = useSSL;
                    var q = ftp.ListFiles(ftp.Katalog_img.TrimEnd('/'), string.Empty);
                    // A null listing adds nothing for that directory.
                    if (q != null)
                    {
                        katalogiRekurencja.AddRange(q.ToList());
                        katalogiRekurencja.AddRange(PobierzKatalogiRekurencyjnie(q.ToList(), ftp));
                    }
                    return katalogiRekurencja;
                });
                // Result is read right after Start, so each task finishes before the next begins.
                // The shared ftp object therefore serves one directory at a time, and the output
                // keeps name order. Starting all tasks before reading any result would let them
                // overwrite each other's ftp settings.
                tasks[j].Start();
                __ret.AddRange(tasks[j].Result);
                j++;
            }
            // Every task has already completed through Result, so WaitAll returns at once.
            Task.WaitAll(tasks);
            return __ret;
        }
        /// <summary>
        /// Lists each directory in katalogi with the given ftp object and recurses into what it
        /// finds. A list with no directories yields an empty task array and an empty result, which
        /// ends the recursion.
        /// </summary>
        private List<ixraLio.objekty.ftpNew.FtpItem> PobierzKatalogiRekurencyjnie(List<ixraLio.objekty.ftpNew.FtpItem> katalogi, ixraLio.objekty.ftpconnect ftp)
        {
            List<ixraLio.objekty.ftpNew.FtpItem> __ret = new List<objekty.ftpNew.FtpItem>();
            List<ixraLio.objekty.ftpNew.FtpItem> folder = katalogi.Where(p => p.IsDirectory == true).ToList();
            Task<List<ixraLio.objekty.ftpNew.FtpItem>>[] tasks = new Task<List<objekty.ftpNew.FtpItem>>[folder.Count()];
            int j = 0;
            foreach (var katalog in folder.OrderBy(a => a.Name))
            {
                tasks[j] = new Task<List<ixraLio.objekty.ftpNew.FtpItem>>(() =>
                {
                    List<ixraLio.objekty.ftpNew.FtpItem> katalogiRekurencja = new List<objekty.ftpNew.FtpItem>();
                    ftp.Host = Host;
                    ftp.Password = Pwd;
                    ftp.User = User;
                    ftp.Katalog_img = string.Format("{0}/{1}/", katalog.Path, katalog.Name);
                    ftp.Port = port;
                    ftp.UsePasive = usePasive;
                    ftp.UseSFTP = useSFTP;
                    ftp.UseSSL = useSSL;
                    var q = ftp.ListFiles(ftp.Katalog_img.TrimEnd('/'), string.Empty);
                    if (q != null)
                    {
                        katalogiRekurencja.AddRange(q.ToList());
                        katalogiRekurencja.AddRange(PobierzKatalogiRekurencyjnie(q.ToList(), ftp));
                    }
                    return katalogiRekurencja;
                });
                tasks[j].Start();
                __ret.AddRange(tasks[j].Result);
                j++;
            }
            Task.WaitAll(tasks);

            return __ret;
        }
        /// <summary>
        /// Points ftp at _sciezka and returns whatever ftpconnect.Delete reports for _plik. ErrMsg
        /// is not touched here.
        /// </summary>
        public bool UsunPlik(string _sciezka, string _plik)
        {
            objekty.ftpconnect ftp = new objekty.ftpconnect();
            ftp.Host = Host;
            ftp.Password = Pwd;
            ftp.User = User;
            ftp.Katalog_img = _sciezka;
            ftp.Port = port;
            ftp.UsePasive = usePasive;
            ftp.UseSFTP = useSFTP;
            ftp.UseSSL = useSSL;
            return ftp.Delete(_plik);
        }
    }

    /// <summary>
    /// Report entry for one image, written as attributes plus a szczegoly list of RapImgSzcz
    /// entries.
    /// </summary>
    public class RapImg
    {
        private int identyfikator;
        private int width;
        private int height;
        private int size;
        private bool wyslane;
        private string komunikat;
        private System.Collections.ArrayList szczegoly = new System.Collections.ArrayList();

        [XmlAttribute("identyfikator")]
        public int Identyfikator {
            get { return identyfikator; }
            set { identyfikator = value; }
        }
        [XmlAttribute("width")]
        public int Width {
            get { return width; }
            set { width = value; }
        }
        [XmlAttribute("height")]
        public int Height {
            get { return height; }
            set { height = value; }
        }
        [XmlAttribute("size")]
        public int Size {
            get { return size; }
            set { size = value; }
        }
        [XmlAttribute("wyslane")]
        public bool Wyslane {
            get { return wyslane; }
            set { wyslane = value; }
        }
        [XmlAttribute("komunikat")]
        public string Komunikat {
            get { return komunikat; }
            set { komunikat = value; }
        }

        [XmlArray("szczegoly")]
        [XmlArrayItem("zdjecie", typeof(ixraLio.ERP.RapImgSzcz))]
        public System.Collections.ArrayList Szczegoly {
            get { return szczegoly; }
            set { szczegoly.Add(value); }
        }
    }

    public class RapImgSzcz
    {
        private string typ = string.Empty;
        private string size = string.Empty;
        private string path = string.Empty;
        private int png;
        private bool wyslane;
        private long sizeKB;

        [XmlAttribute("typ")]
        public string Typ {
            get { return typ; }
            set { typ = value; }
        }
        [XmlAttribute("size")]
        public string Size {
            get { return size; }
            set { size = value; }
        }
        [XmlAttribute("path")]
        public string Path {
            get { return path; }
            set { path = value; }
        }
        [XmlAttribute("PNG")]
        public int PNG {
            get { return png; }
            set { png = value; }
        }
        [XmlAttribute("wyslane")]
        public bool Wyslane {
            get { return wyslane; }
            set { wyslane = value; }
        }
        /// <summary>
        /// SizeKB is written under the attribute name size_in_bytes.
        /// </summary>
        [XmlAttribute("size_in_bytes")]
        public long SizeKB {
            get { return sizeKB; }
            set { sizeKB = value; }
        }
    }

    /// <summary>
    /// Per-category outcome whose five members are all written as XML attributes.
    /// </summary>
    public class RapKategoria
    {
        private string errMsg = string.Empty;
        private int id;
        private int produkt;
        private int idsGT;
        private bool error;

        [XmlAttribute("id")]
        public int Id {
            get { return id; }
            set { id = value; }
        }
        [XmlAttribute("produkt")]
        public int Produkt {
            get { return produkt; }
            set { produkt = value; }
        }
        [XmlAttribute("idsGT")]
        public int IdsGT {
            get { return idsGT; }
            set { idsGT = value; }
        }
        [XmlAttribute("error")]
        public bool Error {
            get { return error; }
            set { error = value; }
        }
        [XmlAttribute("errMsg")]
        public string ErrMsg {
            get { return errMsg; }
            set { errMsg = value; }
        }
    }

    /// <summary>
    /// Report root holding RapProdukt entries as produkty/produkt elements.
    /// </summary>
    [Serializable()]
    public class Raport
    {
        private System.Collections.ArrayList produkty = new System.Collections.ArrayList();

        [XmlArray("produkty")]
        [XmlArrayItem("produkt", typeof(ixraLio.ERP.RapProdukt))]
        public System.Collections.ArrayList Produkty {
            get { return produkty; }
            set { produkty.Add(value); }
        }

    }

    [Serializable()]
    public class RapProdukt
    {
        /// <summary>
        /// typAktualizacji defaults to Metoda dokładna and czas to the local time at construction,
        /// so both have values even when a caller assigns nothing.
        /// </summary>
        private string typAktualizacji = "Metoda dokładna";
        private string symbol = string.Empty;
        private System.DateTime czas = System.DateTime.Now;
        private string nazwa = string.Empty;
        private string komunikat = string.Empty;
        private System.Collections.ArrayList kategorie = new System.Collections.ArrayList();
        private System.Collections.ArrayList zdjecia = new System.Collections.ArrayList();
        private System.Collections.ArrayList wirtualne = new System.Collections.ArrayList();
        private int idsGT;
        private bool status;
        private bool kategoria;

        [XmlAttribute("idsGT")]
        public int IdsGT {
            get { return idsGT; }
            set { idsGT = value; }
        }
        [XmlAttribute("typAktualizacji")]
        public string TypAktualizacji {
            get { return typAktualizacji; }
            set { typAktualizacji = value; }
        }
        /// <summary>
        /// Status is written under the attribute name wyslano.
        /// </summary>
        [XmlAttribute("wyslano")]
        public bool Status {
            get { return status; }
            set { status = value; }
        }
        [XmlAttribute("symbol")]
        public string Symbol {
            get { return symbol; }
            set { symbol = value; }
        }
        [XmlAttribute("czas")]
        public System.DateTime Czas {
            get { return czas; }
            set { czas = value; }
        }
        [XmlAttribute("nazwa")]
        public string Nazwa {
            get { return nazwa; }
            set { nazwa = value; }
        }
        /// <summary>
        /// Komunikat and Kategoria become child elements, unlike the other scalar members, which
        /// are attributes.
        /// </summary>
        [XmlElement("komunikat")]
        public string Komunikat {
            get { return komunikat; }
            set { komunikat = value; }
        }
        [XmlElement("kategoria")]
        public bool Kategoria {
            get { return kategoria; }
            set { kategoria = value; }
        }
        [XmlArray("kategorie")]
        [XmlArrayItem("kategoria", typeof(ixraLio.ERP.RapKategoria))]
        public System.Collections.ArrayList Kategorie {
            get { return kategorie; }
            set { kategorie.Add(value); }
        }

        [XmlArray("zdjecia")]
        [XmlArrayItem("zdjecie", typeof(ixraLio.ERP.RapImg))]
        public System.Collections.ArrayList Zdjecia {
            get { return zdjecia; }
            set { zdjecia.Add(value); }
        }
        [XmlArray("wirtualne")]
        [XmlArrayItem("wirtualny", typeof(ixraLio.ERP.RapWirtualny))]
        public System.Collections.ArrayList Wirtualne {
            get { return wirtualne; }
            set { wirtualne.Add(value); }
        }
    }
    public class RapWirtualny
    {
        private string id = string.Empty;
        private string komunikat = string.Empty;
        private string sklepId;

        /// <summary>
        /// Id is written under the attribute name pasujacy.
        /// </summary>
        [XmlAttribute("pasujacy")]
        public string Id {
            get { return id; }
            set { id = value; }
        }
        [XmlAttribute("komunikat")]
        public string Komunikat {
            get { return komunikat; }
            set { komunikat = value; }
        }
        [XmlAttribute("sklepId")]
        public string SklepId {
            get { return sklepId; }
            set { sklepId = value; }
        }
    }

    /// <summary>
    /// Root koperta element carrying the webserwis name, an error message and the documents as
    /// bralaVik.web.dok items.
    /// </summary>
    [Serializable()]
    [XmlRoot("koperta")]
    public class zamowienia
    {
        private string webserwis = string.Empty;
        private string errMsg = string.Empty;
        private System.Collections.ArrayList dokumenty = new System.Collections.ArrayList();
        [XmlElement("webserwis")]
        public string Webserwis {
            get { return webserwis; }
            set { webserwis = value; }
        }
        [XmlElement("ErrMsg")]
        public string ErrMsg {
            get { return errMsg; }
            set { errMsg = value; }
        }
        [XmlArray("dokumenty")]
        [XmlArrayItem("dokument", typeof(bralaVik.web.dok))]
        public System.Collections.ArrayList Dokumenty {
            get { return dokumenty; }
            set { dokumenty.Add(value); }
        }
    }
}
