/*
 * XmlSerializer model of the Topex catalog file that TopexConnector.PrzetworzProduktyDuzyXML
 * loads. A Catalog root carries header attributes and a flat run of Item elements. Each
 * CatalogItem combines child elements (texts, small numbers, wrapped lists of groups, images,
 * units and symbols, names and a price) with ID, PKWiU and EanToFont attributes. Numeric members
 * are parsed while loading, so a value that does not fit its type makes deserialization throw,
 * while string members accept any text. InnerBox and OuterBox use the Specified companion pattern,
 * so a missing element can be told apart from a zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Topex.DuzyXML
{


    //meta atrybuty dla obiektu

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Catalog
    {
        //prywatne pola do modelu

        private List<CatalogItem> itemField;

        /// <summary>
        /// Client, Enviroment and GUID are attributes of the root rather than child elements, and
        /// they are kept as raw text.
        /// </summary>
        private string clientField;

        private string enviromentField;

        private string gUIDField;

        /// <summary>
        /// Parsed as an xs:dateTime attribute. Text in another form makes deserialization throw,
        /// and an absent attribute leaves default(DateTime).
        /// </summary>
        private DateTime preparedField;

        //właściwości do serializacji

        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public List<CatalogItem> Item
        {
            // Item elements sit directly under the root with no wrapper, and the list keeps their
            // file order.
            get
            {
                return itemField;
            }
            set
            {
                itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Client
        {
            get
            {
                return clientField;
            }
            set
            {
                clientField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Enviroment
        {
            get
            {
                return enviromentField;
            }
            set
            {
                enviromentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GUID
        {
            get
            {
                return gUIDField;
            }
            set
            {
                gUIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateTime prepared
        {
            get
            {
                return preparedField;
            }
            set
            {
                preparedField = value;
            }
        }
    }
    //meta atrybuty dla obiektu

    [Serializable()]

    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]

    public class CatalogItem
    {
        //prywatne pola potrzebne do budowy modelu

        private string internalSymbolField;

        /// <summary>
        /// Members without an attribute, such as CatalogueNo and Brand, map to child elements of
        /// Item named after the property.
        /// </summary>
        private string catalogueNoField;

        private string brandField;

        /// <summary>
        /// A byte, so the element must hold a whole number from 0 to 255. "1" loads, while "true"
        /// or "256" make deserialization throw; DropShipping follows the same rule.
        /// </summary>
        private byte newProductField;

        /// <summary>
        /// Stored as text, unlike the ulong EAN in the price list, so leading zeros survive.
        /// </summary>
        private string eANField;

        private byte dropShippingField;

        private CatalogItemGroup[] groupsField;

        private CatalogItemNames namesField;

        private CatalogItemImage[] imagesField;

        private CatalogItemMeasure[] unitsOfMeasureField;

        private CatalogItemSymbol[] unitOfMeasureSymbolsField;

        /// <summary>
        /// A ushort, so the range is 0 to 65535. Without its Specified flag, a missing element and
        /// a real 0 look the same.
        /// </summary>
        private ushort innerBoxField;

        private bool innerBoxFieldSpecified;

        private ushort outerBoxField;

        private bool outerBoxFieldSpecified;

        /// <summary>
        /// Each item has a single Price child, read into CatalogItemPrice; a missing element leaves
        /// this field null.
        /// </summary>
        private CatalogItemPrice priceField;

        private uint idField;

        private string pKWiUField;

        private string eanToFontField;

        //właściwości dla serializacji
        public string InternalSymbol
        {
            get
            {
                return internalSymbolField;
            }
            set
            {
                internalSymbolField = value;
            }
        }


        public string CatalogueNo
        {
            get
            {
                return catalogueNoField;
            }
            set
            {
                catalogueNoField = value;
            }
        }


        public string Brand
        {
            get
            {
                return brandField;
            }
            set
            {
                brandField = value;
            }
        }


        public byte NewProduct
        {
            get
            {
                return newProductField;
            }
            set
            {
                newProductField = value;
            }
        }


        public string EAN
        {
            get
            {
                return eANField;
            }
            set
            {
                eANField = value;
            }
        }


        public byte DropShipping
        {
            get
            {
                return dropShippingField;
            }
            set
            {
                dropShippingField = value;
            }
        }

        /// <summary>
        /// Wrapped array: a Groups element holds Group children, one array entry each. IsNullable =
        /// false means null entries are not written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Group", IsNullable = false)]
        public CatalogItemGroup[] Groups
        {
            get
            {
                return groupsField;
            }
            set
            {
                groupsField = value;
            }
        }


        public CatalogItemNames Names
        {
            get
            {
                return namesField;
            }
            set
            {
                namesField = value;
            }
        }

        /// <summary>
        /// Same wrapping: an Images element holds Image children, each read into a
        /// CatalogItemImage.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Image", IsNullable = false)]
        public CatalogItemImage[] Images
        {
            get
            {
                return imagesField;
            }
            set
            {
                imagesField = value;
            }
        }

        /// <summary>
        /// UnitsOfMeasure wraps Measure elements; each becomes a CatalogItemMeasure with its own
        /// Symbol data.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Measure", IsNullable = false)]
        public CatalogItemMeasure[] UnitsOfMeasure
        {
            get
            {
                return unitsOfMeasureField;
            }
            set
            {
                unitsOfMeasureField = value;
            }
        }

        /// <summary>
        /// A separate wrapped list of Symbol elements, distinct from the Symbol elements nested
        /// inside each Measure.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Symbol", IsNullable = false)]
        public CatalogItemSymbol[] UnitOfMeasureSymbols
        {
            get
            {
                return unitOfMeasureSymbolsField;
            }
            set
            {
                unitOfMeasureSymbolsField = value;
            }
        }


        public ushort InnerBox
        {
            get
            {
                return innerBoxField;
            }
            set
            {
                innerBoxField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer pairs it with InnerBox
        /// through the Specified suffix: it sets the flag true when the element is read, and omits
        /// InnerBox on output while the flag is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InnerBoxSpecified
        {
            get
            {
                return innerBoxFieldSpecified;
            }
            set
            {
                innerBoxFieldSpecified = value;
            }
        }


        public ushort OuterBox
        {
            get
            {
                return outerBoxField;
            }
            set
            {
                outerBoxField = value;
            }
        }

        /// <summary>
        /// Same pairing for OuterBox; check it before treating an OuterBox of 0 as real.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OuterBoxSpecified
        {
            get
            {
                return outerBoxFieldSpecified;
            }
            set
            {
                outerBoxFieldSpecified = value;
            }
        }


        public CatalogItemPrice Price
        {
            get
            {
                return priceField;
            }
            set
            {
                priceField = value;
            }
        }


        /// <summary>
        /// ID, PKWiU and EanToFont are attributes of the Item element itself. ID must parse as an
        /// unsigned 32-bit number, so "-1" or an empty value makes deserialization throw, while the
        /// other two stay text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ID
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }


        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PKWiU
        {
            get
            {
                return pKWiUField;
            }
            set
            {
                pKWiUField = value;
            }
        }


        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EanToFont
        {
            get
            {
                return eanToFontField;
            }
            set
            {
                eanToFontField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CatalogItemNames
    {

        /// <summary>
        /// Choice list: each child element picks its class by name, so a ShortName element becomes
        /// a CatalogItemNamesShortName. Entries keep document order and may repeat or be absent, so
        /// callers read them with type tests such as OfType&lt;CatalogItemNamesTradeName&gt;().
        /// </summary>
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LongDescription", typeof(CatalogItemNamesLongDescription))]
        [System.Xml.Serialization.XmlElementAttribute("ShortName", typeof(CatalogItemNamesShortName))]
        [System.Xml.Serialization.XmlElementAttribute("SuperLongDescription", typeof(CatalogItemNamesSuperLongDescription))]
        [System.Xml.Serialization.XmlElementAttribute("TradeName", typeof(CatalogItemNamesTradeName))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CatalogItemImage
    {

        /// <summary>
        /// URL is a child element of Image, while ID and Type are attributes on the same element;
        /// ID parses as a uint like the item ID.
        /// </summary>
        private string uRLField;

        private uint idField;

        private string typeField;

        /// <remarks/>
        public string URL
        {
            get
            {
                return this.uRLField;
            }
            set
            {
                this.uRLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class CatalogItemMeasure
    {

        /// <summary>
        /// Symbol child elements repeat with no wrapper and fill this array in order.
        /// </summary>
        private CatalogItemMeasureSymbol[] symbolField;

        private CatalogItemMeasureName nameField;

        /// <summary>
        /// Symbol1 reads the Symbol attribute. The separate property name lets an element list and
        /// an attribute both be called Symbol on one Measure.
        /// </summary>
        private string symbol1Field;

        /// <summary>
        /// Volume, Weight, Width, Height and Length are string attributes, so no number parsing
        /// happens here and units or decimal separators are left to the caller.
        /// </summary>
        private string volumeField;

        private string weightField;

        private string widthField;

        private string heightField;

        private string lengthField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Symbol")]
        public CatalogItemMeasureSymbol[] Symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        /// <remarks/>
        public CatalogItemMeasureName Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Symbol")]
        public string Symbol1
        {
            get
            {
                return this.symbol1Field;
            }
            set
            {
                this.symbol1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Volume
        {
            get
            {
                return this.volumeField;
            }
            set
            {
                this.volumeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Weight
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }
    }
}
