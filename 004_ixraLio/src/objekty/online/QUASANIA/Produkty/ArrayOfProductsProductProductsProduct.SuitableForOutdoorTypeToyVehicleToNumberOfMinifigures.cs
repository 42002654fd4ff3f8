/*
 * Maps a group of product attributes, from toy-vehicle and drone features to USB port counts and
 * minifigure counts, to XML child elements that XmlSerializer reads and writes. Each property is a
 * plain string pass-through over its own backing field. The serializer therefore moves the raw
 * element text in and out with no parsing, validation, trimming or defaulting. The properties
 * share no state and need no call order, since each touches only its own field. Element names come
 * from the property names unless the attribute gives an explicit name.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    public partial class ArrayOfProductsProductProductsProduct
    {

        /// <summary>
        /// Form Unqualified makes the serializer read and write this element without a namespace
        /// prefix. With no name argument, the element name is the property name itself,
        /// suitableforoutdoortypetoyvehicle. Renaming the property therefore renames the XML
        /// element and stops existing documents from binding to it.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforoutdoortypetoyvehicle
        {
            // Returns the stored text unchanged. It is null when the element was missing from the
            // input, and an empty string when the element was present but empty, as in
            // <suitableforoutdoortypetoyvehicle/>.
            get
            {
                return this.suitableforoutdoortypetoyvehicleField;
            }
            // Stores whatever text the serializer or a caller supplies, with no checks. A null
            // value makes the serializer leave this element out on output, since the attribute
            // does not set IsNullable.
            set
            {
                this.suitableforoutdoortypetoyvehicleField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coolingfunction
        {
            get
            {
                return this.coolingfunctionField;
            }
            set
            {
                this.coolingfunctionField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelrailwayera
        {
            get
            {
                return this.modelrailwayeraField;
            }
            set
            {
                this.modelrailwayeraField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindoffidget
        {
            get
            {
                return this.kindoffidgetField;
            }
            set
            {
                this.kindoffidgetField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string equippedwithledlighting
        {
            get
            {
                return this.equippedwithledlightingField;
            }
            set
            {
                this.equippedwithledlightingField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesingleboardcomputer
        {
            get
            {
                return this.typesingleboardcomputerField;
            }
            set
            {
                this.typesingleboardcomputerField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingmagnet
        {
            get
            {
                return this.includingmagnetField;
            }
            set
            {
                this.includingmagnetField = value;
            }
        }

        /// <summary>
        /// An explicit name is needed here because the XML element includingpick-uphook contains a
        /// hyphen, which a C# identifier cannot hold. The property drops the hyphen while the
        /// attribute keeps the wire name. For example,
        /// &lt;includingpick-uphook&gt;X&lt;/includingpick-uphook&gt; sets includingpickuphook to
        /// "X", while an element spelled includingpickuphook would not bind to this property.
        /// </summary>
        [XmlElementAttribute("includingpick-uphook", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpickuphook
        {
            get
            {
                return this.includingpickuphookField;
            }
            set
            {
                this.includingpickuphookField = value;
            }
        }

        /// <summary>
        /// Although the name suggests a count, the value stays a string, so input such as "3" and
        /// "three" is accepted alike. Any numeric parsing, and its failure on non-digit text, falls
        /// to the code that reads this property.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingnumberoffurniture
        {
            get
            {
                return this.includingnumberoffurnitureField;
            }
            set
            {
                this.includingnumberoffurnitureField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fishingrodtype
        {
            get
            {
                return this.fishingrodtypeField;
            }
            set
            {
                this.fishingrodtypeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindoffish
        {
            get
            {
                return this.kindoffishField;
            }
            set
            {
                this.kindoffishField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string externalmemoryslot
        {
            get
            {
                return this.externalmemoryslotField;
            }
            set
            {
                this.externalmemoryslotField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofscreen
        {
            get
            {
                return this.typeofscreenField;
            }
            set
            {
                this.typeofscreenField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofvrglasses
        {
            get
            {
                return this.typeofvrglassesField;
            }
            set
            {
                this.typeofvrglassesField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string integratedspeakers
        {
            get
            {
                return this.integratedspeakersField;
            }
            set
            {
                this.integratedspeakersField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gameplatform
        {
            get
            {
                return this.gameplatformField;
            }
            set
            {
                this.gameplatformField = value;
            }
        }

        /// <summary>
        /// The flight-feature elements from autofollow through throwandgo are independent strings.
        /// Nothing here checks that they appear together or agree with each other, and a product
        /// lacking any of them simply leaves those properties null.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string autofollow
        {
            get
            {
                return this.autofollowField;
            }
            set
            {
                this.autofollowField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string altitudehold
        {
            get
            {
                return this.altitudeholdField;
            }
            set
            {
                this.altitudeholdField = value;
            }
        }

        /// <summary>
        /// As with includingpick-uphook, the hyphenated element no-flyzone needs the explicit name.
        /// Changing the quoted string changes which element binds, while renaming the property
        /// alone leaves the XML format as it is.
        /// </summary>
        [XmlElementAttribute("no-flyzone", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string noflyzone
        {
            get
            {
                return this.noflyzoneField;
            }
            set
            {
                this.noflyzoneField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string obstacleavoidance
        {
            get
            {
                return this.obstacleavoidanceField;
            }
            set
            {
                this.obstacleavoidanceField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string presettricks
        {
            get
            {
                return this.presettricksField;
            }
            set
            {
                this.presettricksField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string throwandgo
        {
            get
            {
                return this.throwandgoField;
            }
            set
            {
                this.throwandgoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingnumberofdolls
        {
            get
            {
                return this.includingnumberofdollsField;
            }
            set
            {
                this.includingnumberofdollsField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rangestep
        {
            get
            {
                return this.rangestepField;
            }
            set
            {
                this.rangestepField = value;
            }
        }

        /// <summary>
        /// Values may arrive as digits, words or ranges. The string type takes all of them as they
        /// are and leaves their meaning to the caller.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcharges
        {
            get
            {
                return this.numberofchargesField;
            }
            set
            {
                this.numberofchargesField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string needlethickness
        {
            get
            {
                return this.needlethicknessField;
            }
            set
            {
                this.needlethicknessField = value;
            }
        }

        /// <summary>
        /// The element name numberofusb-cports keeps a hyphen between usb and c, so it differs from
        /// the property name numberofusbcports by one character. Only this explicit name links the
        /// two, and editing either side of the mapping carelessly silently drops the value on read.
        /// </summary>
        [XmlElementAttribute("numberofusb-cports", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofusbcports
        {
            get
            {
                return this.numberofusbcportsField;
            }
            set
            {
                this.numberofusbcportsField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string targetmaterial
        {
            get
            {
                return this.targetmaterialField;
            }
            set
            {
                this.targetmaterialField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeclosuretrampolinenet
        {
            get
            {
                return this.typeclosuretrampolinenetField;
            }
            set
            {
                this.typeclosuretrampolinenetField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paintedorunpainted
        {
            get
            {
                return this.paintedorunpaintedField;
            }
            set
            {
                this.paintedorunpaintedField = value;
            }
        }

        /// <summary>
        /// No hyphen is involved here, so the element name is taken directly from the property,
        /// numberofusb20ports. A wire name holding a dot or hyphen would need an explicit name, as
        /// the hyphenated elements in this class have.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofusb20ports
        {
            get
            {
                return this.numberofusb20portsField;
            }
            set
            {
                this.numberofusb20portsField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofrcaconnections
        {
            get
            {
                return this.numberofrcaconnectionsField;
            }
            set
            {
                this.numberofrcaconnectionsField = value;
            }
        }

        /// <summary>
        /// A unit written with the figure, for example "40 W", stays inside the string, since no
        /// numeric conversion takes place. Comparing or summing power values therefore needs
        /// parsing by the caller.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totaloutputpower
        {
            get
            {
                return this.totaloutputpowerField;
            }
            set
            {
                this.totaloutputpowerField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tricycleoptions
        {
            get
            {
                return this.tricycleoptionsField;
            }
            set
            {
                this.tricycleoptionsField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string convertible
        {
            get
            {
                return this.convertibleField;
            }
            set
            {
                this.convertibleField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofentertainmentmachine
        {
            get
            {
                return this.kindofentertainmentmachineField;
            }
            set
            {
                this.kindofentertainmentmachineField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofplaysetdecoration
        {
            get
            {
                return this.kindofplaysetdecorationField;
            }
            set
            {
                this.kindofplaysetdecorationField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string themeschoolsupplies
        {
            get
            {
                return this.themeschoolsuppliesField;
            }
            set
            {
                this.themeschoolsuppliesField = value;
            }
        }

        /// <summary>
        /// The long name numberofusb30portsusb31gen1typea is the element name verbatim because no
        /// name argument overrides it. The input must spell it exactly, including case, because XML
        /// element names are matched case-sensitively.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofusb30portsusb31gen1typea
        {
            get
            {
                return this.numberofusb30portsusb31gen1typeaField;
            }
            set
            {
                this.numberofusb30portsusb31gen1typeaField = value;
            }
        }

        /// <summary>
        /// This is a separate element from numberofusb30portsusb31gen1typea. A document can carry
        /// both, and each lands in its own field with no reconciliation between them.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofusb31ports
        {
            get
            {
                return this.numberofusb31portsField;
            }
            set
            {
                this.numberofusb31portsField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelmakingscale
        {
            get
            {
                return this.modelmakingscaleField;
            }
            set
            {
                this.modelmakingscaleField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforkindofdrink
        {
            get
            {
                return this.suitableforkindofdrinkField;
            }
            set
            {
                this.suitableforkindofdrinkField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lining
        {
            get
            {
                return this.liningField;
            }
            set
            {
                this.liningField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sledoptions
        {
            get
            {
                return this.sledoptionsField;
            }
            set
            {
                this.sledoptionsField = value;
            }
        }

        /// <summary>
        /// Each setter only assigns, so a value set in code after deserializing replaces the parsed
        /// text outright. The next serialization writes the new value.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesled
        {
            get
            {
                return this.typesledField;
            }
            set
            {
                this.typesledField = value;
            }
        }

        /// <summary>
        /// Like the others, this element uses Form Unqualified, so only a numberofminifigures
        /// element in no namespace binds here. A same-named element in another namespace is not
        /// read into this property.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofminifigures
        {
            get
            {
                return this.numberofminifiguresField;
            }
            set
            {
                this.numberofminifiguresField = value;
            }
        }
    }
}
