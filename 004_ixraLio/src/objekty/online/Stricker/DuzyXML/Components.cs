/*
 * Maps a nested XML catalogue of product customization data onto plain classes for
 * System.Xml.Serialization.XmlSerializer, with no logic beyond field access. Every type uses the
 * same service namespace. On read, the serializer walks from a Components root down through
 * Component, Location, CustomizationArea, ProductCustomizationTable and table option to ScalePrice
 * rows, filling each private field through its public property. ScalePrices and ProductOptionals
 * are separate roots that list repeated elements with no wrapper. Optional bools, and two strings,
 * come with a paired XxxSpecified flag that the serializer reads on write and sets on read, so an
 * absent element can be told apart from a default value.
 */
namespace ixraLio.objekty.online.Stricker.DuzyXML {
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ComponentsComponent {
        
        /// <summary>
        /// One Component element under the Components root. It holds the component's own images and
        /// its Location list, the next level of the nesting. XmlSerializer emits elements in member
        /// order, so reordering these properties changes the element order it writes.
        /// </summary>
        private string nameField;
        
        private bool defaultField;
        
        /// <summary>
        /// Pairs with defaultField under the serializer's XxxSpecified convention. When
        /// serializing, Default is written only if this is true. When deserializing, it is set to
        /// true only if a Default element was present.
        /// </summary>
        private bool defaultFieldSpecified;
        
        private ComponentsComponentCustomizationImage[] componentImagesField;
        
        private ComponentsComponentLocation[] locationsField;
        
        /// <summary>
        /// Left null by the serializer when the XML has no Name element; it is written only when
        /// non-null.
        /// </summary>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Setting Default = true while DefaultSpecified stays false writes no Default element, so
        /// reading that output back yields Default false. Callers that build objects must set both.
        /// </summary>
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML itself; the serializer links it to Default only
        /// by the Specified suffix on the name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Written as a ComponentImages wrapper holding CustomizationImage children. Because the
        /// array is nullable, a null value is written as the wrapper with xsi:nil="true" rather
        /// than dropped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomizationImage", IsNullable=false)]
        public ComponentsComponentCustomizationImage[] ComponentImages {
            get {
                return this.componentImagesField;
            }
            set {
                this.componentImagesField = value;
            }
        }
        
        /// <summary>
        /// Uses a Locations wrapper with Location children. Without a nullable XmlArray, a null
        /// array writes no wrapper and an absent wrapper reads back as null, while an empty wrapper
        /// reads as an empty array. Code walking the tree should expect both.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", IsNullable=false)]
        public ComponentsComponentLocation[] Locations {
            get {
                return this.locationsField;
            }
            set {
                this.locationsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ComponentsComponentLocation {
        
        /// <summary>
        /// One Location inside a component. It mirrors ComponentsComponent in shape: a name, a
        /// Default flag with its Specified pair, an image list, and the CustomizationArea list one
        /// level down.
        /// </summary>
        private string nameField;
        
        private bool defaultField;
        
        /// <summary>
        /// Same Specified convention as on the component: without it set to true, Default is never
        /// written.
        /// </summary>
        private bool defaultFieldSpecified;
        
        private ComponentsComponentLocationCustomizationImage[] locationImagesField;
        
        private ComponentsComponentLocationCustomizationArea[] customizationAreasField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A null list is written as a nil LocationImages wrapper, not omitted, matching
        /// ComponentImages on the parent.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomizationImage", IsNullable=false)]
        public ComponentsComponentLocationCustomizationImage[] LocationImages {
            get {
                return this.locationImagesField;
            }
            set {
                this.locationImagesField = value;
            }
        }

        /// <summary>
        /// An absent CustomizationAreas wrapper leaves this null, so a location with no areas in
        /// the XML gives null here, not an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("CustomizationArea", IsNullable=false)]
        public ComponentsComponentLocationCustomizationArea[] CustomizationAreas {
            get {
                return this.customizationAreasField;
            }
            set {
                this.customizationAreasField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ComponentsComponentLocationCustomizationArea {
        
        /// <summary>
        /// One printable area of a location. All size fields are kept as raw strings, so no number
        /// parsing or culture rules apply when reading. Any conversion to a number is up to the
        /// caller.
        /// </summary>
        private string areaNameField;
        
        /// <summary>
        /// Stored exactly as the element text. A missing element gives null, not zero.
        /// </summary>
        private string widthMMField;
        
        private string heightMMField;
        
        /// <summary>
        /// Stored next to WidthMM and HeightMM. Nothing here checks which of the three are filled,
        /// so any combination can arrive.
        /// </summary>
        private string diameterMMField;
        
        /// <summary>
        /// Plain element text. The serializer does not check its format.
        /// </summary>
        private string mainImageField;
        
        private bool defaultField;
        
        /// <summary>
        /// Governs whether the area's Default is written, as on the higher levels.
        /// </summary>
        private bool defaultFieldSpecified;
        
        private ComponentsComponentLocationCustomizationAreaProductCustomizationTable[] productCustomizationTablesField;
        
        public string AreaName {
            get {
                return this.areaNameField;
            }
            set {
                this.areaNameField = value;
            }
        }
        
        public string WidthMM {
            get {
                return this.widthMMField;
            }
            set {
                this.widthMMField = value;
            }
        }
        
        public string HeightMM {
            get {
                return this.heightMMField;
            }
            set {
                this.heightMMField = value;
            }
        }
        
        public string DiameterMM {
            get {
                return this.diameterMMField;
            }
            set {
                this.diameterMMField = value;
            }
        }
        
        public string MainImage {
            get {
                return this.mainImageField;
            }
            set {
                this.mainImageField = value;
            }
        }
        
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Holds the pricing tables for this area. If the ProductCustomizationTables wrapper is
        /// absent, this stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductCustomizationTable", IsNullable=false)]
        public ComponentsComponentLocationCustomizationAreaProductCustomizationTable[] ProductCustomizationTables {
            get {
                return this.productCustomizationTablesField;
            }
            set {
                this.productCustomizationTablesField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ComponentsComponentLocationCustomizationAreaProductCustomizationTable {
        
        /// <summary>
        /// One pricing table of an area. Each PriceBy flag has its own Specified pair, so any
        /// subset of them can be present in the XML. The option rows one level down carry the
        /// per-option prices.
        /// </summary>
        private string customizationTypeNameField;
        
        private string tableCodeField;
        
        private bool priceByAreaField;
        
        /// <summary>
        /// Each PriceBy flag needs its own Specified pair set to true before it is written. A true
        /// PriceByArea with false PriceByAreaSpecified is silently dropped on output.
        /// </summary>
        private bool priceByAreaFieldSpecified;
        
        private bool priceByStitchesField;
        
        private bool priceByStitchesFieldSpecified;
        
        private bool priceByColorField;
        
        private bool priceByColorFieldSpecified;
        
        /// <summary>
        /// A string, yet it still follows the Specified convention through
        /// handlingCostFieldSpecified. A non-null HandlingCost is omitted on write unless
        /// HandlingCostSpecified is true.
        /// </summary>
        private string handlingCostField;

        private bool handlingCostFieldSpecified;

        /// <summary>
        /// Has no Specified pair, so it is written whenever it is non-null and omitted when null.
        /// </summary>
        private string maxColorsField;
        
        /// <summary>
        /// Its property is nullable, so a null value is written as an element carrying
        /// xsi:nil="true" instead of being left out.
        /// </summary>
        private string maxAreaField;
        
        private bool allowFullColorField;
        
        /// <summary>
        /// Without this flag set, AllowFullColor is never written, even when true.
        /// </summary>
        private bool allowFullColorFieldSpecified;
        
        private bool defaultField;
        
        private bool defaultFieldSpecified;
        
        /// <summary>
        /// Holds the option rows of this table. Each row carries its own ScalePrice list.
        /// </summary>
        private ComponentsComponentLocationCustomizationAreaProductCustomizationTableProductCustomizationTableOption[] productCustomizationTableOptionsField;
        
        public string CustomizationTypeName {
            get {
                return this.customizationTypeNameField;
            }
            set {
                this.customizationTypeNameField = value;
            }
        }
        
        public string TableCode {
            get {
                return this.tableCodeField;
            }
            set {
                this.tableCodeField = value;
            }
        }
        
        public bool PriceByArea {
            get {
                return this.priceByAreaField;
            }
            set {
                this.priceByAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByAreaSpecified {
            get {
                return this.priceByAreaFieldSpecified;
            }
            set {
                this.priceByAreaFieldSpecified = value;
            }
        }
        
        public bool PriceByStitches {
            get {
                return this.priceByStitchesField;
            }
            set {
                this.priceByStitchesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByStitchesSpecified {
            get {
                return this.priceByStitchesFieldSpecified;
            }
            set {
                this.priceByStitchesFieldSpecified = value;
            }
        }
        
        public bool PriceByColor {
            get {
                return this.priceByColorField;
            }
            set {
                this.priceByColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByColorSpecified {
            get {
                return this.priceByColorFieldSpecified;
            }
            set {
                this.priceByColorFieldSpecified = value;
            }
        }
        
        public string HandlingCost {
            get {
                return this.handlingCostField;
            }
            set {
                this.handlingCostField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HandlingCostSpecified {
            get {
                return this.handlingCostFieldSpecified;
            }
            set {
                this.handlingCostFieldSpecified = value;
            }
        }

        public string MaxColors {
            get {
                return this.maxColorsField;
            }
            set {
                this.maxColorsField = value;
            }
        }
        
        /// <summary>
        /// On read, an element marked xsi:nil gives null here, just as a missing element does.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxArea {
            get {
                return this.maxAreaField;
            }
            set {
                this.maxAreaField = value;
            }
        }
        
        public bool AllowFullColor {
            get {
                return this.allowFullColorField;
            }
            set {
                this.allowFullColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowFullColorSpecified {
            get {
                return this.allowFullColorFieldSpecified;
            }
            set {
                this.allowFullColorFieldSpecified = value;
            }
        }
        
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductCustomizationTableOption", IsNullable=false)]
        public ComponentsComponentLocationCustomizationAreaProductCustomizationTableProductCustomizationTableOption[] ProductCustomizationTableOptions {
            get {
                return this.productCustomizationTableOptionsField;
            }
            set {
                this.productCustomizationTableOptionsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ComponentsComponentLocationCustomizationAreaProductCustomizationTableProductCustomizationTableOption {
        
        /// <summary>
        /// One row of a pricing table. Colors and Stitches are strings with Specified pairs, so
        /// both need their flag set before they are written. Area is nillable instead.
        /// </summary>
        private string tableCodeOptionField;
        
        private string colorsField;
        
        /// <summary>
        /// Controls output of the Colors string. A read that sees a Colors element sets it to true.
        /// </summary>
        private bool colorsFieldSpecified;
        
        /// <summary>
        /// Nillable like MaxArea on the table. Null is written as xsi:nil rather than omitted.
        /// </summary>
        private string areaField;
        
        private string stitchesField;
        
        /// <summary>
        /// Needs to be true for Stitches to be written. After a read it is false when the XML had
        /// no Stitches element.
        /// </summary>
        private bool stitchesFieldSpecified;
        
        private bool defaultField;
        
        private bool defaultFieldSpecified;
        
        /// <summary>
        /// One row's quantity-based prices. The ScalePrices wrapper with ScalePrice children lives
        /// inside the option element.
        /// </summary>
        private ComponentsComponentLocationCustomizationAreaProductCustomizationTableProductCustomizationTableOptionScalePrice[] scalePricesField;
        
        public string TableCodeOption {
            get {
                return this.tableCodeOptionField;
            }
            set {
                this.tableCodeOptionField = value;
            }
        }
        
        public string Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorsSpecified {
            get {
                return this.colorsFieldSpecified;
            }
            set {
                this.colorsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public string Stitches {
            get {
                return this.stitchesField;
            }
            set {
                this.stitchesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StitchesSpecified {
            get {
                return this.stitchesFieldSpecified;
            }
            set {
                this.stitchesFieldSpecified = value;
            }
        }
        
        public bool Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A missing ScalePrices wrapper leaves this null, so price lookups on an option must
        /// handle null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ScalePrice", IsNullable=false)]
        public ComponentsComponentLocationCustomizationAreaProductCustomizationTableProductCustomizationTableOptionScalePrice[] ScalePrices {
            get {
                return this.scalePricesField;
            }
            set {
                this.scalePricesField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ComponentsComponentLocationCustomizationAreaProductCustomizationTableProductCustomizationTableOptionScalePrice {
        
        /// <summary>
        /// One quantity break. Capacity is nillable, so a null value is written as xsi:nil.
        /// </summary>
        private string capacityField;
        
        /// <summary>
        /// MinQt and Price are kept as text with no Specified pair, so each is written only when
        /// non-null. Nothing here checks their order across rows or that they parse as numbers.
        /// </summary>
        private string minQtField;
        
        private string priceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        public string MinQt {
            get {
                return this.minQtField;
            }
            set {
                this.minQtField = value;
            }
        }
        
        public string Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.stricker-europe.com/services/v1", IsNullable=false)]
    public partial class ScalePrices {
        
        /// <summary>
        /// A standalone XML root in the service namespace. It has no wrapper: every ScalePrice
        /// element sits directly under the root and maps to one array slot, so three ScalePrice
        /// children give an array of length 3.
        /// </summary>
        private ScalePricesScalePrice[] scalePriceField;
        
        /// <summary>
        /// XmlElement rather than XmlArrayItem is what removes the wrapper. A null array writes a
        /// root with no children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ScalePrice")]
        public ScalePricesScalePrice[] ScalePrice {
            get {
                return this.scalePriceField;
            }
            set {
                this.scalePriceField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.stricker-europe.com/services/v1", IsNullable=false)]
    public partial class ProductOptionals {
        
        /// <summary>
        /// Another standalone root. Its ProductOptional elements sit directly under it with no
        /// wrapper, as in ScalePrices.
        /// </summary>
        private ProductOptionalsProductOptional[] productOptionalField;
        
        [System.Xml.Serialization.XmlElementAttribute("ProductOptional")]
        public ProductOptionalsProductOptional[] ProductOptional {
            get {
                return this.productOptionalField;
            }
            set {
                this.productOptionalField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.stricker-europe.com/services/v1", IsNullable=true)]
    public partial class Components {
        
        /// <summary>
        /// The entry root for the component tree. Its XmlRoot is nullable, so serializing a null
        /// Components writes the root element with xsi:nil="true" instead of nothing.
        /// </summary>
        private ComponentsComponent[] componentField;
        
        /// <summary>
        /// Each Component element directly under the root becomes one entry, in document order. A
        /// root with no children leaves this null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Component")]
        public ComponentsComponent[] Component {
            get {
                return this.componentField;
            }
            set {
                this.componentField = value;
            }
        }
    }
}
