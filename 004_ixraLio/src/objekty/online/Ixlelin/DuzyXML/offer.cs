/*
 * Root of the offer feed: a top-level offer element in no namespace whose item children map to
 * this array. XmlElement on an array puts each entry directly under offer as a repeated item
 * element, with no wrapper element around them.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ixlelin.DuzyXML
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategory("code")]
    public class offer {
        
        private offerItem[] itemField;
        
        [System.Xml.Serialization.XmlElement("item")]
        public offerItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
