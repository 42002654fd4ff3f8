using System;
using System.Collections.Generic;
using System.Linq;
using Chilkat;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;
using System.Xml.Linq;
using ixraLio.objekty.online.gimmik.SkyShopDuzyXML;
using ixraLio.objekty.online.gimmik.DuzyXML;

namespace ixraLio.objekty.online.gimmik
{
    public class online
    {
        private bool hrefCzySkyShopPlik = false;

        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        string hrefProdukty = string.Empty;
        string hrefKategorie = string.Empty;
        string hrefOpisy = string.Empty;
        string hrefProduktySkyShop = string.Empty;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            hrefProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProduktyGimmik", true, Conn);
            hrefKategorie = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KategorieGimmik", true, Conn);
            hrefOpisy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OpisyGimmik", true, Conn);
            hrefCzySkyShopPlik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CzySkyShopPlik", true, Conn) == bool.TrueString ? true : false;
            hrefProduktySkyShop = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProduktyGimmikSkyShop", true, Conn);
        }

        /// <summary>
        /// Do pobrania pliku.
        /// </summary>
        /// <param name="_file"></param>
        public bool GetKategorie(string _file)
        {
            return GetFile(_file, hrefKategorie);
        }
        /// <summary>
        /// Do pobrania pliku.
        /// </summary>
        /// <param name="_file"></param>
        public bool GetProdukty(string _file)
        {
            if (!hrefCzySkyShopPlik)
            {
                return GetFile(_file, hrefProdukty);
            }
            else
            {
                return GetFileZipSkyShop(_file, hrefProduktySkyShop);
            }
        }
        /// <summary>
        /// Do pobrania pliku.
        /// </summary>
        /// <param name="_file"></param>
        public bool GetOpisy(string _file)
        {
            return GetFile(_file, hrefOpisy);
        }
        private bool GetFile(string _file, string url)
        {
            bool flaga = false;

            try
            {
                Chilkat.Http http = new Chilkat.Http();

                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");

                if (success)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();

                    http.UserAgent = webserwisy.UserAgent;

                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;

                    success = http.Download(url, _file);
                    if (success)
                    {
                        errMsg = "";
                        flaga = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
                        flaga = false;
                    }

                }
                else
                {
                    flaga = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }

        private bool GetFileZipSkyShop(string _file, string url)
        {
            var flaga = true;

            try
            {

                webserwis ws = new webserwis();

                using (var memoryStream = new MemoryStream())
                {
                    using (var r = ws.GETResponse(url))
                    using (var stream = r.GetResponseStream())
                    {
                        stream.CopyTo(memoryStream);
                    }

                    using (var zip = new ZipArchive(memoryStream))
                    {
                        var entry = zip.GetEntry("SkyShop.xml");
                        var stream = entry.Open();
                        var xEl = XDocument.Load(stream);
                        xEl.Save(_file);
                    }
                }
            }
            catch (System.Xml.XmlException ex)
            {
                flaga = false;
                ErrMsg = $@"Odpowiedź serwera nie jest zgodna z fomatem xml. Szczegóły: {ex.Message}";
            }
            catch (Exception ex)
            {
                flaga = false;
                ErrMsg = ex.Message;
            }

            return flaga;

        }


        public bool GetCheck()
        {
            string folder = Path.GetTempFileName();
            try
            {
                return GetFile(folder, hrefKategorie);
            }
            finally
            {
                try { File.Delete(folder); }
                catch (IOException) { }
            }
        }
    }

