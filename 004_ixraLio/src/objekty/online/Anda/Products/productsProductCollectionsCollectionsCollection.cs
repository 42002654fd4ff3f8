/*
 * Holds one entry of a product's collection data: chapter, name, code and releaseDate are read as
 * text from child elements, pageNumber as a number.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Products
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductCollectionsCollectionsCollection {
        
        private string chapterField;
        
        /// <summary>
        /// ushort range 0 to 65535; negative or fractional page text fails deserialization, and a
        /// missing element leaves 0.
        /// </summary>
        private ushort pageNumberField;
        
        private string nameField;
        
        private string codeField;
        
        /// <summary>
        /// releaseDate is a string, so no date format is enforced and the feed's text is kept
        /// unchanged, empty or not.
        /// </summary>
        private string releaseDateField;
        
        public string chapter {
            get {
                return this.chapterField;
            }
            set {
                this.chapterField = value;
            }
        }
        
        public ushort pageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string releaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }
    }
}
