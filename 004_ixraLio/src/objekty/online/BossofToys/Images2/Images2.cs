/*
 * Second XmlSerializer mapping with the same element shape as the Images feed: root holds repeated
 * Towar children, each with kod and a gallery of image strings. The only difference is that the
 * gallery is a string array here rather than a List.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BossofToys.Images2
{
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class root {
        
        private rootTowar[] towarField;
        
        [XmlElement("Towar")]
        public rootTowar[] Towar {
            get {
                return this.towarField;
            }
            set {
                this.towarField = value;
            }
        }
    }
    
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class rootTowar {
        
        private string kodField;
        
        private string[] galleryField;
        
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <summary>
        /// Expects a gallery wrapper containing image children, one string per image; IsNullable
        /// false means items are never written with xsi:nil.
        /// </summary>
        [XmlArrayItem("image", IsNullable = false)]
        public string[] gallery {
            get {
                return this.galleryField;
            }
            set {
                this.galleryField = value;
            }
        }
    }

}
