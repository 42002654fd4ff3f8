using System.Xml.Serialization;

namespace ixraLio.objekty.online.Redbird.Products
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("Document-article", Namespace = "", IsNullable = false)]
    public partial class Documentarticle {

        private DocumentarticleHeader headerField;

        private DocumentarticleArticleItem[] articlesField;

        /// <remarks/>
        public DocumentarticleHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Article-Item", IsNullable = false)]
        public DocumentarticleArticleItem[] Articles {
            get {
                return this.articlesField;
            }
            set {
                this.articlesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DocumentarticleHeader {

        private string companyOfferField;

        /// <remarks/>
        public string CompanyOffer {
            get {
                return this.companyOfferField;
            }
            set {
                this.companyOfferField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DocumentarticleArticleItem {

        private string symbolField;

        private string nazwaField;

        private string stan_MagazynuField;

        private string cena_brutto_SpecjalnaField;

        private string kod_EANField;

        private string grupaField;

        /// <remarks/>
        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }

        /// <remarks/>
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }

        /// <remarks/>
        public string Stan_Magazynu {
            get {
                return this.stan_MagazynuField;
            }
            set {
                this.stan_MagazynuField = value;
            }
        }

        /// <remarks/>
        public string Cena_brutto_Specjalna {
            get {
                return this.cena_brutto_SpecjalnaField;
            }
            set {
                this.cena_brutto_SpecjalnaField = value;
            }
        }

        /// <remarks/>
        public string Kod_EAN {
            get {
                return this.kod_EANField;
            }
            set {
                this.kod_EANField = value;
            }
        }

        /// <remarks/>
        public string Grupa {
            get {
                return this.grupaField;
            }
            set {
                this.grupaField = value;
            }
        }
    }
}
