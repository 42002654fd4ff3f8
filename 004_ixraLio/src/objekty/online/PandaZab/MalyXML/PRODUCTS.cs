/*
 * Maps a PRODUCTS root, with PRODUCT children directly beneath it, onto a list that
 * PandaZanConnector.PrzetworzStanyXML reads from the stock file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PandaZab.MalyXML {
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PRODUCTS {
        
        private List<PRODUCTSPRODUCT> pRODUCTField;
        
        /// <summary>
        /// XmlElement on the list puts each PRODUCT straight under the root, with no wrapper
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PRODUCT")]
        public List<PRODUCTSPRODUCT> PRODUCT {
            get {
                return this.pRODUCTField;
            }
            set {
                this.pRODUCTField = value;
            }
        }
    }
}
