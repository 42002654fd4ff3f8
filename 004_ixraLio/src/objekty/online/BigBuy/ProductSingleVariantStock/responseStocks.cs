/*
 * Holds an XML stock reply for one variant: quantity and the minimum and maximum handling days,
 * all kept as strings.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleVariantStock
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class responseStocks {
        
        /// <summary>
        /// Strings rather than numbers, so an empty or non-numeric element loads as text instead of
        /// aborting deserialization. Callers must parse the values, and a missing element gives
        /// null.
        /// </summary>
        private string quantityField;
        
        private string minHandlingDaysField;
        
        private string maxHandlingDaysField;
        
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string minHandlingDays {
            get {
                return this.minHandlingDaysField;
            }
            set {
                this.minHandlingDaysField = value;
            }
        }
        
        public string maxHandlingDays {
            get {
                return this.maxHandlingDaysField;
            }
            set {
                this.maxHandlingDaysField = value;
            }
        }
    }
}