    class gimmikConnector
    {
        public List<dataProduct> PrzetworzDuzyXML(string file)
        {
            return ixraLio.Helpers.ConversionHelper.XMLToObject<data>(file).product_list.ToList();
        }
        public List<ofertaProdukt> PrzetworzyDuzXMLSkyShop(string file)
        {
            return ixraLio.Helpers.ConversionHelper.XMLToObject<oferta>(file).produkt.ToList();
        }

    }
}
namespace ixraLio.objekty.online.gimmik.SkyShopDuzyXML
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class oferta
    {
        private ofertaProdukt[] produktField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("produkt")]
        public ofertaProdukt[] produkt
        {
            get
            {
                return this.produktField;
            }
            set
            {
                this.produktField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ofertaProdukt
    {
        private int pidField;

        private string modelField;

        private int cidField;

        private string cnameField;

        private string cpathField;

        private string brandField;

        private string fullnameField;

        private string dscField;

        private string techField;

        private string imageField;

        private string[] galeriaField;

        private string[] wideoField;

        private decimal price_nField;

        private decimal ws_price_nField;

        private decimal tax_pField;

        private string weightField;

        private decimal real_quantityField;

        private decimal promoField;

        private decimal outletField;

        private decimal eolField;

        private decimal statusField;

        private decimal droppedField;

        private string insetField;

        private string neededField;

        private string eanField;

        private string weight_in_gramsField;

        /// <remarks/>
        public int pid
        {
            get
            {
                return this.pidField;
            }
            set
            {
                this.pidField = value;
            }
        }

        /// <remarks/>
        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <remarks/>
        public int cid
        {
            get
            {
                return this.cidField;
            }
            set
            {
                this.cidField = value;
            }
        }

        /// <remarks/>
        public string cname
        {
            get
            {
                return this.cnameField;
            }
            set
            {
                this.cnameField = value;
            }
        }

        /// <remarks/>
        public string cpath
        {
            get
            {
                return this.cpathField;
            }
            set
            {
                this.cpathField = value;
            }
        }

        /// <remarks/>
        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        /// <remarks/>
        public string fullname
        {
            get
            {
                return this.fullnameField;
            }
            set
            {
                this.fullnameField = value;
            }
        }

        /// <remarks/>
        public string dsc
        {
            get
            {
                return this.dscField;
            }
            set
            {
                this.dscField = value;
            }
        }

        /// <remarks/>
        public string tech
        {
            get
            {
                return this.techField;
            }
            set
            {
                this.techField = value;
            }
        }

        /// <remarks/>
        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("photo", IsNullable = false)]
        public string[] galeria
        {
            get
            {
                return this.galeriaField;
            }
            set
            {
                this.galeriaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("video", IsNullable = false)]
        public string[] wideo
        {
            get
            {
                return this.wideoField;
            }
            set
            {
                this.wideoField = value;
            }
        }

        /// <remarks/>
        public decimal price_n
        {
            get
            {
                return this.price_nField;
            }
            set
            {
                this.price_nField = value;
            }
        }

        /// <remarks/>
        public decimal ws_price_n
        {
            get
            {
                return this.ws_price_nField;
            }
            set
            {
                this.ws_price_nField = value;
            }
        }

        /// <remarks/>
        public decimal tax_p
        {
            get
            {
                return this.tax_pField;
            }
            set
            {
                this.tax_pField = value;
            }
        }

        /// <remarks/>
        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <remarks/>
        public decimal real_quantity
        {
            get
            {
                return this.real_quantityField;
            }
            set
            {
                this.real_quantityField = value;
            }
        }

        /// <remarks/>
        public decimal promo
        {
            get
            {
                return this.promoField;
            }
            set
            {
                this.promoField = value;
            }
        }

        /// <remarks/>
        public decimal outlet
        {
            get
            {
                return this.outletField;
            }
            set
            {
                this.outletField = value;
            }
        }

        /// <remarks/>
        public decimal eol
        {
            get
            {
                return this.eolField;
            }
            set
            {
                this.eolField = value;
            }
        }

        /// <remarks/>
        public decimal status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public decimal dropped
        {
            get
            {
                return this.droppedField;
            }
            set
            {
                this.droppedField = value;
            }
        }

        /// <remarks/>
        public string inset
        {
            get
            {
                return this.insetField;
            }
            set
            {
                this.insetField = value;
            }
        }

        /// <remarks/>
        public string needed
        {
            get
            {
                return this.neededField;
            }
            set
            {
                this.neededField = value;
            }
        }

        /// <remarks/>
        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        /// <remarks/>
        public string weight_in_grams
        {
            get
            {
                return this.weight_in_gramsField;
            }
            set
            {
                this.weight_in_gramsField = value;
            }
        }
    }
}
namespace ixraLio.objekty.online.gimmik.DuzyXML
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class data
    {

        private dataProduct[] product_listField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable = false)]
        public dataProduct[] product_list
        {
            get
            {
                return this.product_listField;
            }
            set
            {
                this.product_listField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class dataProduct
    {

        private int product_idField;

        private string product_codeField;

        private int category_idField;

        private string modifiedField;

        private string brandField;

        private string product_nameField;

        private string product_descriptionField;

        private string techField;

        private string insetField;

        private string neededField;

        private string[] photosField;

        private string[] moviesField;

        private decimal price_retail_grossField;

        private decimal price_b2b_netField;

        private decimal quantityField;

        /// <remarks/>
        public int product_id
        {
            get
            {
                return this.product_idField;
            }
            set
            {
                this.product_idField = value;
            }
        }

        /// <remarks/>
        public string product_code
        {
            get
            {
                return this.product_codeField;
            }
            set
            {
                this.product_codeField = value;
            }
        }

        /// <remarks/>
        public int category_id
        {
            get
            {
                return this.category_idField;
            }
            set
            {
                this.category_idField = value;
            }
        }

        /// <remarks/>
        public string modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        /// <remarks/>
        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        /// <remarks/>
        public string product_name
        {
            get
            {
                return this.product_nameField;
            }
            set
            {
                this.product_nameField = value;
            }
        }

        /// <remarks/>
        public string product_description
        {
            get
            {
                return this.product_descriptionField;
            }
            set
            {
                this.product_descriptionField = value;
            }
        }

        /// <remarks/>
        public string tech
        {
            get
            {
                return this.techField;
            }
            set
            {
                this.techField = value;
            }
        }

        /// <remarks/>
        public string inset
        {
            get
            {
                return this.insetField;
            }
            set
            {
                this.insetField = value;
            }
        }

        /// <remarks/>
        public string needed
        {
            get
            {
                return this.neededField;
            }
            set
            {
                this.neededField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("photo", IsNullable = false)]
        public string[] photos
        {
            get
            {
                return this.photosField;
            }
            set
            {
                this.photosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("movie", IsNullable = false)]
        public string[] movies
        {
            get
            {
                return this.moviesField;
            }
            set
            {
                this.moviesField = value;
            }
        }

        /// <remarks/>
        public decimal price_retail_gross
        {
            get
            {
                return this.price_retail_grossField;
            }
            set
            {
                this.price_retail_grossField = value;
            }
        }

        /// <remarks/>
        public decimal price_b2b_net
        {
            get
            {
                return this.price_b2b_netField;
            }
            set
            {
                this.price_b2b_netField = value;
            }
        }

        /// <remarks/>
        public decimal quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }
}
