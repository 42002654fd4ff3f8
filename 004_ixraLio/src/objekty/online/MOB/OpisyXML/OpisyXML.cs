/*
 * Maps print decoration data for `XmlSerializer`. `printing_information` holds a wrapped list of
 * printing technique descriptions and a wrapped list of products. Each description pairs an id
 * with a name object holding one string per language code, fifteen in all. Each product lists its
 * colour numbers and printing positions; a position carries decimal size limits and rotation, the
 * techniques allowed there by id, outline points and images. The technique ids inside positions
 * are plain strings, and no member here resolves them against the description list.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MOB.OpisyXML
{
    /// <summary>
    /// Root type for the whole document: element `printing_information` with no namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class printing_information {
        private printing_informationPrinting_technique_description[] printing_technique_descriptionsField;

        private printing_informationProduct[] productsField;

        /// <summary>
        /// Descriptions arrive inside a `printing_technique_descriptions` wrapper, one
        /// `printing_technique_description` child each.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("printing_technique_description", IsNullable=false)]
        public printing_informationPrinting_technique_description[] printing_technique_descriptions {
            get {
                return this.printing_technique_descriptionsField;
            }
            set {
                this.printing_technique_descriptionsField = value;
            }
        }

        /// <summary>
        /// Products arrive inside a products wrapper, each child named product.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
        public printing_informationProduct[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationPrinting_technique_description {
        /// <summary>
        /// String id of the description; position techniques carry an id string of their own in
        /// `printing_informationProductPrinting_positionPrinting_technique`.
        /// </summary>
        private string idField;

        private printing_informationPrinting_technique_descriptionName nameField;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public printing_informationPrinting_technique_descriptionName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// Localised technique name: each property maps to a child element named by its language code,
    /// so a pl element fills `pl`. A language missing from the file leaves its property null, so
    /// code that picks one language needs a fallback.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationPrinting_technique_descriptionName {
        private string csField;

        private string daField;

        private string deField;

        private string enField;

        private string esField;

        private string fiField;

        private string frField;

        private string huField;

        private string itField;

        private string nlField;

        private string plField;

        private string ptField;

        private string roField;

        private string ruField;

        private string svField;

        public string cs {
            get {
                return this.csField;
            }
            set {
                this.csField = value;
            }
        }

        public string da {
            get {
                return this.daField;
            }
            set {
                this.daField = value;
            }
        }

        public string de {
            get {
                return this.deField;
            }
            set {
                this.deField = value;
            }
        }

        public string en {
            get {
                return this.enField;
            }
            set {
                this.enField = value;
            }
        }

        public string es {
            get {
                return this.esField;
            }
            set {
                this.esField = value;
            }
        }

        public string fi {
            get {
                return this.fiField;
            }
            set {
                this.fiField = value;
            }
        }

        public string fr {
            get {
                return this.frField;
            }
            set {
                this.frField = value;
            }
        }

        public string hu {
            get {
                return this.huField;
            }
            set {
                this.huField = value;
            }
        }

        public string it {
            get {
                return this.itField;
            }
            set {
                this.itField = value;
            }
        }

        public string nl {
            get {
                return this.nlField;
            }
            set {
                this.nlField = value;
            }
        }

        public string pl {
            get {
                return this.plField;
            }
            set {
                this.plField = value;
            }
        }

        public string pt {
            get {
                return this.ptField;
            }
            set {
                this.ptField = value;
            }
        }

        public string ro {
            get {
                return this.roField;
            }
            set {
                this.roField = value;
            }
        }

        public string ru {
            get {
                return this.ruField;
            }
            set {
                this.ruField = value;
            }
        }

        public string sv {
            get {
                return this.svField;
            }
            set {
                this.svField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationProduct {
        /// <summary>
        /// `master_code` and `master_id` are strings, as in the product catalogue mapping, so the
        /// two files can be joined on them without conversion.
        /// </summary>
        private string master_codeField;

        private string master_idField;

        private string[] item_color_numbersField;

        private string print_manipulationField;

        private string print_templateField;

        private printing_informationProductPrinting_position[] printing_positionsField;

        public string master_code {
            get {
                return this.master_codeField;
            }
            set {
                this.master_codeField = value;
            }
        }

        public string master_id {
            get {
                return this.master_idField;
            }
            set {
                this.master_idField = value;
            }
        }

        /// <summary>
        /// Colour numbers come as a wrapped list of `item_color_number` text elements, kept as
        /// strings.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item_color_number", IsNullable=false)]
        public string[] item_color_numbers {
            get {
                return this.item_color_numbersField;
            }
            set {
                this.item_color_numbersField = value;
            }
        }

        /// <summary>
        /// `print_manipulation` and `print_template` are plain strings read as sent.
        /// </summary>
        public string print_manipulation {
            get {
                return this.print_manipulationField;
            }
            set {
                this.print_manipulationField = value;
            }
        }

        public string print_template {
            get {
                return this.print_templateField;
            }
            set {
                this.print_templateField = value;
            }
        }

        /// <summary>
        /// Positions arrive in a `printing_positions` wrapper, each child named
        /// `printing_position`.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("printing_position", IsNullable=false)]
        public printing_informationProductPrinting_position[] printing_positions {
            get {
                return this.printing_positionsField;
            }
            set {
                this.printing_positionsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationProductPrinting_position {
        private string position_idField;

        /// <summary>
        /// `print_size_unit` names the unit of both maximum sizes; the decimals themselves carry no
        /// unit.
        /// </summary>
        private string print_size_unitField;

        /// <summary>
        /// Maximum print height and width are read as xs:decimal, which uses a dot separator
        /// whatever the culture, so "60.5" reads as 60.5 and "60,5" aborts deserialization.
        /// </summary>
        private decimal max_print_size_heightField;

        private decimal max_print_size_widthField;

        /// <summary>
        /// `rotation` is a decimal too; non-numeric text makes the whole read fail.
        /// </summary>
        private decimal rotationField;

        private string print_position_typeField;

        private printing_informationProductPrinting_positionPrinting_technique[] printing_techniquesField;

        private printing_informationProductPrinting_positionPoint[] pointsField;

        private printing_informationProductPrinting_positionImage[] imagesField;

        public string position_id {
            get {
                return this.position_idField;
            }
            set {
                this.position_idField = value;
            }
        }

        public string print_size_unit {
            get {
                return this.print_size_unitField;
            }
            set {
                this.print_size_unitField = value;
            }
        }

        public decimal max_print_size_height {
            get {
                return this.max_print_size_heightField;
            }
            set {
                this.max_print_size_heightField = value;
            }
        }

        public decimal max_print_size_width {
            get {
                return this.max_print_size_widthField;
            }
            set {
                this.max_print_size_widthField = value;
            }
        }

        public decimal rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        public string print_position_type {
            get {
                return this.print_position_typeField;
            }
            set {
                this.print_position_typeField = value;
            }
        }

        /// <summary>
        /// Techniques allowed at this position, wrapped in `printing_techniques`.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("printing_technique", IsNullable=false)]
        public printing_informationProductPrinting_positionPrinting_technique[] printing_techniques {
            get {
                return this.printing_techniquesField;
            }
            set {
                this.printing_techniquesField = value;
            }
        }

        /// <summary>
        /// Outline points of the position, wrapped in `points`, each with two offsets and a
        /// sequence number.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("point", IsNullable=false)]
        public printing_informationProductPrinting_positionPoint[] points {
            get {
                return this.pointsField;
            }
            set {
                this.pointsField = value;
            }
        }

        /// <summary>
        /// Position images, wrapped in `images`, each child named image.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable=false)]
        public printing_informationProductPrinting_positionImage[] images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationProductPrinting_positionPrinting_technique {
        /// <summary>
        /// Read as xs:boolean, which accepts true, false, 1 and 0; any other text aborts
        /// deserialization.
        /// </summary>
        private bool _defaultField;

        private string idField;

        /// <summary>
        /// `max_colours` is kept as text, so it is not checked or parsed here.
        /// </summary>
        private string max_coloursField;

        /// <summary>
        /// `default` is a C# keyword, so the property is named `_default` and `XmlElement` maps it
        /// back to the element default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("default")]
        public bool _default {
            get {
                return this._defaultField;
            }
            set {
                this._defaultField = value;
            }
        }

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string max_colours {
            get {
                return this.max_coloursField;
            }
            set {
                this.max_coloursField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationProductPrinting_positionPoint {
        /// <summary>
        /// `distance_from_left` is a short, range -32768 to 32767, while `distance_from_top` is an
        /// int. A left offset of 40000 fails to deserialize, whereas the same top offset reads
        /// fine.
        /// </summary>
        private short distance_from_leftField;

        private int distance_from_topField;

        /// <summary>
        /// `sequence_no` is a string, so ordering points by it compares text: "10" sorts before "2"
        /// unless it is converted first.
        /// </summary>
        private string sequence_noField;

        public short distance_from_left {
            get {
                return this.distance_from_leftField;
            }
            set {
                this.distance_from_leftField = value;
            }
        }

        public int distance_from_top {
            get {
                return this.distance_from_topField;
            }
            set {
                this.distance_from_topField = value;
            }
        }

        public string sequence_no {
            get {
                return this.sequence_noField;
            }
            set {
                this.sequence_noField = value;
            }
        }
    }

    /// <summary>
    /// One position image: a blank image link, an image link showing the print area and the variant
    /// colour it belongs to, all strings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class printing_informationProductPrinting_positionImage {
        private string print_position_image_blankField;

        private string print_position_image_with_areaField;

        private string variant_colorField;

        public string print_position_image_blank {
            get {
                return this.print_position_image_blankField;
            }
            set {
                this.print_position_image_blankField = value;
            }
        }

        public string print_position_image_with_area {
            get {
                return this.print_position_image_with_areaField;
            }
            set {
                this.print_position_image_with_areaField = value;
            }
        }

        public string variant_color {
            get {
                return this.variant_colorField;
            }
            set {
                this.variant_colorField = value;
            }
        }
    }
}
