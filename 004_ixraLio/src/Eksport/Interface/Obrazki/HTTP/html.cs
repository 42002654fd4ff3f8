/*
 * Maps a shop-platform name to where its pictures live. URL.GetUrl turns a shop address and a file
 * into a picture address, and URL.GetFTPPath turns an FTP path into an ImagePath, marking
 * platforms for which no FTP path applies. ImagePath, output and rozmiaryZdjec are plain holders
 * whose constructors and initializers start every string as empty rather than null. Both lookups
 * match the platform name exactly and case-sensitively; any name not listed takes the default
 * branch.
 */
using System;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    public class URL
    {
        /// <summary>
        /// Keeps only the scheme and host of url and appends a platform-specific suffix. With file
        /// "/a.jpg", the Shoper family gives host + "/userdata/gfx/a.jpg" and Magento gives host +
        /// "/media/catalog/product/a.jpg". RedCart.pl returns "/a.jpg" unchanged, and every other
        /// name gives host + "/".
        /// </summary>
        public static String GetUrl(string url, string file, string JakiWebserwis)
        {
            string addr = string.Empty;
            string redirectedAddr = string.Empty;
            try
            {
                var uri = new Uri(url); // INIT a Uri instance with the target URL
                // GetLeftPart(Authority) keeps the scheme, any user info and a non-default port,
                // and drops the path, the query and any trailing slash.
                redirectedAddr = uri.GetLeftPart(UriPartial.Authority);// GET the host-part


                // The string switch compares ordinally, so "shopware" matches only in that exact
                // lowercase form.
                switch (JakiWebserwis)
                {
                    case "Shoper5":
                    case "Shoper5 - Hosting":
                    case "Click Shop":
                    case "Sklepicom":
                    case "Shoper REST":
                        // file is appended directly after gfx, so it must bring its own leading
                        // slash.
                        addr = string.Format("{0}/userdata/gfx{1}", redirectedAddr, file);
                        break;

                    case "Magento14":
                    case "Magento 1.6":
                    case "Magento 1.6.x":
                        addr = string.Format("{0}/media/catalog/product{1}", redirectedAddr, file);
                        break;

                    case "GOshop":
                        // file is passed, but the format only uses {0}, so the result is the host
                        // plus a slash.
                        addr = string.Format("{0}/", redirectedAddr, file);
                        break;

                    case "Sote WebAPI":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;

                    case "Shoplo":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;

                    case "RedCart.pl":
                        // The address is the file as given. url is still parsed first, so a bad
                        // url reaches the catch, which returns the same file.
                        addr = string.Format("{0}", file);
                        break;
                    case "BaseLinker":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "ATOMSTORE":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "Sky-Shop.pl":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "IAI-Shop":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "WooCommerce":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "Magento-API-V2":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "CSCart 4.6.x":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "Sylius":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "Mindgroup":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "PrestaShop-API":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "shopware":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    case "elralin.online":
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                    default:
                        // All remaining names, listed or not, end here with the host and a slash.
                        addr = string.Format("{0}/", redirectedAddr);
                        break;
                }
                return addr;
            }
            catch
            {
                // A null url, or one that is not an absolute URI, makes the Uri constructor throw,
                // and the plain file is returned instead of an address.
                return file;
            }
        }

        /// <summary>
        /// Only Big is ever filled; Avg and Min keep the empty strings from the ImagePath
        /// constructor. ftpPath is read only in the branches that set Big, so it may be null for
        /// platforms that return NotApplicable.
        /// </summary>
        public static ImagePath GetFTPPath(string ftpPath, string JakiWebserwis)
        {
            ImagePath sciezka = new ImagePath();
            // Platforms reached through an API get NotApplicable true and no path.
            switch (JakiWebserwis)
            {
                case "Shoper5":
                    sciezka.NotApplicable = true;
                    break;

                case "Shoper5 - Hosting":
                    sciezka.NotApplicable = true;
                    break;

                case "Click Shop":
                    sciezka.NotApplicable = true;
                    break;

                case "Sklepicom":
                    sciezka.NotApplicable = true;
                    break;

                case "Shoper REST":
                    sciezka.NotApplicable = true;
                    break;

                case "Magento14":
                    sciezka.NotApplicable = true;

                    break;

                case "Magento 1.6":
                    sciezka.NotApplicable = true;
                    break;

                case "Magento 1.6.x":
                    sciezka.NotApplicable = true;
                    break;

                case "GOshop":
                    sciezka.NotApplicable = true;
                    break;

                case "Sote WebAPI":
                    sciezka.NotApplicable = true;
                    break;

                case "Shoplo":
                    sciezka.NotApplicable = true;
                    break;

                case "RedCart.pl":

                    sciezka.NotApplicable = true;
                    break;

                case "BaseLinker":
                    sciezka.NotApplicable = true;
                    break;
                case "ATOMSTORE":
                    sciezka.NotApplicable = true;
                    break;
                case "Sky-Shop.pl":
                    sciezka.NotApplicable = true;
                    break;
                case "IAI-Shop":
                    sciezka.NotApplicable = true;
                    break;
                case "WooCommerce":
                    sciezka.NotApplicable = true;
                    break;
                case "Magento-API-V2":
                    sciezka.NotApplicable = true;
                    break;
                case "CSCart 4.6.x":
                    sciezka.NotApplicable = true;
                    break;
                case "Sylius":
                    sciezka.NotApplicable = true;
                    break;
                case "Mindgroup":
                    sciezka.NotApplicable = true;
                    break;
                case "PrestaShop-API":
                    sciezka.NotApplicable = true;
                    break;
                case "shopware":
                    sciezka.NotApplicable = true;
                    break;
                case "elralin.online":
                    sciezka.NotApplicable = true;
                    break;
                case "shopGold":
                    sciezka.NotApplicable = false;
                    // Replace swaps every occurrence, e.g. "/x/webserwis/p/" becomes
                    // "/x/images/p/". A path without /webserwis/ comes back unchanged.
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/images/");
                    break;
                case "PrestaShop 1.4":
                    sciezka.NotApplicable = false;
                    // The five versioned PrestaShop names all map to the img/p folder, e.g.
                    // "/x/webserwis/" becomes "/x/img/p/". The PrestaShop-API name is handled
                    // above as not applicable.
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/img/p/");
                    break;

                case "PrestaShop 1.5":
                    sciezka.NotApplicable = false;
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/img/p/");
                    break;
                case "PrestaShop 1.6":
                    sciezka.NotApplicable = false;
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/img/p/");
                    break;

                case "PrestaShop 8.x":
                    sciezka.NotApplicable = false;
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/img/p/");
                    break;
                case "PrestaShop 9.x":
                    sciezka.NotApplicable = false;
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/img/p/");
                    break;

                default:
                    sciezka.NotApplicable = false;
                    // An unlisted name is treated like shopGold, so a name missing from the list
                    // above gets an images path rather than NotApplicable.
                    sciezka.Big = ftpPath.Replace("/webserwis/", "/images/");

                    break;
            }
            return sciezka;
        }
    }
    /// <summary>
    /// Result of GetFTPPath. NotApplicable defaults to true, so a fresh instance means no FTP path
    /// until a branch clears it.
    /// </summary>
    public class ImagePath
    {
        public bool NotApplicable { get; set; }
        public string Big { get; set; }
        public string Avg { get; set; }
        public string Min { get; set; }


        public ImagePath()
        {
            NotApplicable = true;
            Avg = Min = Big = string.Empty;
        }
    }
    /// <summary>
    /// Holder for values returned alongside a picture. The constructor sets every string to empty,
    /// while rozmiary stays null until it is assigned.
    /// </summary>
    public class output
    {
        public string CSCartCatalog { get; set; }
        public string po_Id { get; set; }
        public string typWebserwisu { get; set; }
        public string miniaturki { get; set; }
        public string zawartosc { get; set; }
        public string errMsg { get; set; }

        public string min { get; set; }
        public string max { get; set; }
        public string avg { get; set; }

        public rozmiaryZdjec[] rozmiary { get; set; }


        public output()
        {
            this.po_Id = this.typWebserwisu = this.miniaturki = this.zawartosc = this.errMsg = this.min = this.max = this.avg = this.CSCartCatalog = string.Empty;
        }
    }
    /// <summary>
    /// Public fields with defaults: size 200, and empty prefix and path.
    /// </summary>
    public class rozmiaryZdjec
    {
        public int size = 200;
        public string prefix = string.Empty;
        public string path = string.Empty;
    }
}
