/*
 * Uploads one product image at a time to Shoplo and checks whether it landed on the product. The
 * caller fills the connection properties and describes the image in atrybuty. Aplikacja and
 * Webserwis hand App and url to ShoploConnectableBaseClass, whose ShoploConnector performs the
 * requests. Send puts the image as a base64 data URI on products/{po_Produkt} and looks for its
 * title in the reply, while CheckImage runs the same title test against a fresh GET. Outcomes go
 * to atrybuty.odebrane.errMsg or evLog.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Sendables;
using System.ServiceModel.Channels;
using bralaVik.Helpers.New;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableBaseClass, iHTTP
    {
        #region Właściwości

        private int _magazynId = 0;
        public int MagazynId
        {
            get
            {
                return _magazynId;
            }
            set
            {
                _magazynId = value;
            }
        }

        private string _url;
        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        private string _app;
        public string App
        {
            get
            {
                return _app;
            }
            set
            {
                _app = value;
            }
        }

        private string _auth_user;
        public string auth_user
        {
            get
            {
                return _auth_user;
            }
            set
            {
                _auth_user = value;
            }
        }

        private string _auth_pwd;
        public string auth_pwd
        {
            get
            {
                return _auth_pwd;
            }
            set
            {
                _auth_pwd = value;
            }
        }

        private string _TypWebserwisu;
        public string TypWebserwisu
        {
            get
            {
                return _TypWebserwisu;
            }
            set
            {
                _TypWebserwisu = value;
            }
        }

        /// <summary>
        /// Describes the image currently being handled; it must be set before Send or CheckImage,
        /// which dereference it without a null check.
        /// </summary>
        private zdjecie _atrybuty;
        public zdjecie atrybuty
        {
            get
            {
                return _atrybuty;
            }
            set
            {
                _atrybuty = value;
            }
        }

        private int _idUstawienia;
        public int IdUstawienia
        {
            get
            {
                return _idUstawienia;
            }
            set
            {
                _idUstawienia = value;
            }
        }

        private List<EventLogHelper> _evLog;
        public List<EventLogHelper> evLog
        {
            get
            {
                return this._evLog;
            }

            set
            {
                this._evLog = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns App, so that property is what the base class sees as the application; Webserwis
        /// below does the same with url.
        /// </summary>
        protected override string Aplikacja
        {
            get { return App; }
        }

        protected override string Webserwis
        {
            get { return url; }
        }

        private string _connStr;
        public string ConnStr
        {
            get { return this._connStr; }
            set { this._connStr = value; }
        }

        private string _client_id;
        public string client_id
        {
            get
            {
                return this._client_id;
            }
            set
            {
                this._client_id = value;
            }
        }

        private string _client_secret;
        public string client_secret
        {
            get
            {
                return this._client_secret;
            }
            set
            {
                this._client_secret = value;
            }
        }

        public Shoplo()
        {
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Wraps a message in an EventLogHelper tagged with IdUstawienia and EventType.Image and
        /// appends it to the list created in the constructor.
        /// </summary>
        private void Komunikat(String ErrMsg)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = ErrMsg, ShopId = IdUstawienia, Type = EventType.Image });
        }

        public bool Send()
        {
            bool result = true;

            // The title is po_Nazwa and po_KluczObcy joined by a space, so "A" and "7" give "A 7".
            // CheckImage builds the same string, and Send uses it to find the image in the reply.
            // src is a data URI built from po_MIME and base64.
            Images image = new Images()
            {
                img_main = this.atrybuty.glowne,
                title = this.atrybuty.po_Nazwa + " " + this.atrybuty.po_KluczObcy,
                src = "data:" + this.atrybuty.po_MIME + ";base64," + this.atrybuty.base64
            };

            objekty.ShopEngines.Shoplo.Sendables.Product product = new objekty.ShopEngines.Shoplo.Sendables.Product();
            product.images = new Images[1];
            product.images[0] = image;

            // The product is sent with only the one-element images array filled; the PUT goes to
            // products/{po_Produkt} and the reply is read as ProductSimple.
            ProductSimple ps = this.ShoploConnector.ShoploPutRequest<ProductSimple>("products/" + this.atrybuty.po_Produkt, new cs<objekty.ShopEngines.Shoplo.Sendables.Product>(product));

            // There are three outcomes: no reply, a reply whose image list contains the sent title
            // (success, errMsg cleared to ""), or any other reply. Both failing cases store a
            // message naming po_Symbol and the title.
            if (ps == null)
            {
                result = false;
                this.atrybuty.odebrane.errMsg = string.Format("Nie wysłano obrazka dla symbolu \"{0}\" a trybułem \"{1}\"", this.atrybuty.po_Symbol, image.title);
            }
            else if (ps.products != null && ps.products.images.Values != null)
            {
                bool found = false;
                foreach (var img in ps.products.images.Values)
                {
                    if (img.title == image.title)
                    {
                        found = true;
                    }
                }
                if (found)
                {
                    this.atrybuty.odebrane.errMsg = "";
                    result = true;
                }
                else
                {
                    result = false;
                    this.atrybuty.odebrane.errMsg = string.Format("Nie wysłano obrazka dla symbolu \"{0}\" koś atrybutem \"{1}\"", this.atrybuty.po_Symbol, image.title);
                }
            }
            else
            {
                result = false;
                this.atrybuty.odebrane.errMsg = string.Format("Nie wysłano obrazka dla symbolu \"{0}\" a atrybutem \"{1}\"", this.atrybuty.po_Symbol, image.title);
            }
            
            return result;
        }
        private bool CzyObrazekIstnieje(string imageTitle)
        {
            // Throws instead of returning false when the product cannot be read, carrying the
            // connector's ErrorMsg in the message.
            objekty.ShopEngines.Shoplo.Responses.Product p = this.ShoploConnector.ShoploGetRequest<objekty.ShopEngines.Shoplo.Responses.Product>("products/" + this.atrybuty.po_Produkt, true);

            if (p == null)
            {
                throw new Exception(string.Format("Nie udało się pobrać ID produktu \"{0}\". Powód: \"{1}\"", this.atrybuty.po_Produkt, this.ShoploConnector.ErrorMsg));
            }

            // Matches by normalised names rather than titles: the title is slugged and compared
            // with the file name taken from each image src. The chain yields true when any image
            // matches and false when none do or there are no images.
            string comparsionTitle = ImageTitleToComparsionName(imageTitle);
            return p
                .images.Values
                .Where(img => ImageUrlToComparsionName(img.src) == comparsionTitle)
                .Select(img => true)
                .DefaultIfEmpty(false)
                .FirstOrDefault();
        }
        /// <summary>
        /// Normalises a title into a lowercase slug. The text is encoded as ISO-8859-8 and read
        /// back as ISO-8859-1, and every character that is not a word character, '/' or '-' becomes
        /// '-'. Leading and trailing dashes are trimmed, then "--" is replaced by "-" in one pass.
        /// So "Red Mug" gives "red-mug", but "A &amp; B" gives "A---B", then "a---b", and only the
        /// first pair collapses, leaving "a--b".
        /// </summary>
        private string ImageTitleToComparsionName(string imageTitle)
        {
            byte[] utf8Bytes = Encoding.GetEncoding("ISO-8859-8").GetBytes(imageTitle);
        
            return Regex
                .Replace(
                    Regex.Replace(
                        Encoding.GetEncoding("ISO-8859-1").GetString(utf8Bytes),
                        "[^\\w///\\-]", "-"
                    ).ToLower().Trim(new char[] { '-' }) + "", "--", "-"
                );
        }

        /// <summary>
        /// Takes the last '/' segment of the trimmed URL and drops everything up to and including
        /// its first '-', so "x/y/123-red-mug.jpg" gives "red-mug.jpg". With no dash, IndexOf gives
        /// -1, so dash is 0 and the whole segment is returned.
        /// </summary>
        private string ImageUrlToComparsionName(string imageUrl)
        {
            string last = imageUrl.Trim().Split('/').Last();
            
            int dash = last.IndexOf('-') + 1;

            return last.Substring(dash, last.Length - dash);
        }

        public void SendCollectedImages()
        {
        }

        /// <summary>
        /// Ignores all its arguments and returns the table built by ERP.web.pomoc.dtZdjecia().
        /// </summary>
        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            return ERP.web.pomoc.dtZdjecia();
        }
        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }
        /// <summary>
        /// Compares image titles exactly against the title Send assigns, unlike
        /// CzyObrazekIstnieje's slug match. It returns false instead of throwing when the product
        /// cannot be fetched.
        /// </summary>
        public bool CheckImage()
        {
            bool result = false;
            objekty.ShopEngines.Shoplo.Responses.Product p = this.ShoploConnector.ShoploGetRequest<objekty.ShopEngines.Shoplo.Responses.Product>("products/" + this.atrybuty.po_Produkt, true);
            string urlName = this.atrybuty.po_Nazwa + " " + this.atrybuty.po_KluczObcy;
            if (p == null)
            {
                result = false;
            }
            else if (p != null && p.images.Values != null)
            {
                foreach (var img in p.images.Values)
                {
                    if (img.title == urlName)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
