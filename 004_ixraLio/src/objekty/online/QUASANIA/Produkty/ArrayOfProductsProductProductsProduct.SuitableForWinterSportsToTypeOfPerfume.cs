/*
 * Maps the child elements of a product record in XML onto string properties of
 * ArrayOfProductsProductProductsProduct so that XmlSerializer can read and write them. Each
 * property is a plain get/set pass-through over its own backing field, with no parsing, validation
 * or side effects, so the text the serializer reads is exactly what callers get back. The
 * XmlElement attribute on each property marks the element as unqualified, meaning it is written
 * and matched with no namespace. Five properties give a hyphenated element name explicitly, and
 * the rest take the element name from the property name. No property reads or writes another's
 * field, so they can be set and read in any order.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    public partial class ArrayOfProductsProductProductsProduct
    {

        /// <summary>
        /// The attribute gives no element name, so XmlSerializer uses the property name and writes
        /// &lt;suitableforwintersports&gt;. Renaming the property would rename the element and stop
        /// existing documents from binding to it. Unqualified form means the element is written and
        /// matched with no namespace, even when the enclosing element has one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforwintersports
        {
            get
            {
                // XmlSerializer calls this getter when writing. When the result is null the
                // element is left out entirely rather than written empty, so a null here and a
                // missing element in the output are the same case.
                return this.suitableforwintersportsField;
            }
            set
            {
                // The value is stored as given, with no trimming or checks. While reading,
                // XmlSerializer calls this setter only when the element is present, so an absent
                // element leaves the property holding whatever value it already had.
                this.suitableforwintersportsField = value;
            }
        }

        /// <summary>
        /// The value is held as a string rather than a bool, so any text such as "yes", "1" or
        /// "true" round-trips unchanged. Callers who test it are doing plain string comparisons,
        /// which are case-sensitive by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withbronzer
        {
            get
            {
                return this.withbronzerField;
            }
            set
            {
                this.withbronzerField = value;
            }
        }

        /// <summary>
        /// This property has its own field, apart from substance, substanceaftersun and the other
        /// substance properties. Setting one of them never changes another.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substanceofsunscreen
        {
            get
            {
                return this.substanceofsunscreenField;
            }
            set
            {
                this.substanceofsunscreenField = value;
            }
        }

        /// <summary>
        /// This element is separate from dispensertype, typeofdispenser, typeofcreamdispenser,
        /// kindofeyecreamdispenser and deodorantdispenser. Each maps to its own element name, so
        /// one document can carry any mix of them with different values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdispenser
        {
            get
            {
                return this.kindofdispenserField;
            }
            set
            {
                this.kindofdispenserField = value;
            }
        }

        /// <summary>
        /// This element is distinct from skintype, suitableforskintype and aftersunforskintype.
        /// Nothing here copies a value between them, so a reader that checks only one of them will
        /// miss values sent under the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sunscreenforskintype
        {
            get
            {
                return this.sunscreenforskintypeField;
            }
            set
            {
                this.sunscreenforskintypeField = value;
            }
        }

        /// <summary>
        /// XML names are case-sensitive, so only the exact lowercase &lt;sunscreenforbodypart&gt;
        /// binds here. An element spelled &lt;SunscreenForBodyPart&gt; would not be bound to this
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sunscreenforbodypart
        {
            get
            {
                return this.sunscreenforbodypartField;
            }
            set
            {
                this.sunscreenforbodypartField = value;
            }
        }

        /// <summary>
        /// An empty element such as &lt;sweatproof/&gt; reads as an empty string, not null. Callers
        /// can therefore tell "present but blank" apart from "absent", which leaves the property
        /// unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sweatproof
        {
            get
            {
                return this.sweatproofField;
            }
            set
            {
                this.sweatproofField = value;
            }
        }

        /// <summary>
        /// The element name is given explicitly because a C# identifier cannot contain a hyphen.
        /// The XML uses &lt;ph-neutral&gt; while code uses phneutral, so the property can be
        /// renamed freely, but editing the string breaks the binding to existing documents.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ph-neutral", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string phneutral
        {
            get
            {
                return this.phneutralField;
            }
            set
            {
                this.phneutralField = value;
            }
        }

        /// <summary>
        /// The explicit name "hypo-allergenic" is the only form that binds here. A document with
        /// &lt;hypoallergenic&gt; and no hyphen would not fill this property, even though the
        /// property name matches that spelling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("hypo-allergenic", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hypoallergenic
        {
            get
            {
                return this.hypoallergenicField;
            }
            set
            {
                this.hypoallergenicField = value;
            }
        }

        /// <summary>
        /// There is no explicit name, so the element name is tied to the property name. Keep the
        /// identifier in step with the documents being read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiwrinkle
        {
            get
            {
                return this.antiwrinkleField;
            }
            set
            {
                this.antiwrinkleField = value;
            }
        }

        /// <summary>
        /// withspf and spffactor are independent fields, and no code links them. A record may set
        /// withspf while spffactor is empty or missing, or the other way round.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withspf
        {
            get
            {
                return this.withspfField;
            }
            set
            {
                this.withspfField = value;
            }
        }

        /// <summary>
        /// The factor is kept as text and never parsed. "30" and "30.0" stay distinct strings, and
        /// non-numeric text is accepted here without error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spffactor
        {
            get
            {
                return this.spffactorField;
            }
            set
            {
                this.spffactorField = value;
            }
        }

        /// <summary>
        /// The element name equals the property name letter for letter, all lowercase. Any change
        /// to the spelling of the identifier changes the XML element it reads and writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string splashscreencarryingmethod
        {
            get
            {
                return this.splashscreencarryingmethodField;
            }
            set
            {
                this.splashscreencarryingmethodField = value;
            }
        }

        /// <summary>
        /// The count is stored as a string, so "7" is not converted to a number. Any arithmetic
        /// needs a parse by the caller, and that parse must cope with null, blank or non-numeric
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofboxesperday
        {
            get
            {
                return this.numberofboxesperdayField;
            }
            set
            {
                this.numberofboxesperdayField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through. Whatever text appears inside &lt;pillboxlayout&gt; is
        /// stored, including surrounding whitespace that the XML reader keeps.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pillboxlayout
        {
            get
            {
                return this.pillboxlayoutField;
            }
            set
            {
                this.pillboxlayoutField = value;
            }
        }

        /// <summary>
        /// When this property is null, the serializer omits &lt;pillsplitter&gt; from the output
        /// instead of writing an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pillsplitter
        {
            get
            {
                return this.pillsplitterField;
            }
            set
            {
                this.pillsplitterField = value;
            }
        }

        /// <summary>
        /// This property has no explicit name and uses unqualified form, like its neighbours. The
        /// element must appear with no namespace to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string standside
        {
            get
            {
                return this.standsideField;
            }
            set
            {
                this.standsideField = value;
            }
        }

        /// <summary>
        /// Any unit stays part of the text. For example, "45 cm" is stored as written, so comparing
        /// lengths needs parsing outside this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthornament
        {
            get
            {
                return this.lengthornamentField;
            }
            set
            {
                this.lengthornamentField = value;
            }
        }

        /// <summary>
        /// The setter applies no mapping or normalisation, so differing spellings of the same value
        /// in different records stay different strings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofprocessing
        {
            get
            {
                return this.typeofprocessingField;
            }
            set
            {
                this.typeofprocessingField = value;
            }
        }

        /// <summary>
        /// gem, typeofgem and gemcolour are three separate elements with separate fields. Setting
        /// gem does not fill typeofgem.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gem
        {
            get
            {
                return this.gemField;
            }
            set
            {
                this.gemField = value;
            }
        }

        /// <summary>
        /// The spelling "colour" is part of the element name. A document using &lt;gemcolor&gt;
        /// would not bind here, unlike haircolor and colorcode, which use the other spelling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gemcolour
        {
            get
            {
                return this.gemcolourField;
            }
            set
            {
                this.gemcolourField = value;
            }
        }

        /// <summary>
        /// The value is read from &lt;typeofearring&gt; as raw text and returned unchanged by the
        /// getter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofearring
        {
            get
            {
                return this.typeofearringField;
            }
            set
            {
                this.typeofearringField = value;
            }
        }

        /// <summary>
        /// The count is kept as text, like numberofboxesperday, so no range check stops values such
        /// as "0" or "-1".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofdispensers
        {
            get
            {
                return this.numberofdispensersField;
            }
            set
            {
                this.numberofdispensersField = value;
            }
        }

        /// <summary>
        /// This element is distinct from skintype and the other skin-type elements. Each keeps its
        /// own value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforskintype
        {
            get
            {
                return this.suitableforskintypeField;
            }
            set
            {
                this.suitableforskintypeField = value;
            }
        }

        /// <summary>
        /// A single string holds whatever text the element contains. This property is not a
        /// collection, so a list of components can arrive only as one text value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string component
        {
            get
            {
                return this.componentField;
            }
            set
            {
                this.componentField = value;
            }
        }

        /// <summary>
        /// The value is stored unmodified. A null value means the element is left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofessentialoil
        {
            get
            {
                return this.typeofessentialoilField;
            }
            set
            {
                this.typeofessentialoilField = value;
            }
        }

        /// <summary>
        /// This element is separate from leaveinconditioner and kindofconditioner. Nothing here
        /// keeps the three consistent with each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingconditioner
        {
            get
            {
                return this.includingconditionerField;
            }
            set
            {
                this.includingconditionerField = value;
            }
        }

        /// <summary>
        /// There is no explicit name, so the element is &lt;parabenfree&gt; without a hyphen. The
        /// oil-free and alcohol-free properties, by contrast, carry hyphenated names in the
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parabenfree
        {
            get
            {
                return this.parabenfreeField;
            }
            set
            {
                this.parabenfreeField = value;
            }
        }

        /// <summary>
        /// The element name is the property spelling "siliconfree". A document spelling it
        /// "siliconefree" would not bind here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string siliconfree
        {
            get
            {
                return this.siliconfreeField;
            }
            set
            {
                this.siliconfreeField = value;
            }
        }

        /// <summary>
        /// This is another flag held as free text. An empty element yields "", which callers must
        /// not confuse with a negative value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sulfatefree
        {
            get
            {
                return this.sulfatefreeField;
            }
            set
            {
                this.sulfatefreeField = value;
            }
        }

        /// <summary>
        /// The property is unqualified and named after itself. The getter returns the last value
        /// stored, whether it came from the serializer or from code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batteryindicator
        {
            get
            {
                return this.batteryindicatorField;
            }
            set
            {
                this.batteryindicatorField = value;
            }
        }

        /// <summary>
        /// The value passes through unchanged in both directions. The serializer omits the element
        /// when the value is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usableduringcharging
        {
            get
            {
                return this.usableduringchargingField;
            }
            set
            {
                this.usableduringchargingField = value;
            }
        }

        /// <summary>
        /// The text of &lt;rinsable&gt; is stored as read, with no conversion to a boolean.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rinsable
        {
            get
            {
                return this.rinsableField;
            }
            set
            {
                this.rinsableField = value;
            }
        }

        /// <summary>
        /// This element is independent of batteryoperated and dockingstation. No value is derived
        /// from them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powertypefacialbrush
        {
            get
            {
                return this.powertypefacialbrushField;
            }
            set
            {
                this.powertypefacialbrushField = value;
            }
        }

        /// <summary>
        /// The element holds one string, not a list, so several accessories can only be carried
        /// inside a single text value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string facebrushaccessories
        {
            get
            {
                return this.facebrushaccessoriesField;
            }
            set
            {
                this.facebrushaccessoriesField = value;
            }
        }

        /// <summary>
        /// The number is held as text, so a value like "3" is not checked against any range here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofspeeds
        {
            get
            {
                return this.numberofspeedsField;
            }
            set
            {
                this.numberofspeedsField = value;
            }
        }

        /// <summary>
        /// This is a separate element from creamsuitablefor and eyecreamsuitablefor, and its value
        /// is not shared with them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforfacepart
        {
            get
            {
                return this.suitableforfacepartField;
            }
            set
            {
                this.suitableforfacepartField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through. A missing element leaves this property unchanged when
        /// reading into an existing object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string facialcleaningbrushoption
        {
            get
            {
                return this.facialcleaningbrushoptionField;
            }
            set
            {
                this.facialcleaningbrushoptionField = value;
            }
        }

        /// <summary>
        /// The value is held as text, like the other flags here. Comparisons against it are ordinal
        /// string comparisons unless the caller chooses otherwise.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string batteryoperated
        {
            get
            {
                return this.batteryoperatedField;
            }
            set
            {
                this.batteryoperatedField = value;
            }
        }

        /// <summary>
        /// This generic skin-type element sits beside suitableforskintype, sunscreenforskintype and
        /// aftersunforskintype. Each is bound and stored separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skintype
        {
            get
            {
                return this.skintypeField;
            }
            set
            {
                this.skintypeField = value;
            }
        }

        /// <summary>
        /// The element is named after the property with no namespace. Renaming the identifier
        /// renames the XML element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dockingstation
        {
            get
            {
                return this.dockingstationField;
            }
            set
            {
                this.dockingstationField = value;
            }
        }

        /// <summary>
        /// The text is returned exactly as stored. Any duration inside it is not interpreted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string timer
        {
            get
            {
                return this.timerField;
            }
            set
            {
                this.timerField = value;
            }
        }

        /// <summary>
        /// A duration such as "2 h" is stored as written. Units and number formats are never
        /// normalised.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chargingtime
        {
            get
            {
                return this.chargingtimeField;
            }
            set
            {
                this.chargingtimeField = value;
            }
        }

        /// <summary>
        /// This is a plain string property. An empty &lt;suitableformilkteeth/&gt; gives "" rather
        /// than null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableformilkteeth
        {
            get
            {
                return this.suitableformilkteethField;
            }
            set
            {
                this.suitableformilkteethField = value;
            }
        }

        /// <summary>
        /// reusable and refillable are different elements with separate fields. One does not imply
        /// the other in this code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reusable
        {
            get
            {
                return this.reusableField;
            }
            set
            {
                this.reusableField = value;
            }
        }

        /// <summary>
        /// The value of &lt;structure&gt; is stored without any parsing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string structure
        {
            get
            {
                return this.structureField;
            }
            set
            {
                this.structureField = value;
            }
        }

        /// <summary>
        /// This element is distinct from forbodypart and sunscreenforbodypart, and no value is
        /// copied between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string massagedeviceforbodypart
        {
            get
            {
                return this.massagedeviceforbodypartField;
            }
            set
            {
                this.massagedeviceforbodypartField = value;
            }
        }

        /// <summary>
        /// typeofmassage, typeofmassagedevice and typeofmassageaccessory are three separate
        /// elements. A reader that needs all of them must check each one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmassage
        {
            get
            {
                return this.typeofmassageField;
            }
            set
            {
                this.typeofmassageField = value;
            }
        }

        /// <summary>
        /// This is a plain get/set. Null on write leaves the element out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmassagedevice
        {
            get
            {
                return this.typeofmassagedeviceField;
            }
            set
            {
                this.typeofmassagedeviceField = value;
            }
        }

        /// <summary>
        /// The count is stored as text and is not tied to heatfunction, so a record may list heat
        /// settings while heatfunction is empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofheatsettings
        {
            get
            {
                return this.numberofheatsettingsField;
            }
            set
            {
                this.numberofheatsettingsField = value;
            }
        }

        /// <summary>
        /// The value passes through unchanged. The element must be unqualified to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remotecontrol
        {
            get
            {
                return this.remotecontrolField;
            }
            set
            {
                this.remotecontrolField = value;
            }
        }

        /// <summary>
        /// The text is stored exactly as it appears inside &lt;typeofmassageaccessory&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmassageaccessory
        {
            get
            {
                return this.typeofmassageaccessoryField;
            }
            set
            {
                this.typeofmassageaccessoryField = value;
            }
        }

        /// <summary>
        /// This flag is held as text and is independent of numberofheatsettings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heatfunction
        {
            get
            {
                return this.heatfunctionField;
            }
            set
            {
                this.heatfunctionField = value;
            }
        }

        /// <summary>
        /// The element name is the property name "ethereum", written without a namespace. The value
        /// is an unparsed string like every other property here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ethereum
        {
            get
            {
                return this.ethereumField;
            }
            set
            {
                this.ethereumField = value;
            }
        }

        /// <summary>
        /// This substance element has its own field, separate from substance and makeupsubstance.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substancemassageproduct
        {
            get
            {
                return this.substancemassageproductField;
            }
            set
            {
                this.substancemassageproductField = value;
            }
        }

        /// <summary>
        /// The value is stored as given, with no link to reusable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string refillable
        {
            get
            {
                return this.refillableField;
            }
            set
            {
                this.refillableField = value;
            }
        }

        /// <summary>
        /// This element is separate from sunscreenforskintype and skintype, so its values are kept
        /// apart from theirs.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aftersunforskintype
        {
            get
            {
                return this.aftersunforskintypeField;
            }
            set
            {
                this.aftersunforskintypeField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through. Absent on read, the property keeps its prior value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substanceaftersun
        {
            get
            {
                return this.substanceaftersunField;
            }
            set
            {
                this.substanceaftersunField = value;
            }
        }

        /// <summary>
        /// The text of &lt;substancemaskserum&gt; is returned unchanged by the getter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substancemaskserum
        {
            get
            {
                return this.substancemaskserumField;
            }
            set
            {
                this.substancemaskserumField = value;
            }
        }

        /// <summary>
        /// The explicit name maps &lt;alcohol-free&gt; to a hyphen-free identifier. This flag is
        /// independent of percentageofethanol, so the two can disagree in a record.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("alcohol-free", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alcoholfree
        {
            get
            {
                return this.alcoholfreeField;
            }
            set
            {
                this.alcoholfreeField = value;
            }
        }

        /// <summary>
        /// This element is distinct from skinproblem, and nothing merges the two values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skinneeds
        {
            get
            {
                return this.skinneedsField;
            }
            set
            {
                this.skinneedsField = value;
            }
        }

        /// <summary>
        /// The value is free text, and a present-but-empty element yields "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hyaluronicacid
        {
            get
            {
                return this.hyaluronicacidField;
            }
            set
            {
                this.hyaluronicacidField = value;
            }
        }

        /// <summary>
        /// The value is stored unmodified, with no conversion to any boolean type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string salicylicacid
        {
            get
            {
                return this.salicylicacidField;
            }
            set
            {
                this.salicylicacidField = value;
            }
        }

        /// <summary>
        /// The element name follows the property exactly, so a plural or hyphenated spelling in a
        /// document would not bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reducespores
        {
            get
            {
                return this.reducesporesField;
            }
            set
            {
                this.reducesporesField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through. Null values drop the element on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firming
        {
            get
            {
                return this.firmingField;
            }
            set
            {
                this.firmingField = value;
            }
        }

        /// <summary>
        /// The text is held exactly as read, with no normalisation of case or spacing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dermatologicallytested
        {
            get
            {
                return this.dermatologicallytestedField;
            }
            set
            {
                this.dermatologicallytestedField = value;
            }
        }

        /// <summary>
        /// The explicit hyphenated name "oil-free" is needed because the identifier cannot contain
        /// the hyphen. The string must stay unchanged for existing documents to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("oil-free", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oilfree
        {
            get
            {
                return this.oilfreeField;
            }
            set
            {
                this.oilfreeField = value;
            }
        }

        /// <summary>
        /// This element has its own field, separate from the other substance properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substanceshowerdetergent
        {
            get
            {
                return this.substanceshowerdetergentField;
            }
            set
            {
                this.substanceshowerdetergentField = value;
            }
        }

        /// <summary>
        /// The value of &lt;typeofshampoo&gt; is stored as raw text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofshampoo
        {
            get
            {
                return this.typeofshampooField;
            }
            set
            {
                this.typeofshampooField = value;
            }
        }

        /// <summary>
        /// The property is unqualified and named after itself, with no conversion applied.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofhair
        {
            get
            {
                return this.suitablefortypeofhairField;
            }
            set
            {
                this.suitablefortypeofhairField = value;
            }
        }

        /// <summary>
        /// This element is separate from haircolor, so eyebrow colour and hair colour are stored
        /// and returned independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string haircoloreyebrows
        {
            get
            {
                return this.haircoloreyebrowsField;
            }
            set
            {
                this.haircoloreyebrowsField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string targetgroupcare
        {
            get
            {
                return this.targetgroupcareField;
            }
            set
            {
                this.targetgroupcareField = value;
            }
        }

        /// <summary>
        /// The text is stored unchanged. An empty element gives "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnailtreatment
        {
            get
            {
                return this.typeofnailtreatmentField;
            }
            set
            {
                this.typeofnailtreatmentField = value;
            }
        }

        /// <summary>
        /// This element is distinct from kindofdispenser and typeofdispenser despite the similar
        /// names. Each binds only its own element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dispensertype
        {
            get
            {
                return this.dispensertypeField;
            }
            set
            {
                this.dispensertypeField = value;
            }
        }

        /// <summary>
        /// This generic substance element is independent of the specific substance properties.
        /// Setting it does not fill them, and they do not fill it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substance
        {
            get
            {
                return this.substanceField;
            }
            set
            {
                this.substanceField = value;
            }
        }

        /// <summary>
        /// The value passes through unchanged. A null value omits &lt;mattfinish&gt; on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mattfinish
        {
            get
            {
                return this.mattfinishField;
            }
            set
            {
                this.mattfinishField = value;
            }
        }

        /// <summary>
        /// The flag is held as text, like the other effect and finish properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string longlastingcoloreffect
        {
            get
            {
                return this.longlastingcoloreffectField;
            }
            set
            {
                this.longlastingcoloreffectField = value;
            }
        }

        /// <summary>
        /// The value of &lt;vegan&gt; is stored as read, with no mapping to true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vegan
        {
            get
            {
                return this.veganField;
            }
            set
            {
                this.veganField = value;
            }
        }

        /// <summary>
        /// This element is separate from eyecreamsuitablefor, and each keeps its own value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creamsuitablefor
        {
            get
            {
                return this.creamsuitableforField;
            }
            set
            {
                this.creamsuitableforField = value;
            }
        }

        /// <summary>
        /// This is a plain get/set with unqualified element binding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exfoliating
        {
            get
            {
                return this.exfoliatingField;
            }
            set
            {
                this.exfoliatingField = value;
            }
        }

        /// <summary>
        /// This is yet another dispenser element with its own field. No value is shared with
        /// kindofdispenser, dispensertype or typeofdispenser.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcreamdispenser
        {
            get
            {
                return this.typeofcreamdispenserField;
            }
            set
            {
                this.typeofcreamdispenserField = value;
            }
        }

        /// <summary>
        /// This element is distinct from containsfragrancesgift and fragrancetype, and no value
        /// flows between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fragranceadded
        {
            get
            {
                return this.fragranceaddedField;
            }
            set
            {
                this.fragranceaddedField = value;
            }
        }

        /// <summary>
        /// The percentage is kept as text, so "70%" and "70" are both accepted and stay different
        /// strings. Any numeric use needs parsing by the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string percentageofethanol
        {
            get
            {
                return this.percentageofethanolField;
            }
            set
            {
                this.percentageofethanolField = value;
            }
        }

        /// <summary>
        /// Any thickness unit remains inside the string, because the value is never parsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string jewelrythickness
        {
            get
            {
                return this.jewelrythicknessField;
            }
            set
            {
                this.jewelrythicknessField = value;
            }
        }

        /// <summary>
        /// The text of &lt;bracelettype&gt; is returned exactly as stored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bracelettype
        {
            get
            {
                return this.bracelettypeField;
            }
            set
            {
                this.bracelettypeField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through. If the element is absent on read, the property is left as
        /// it was.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflink
        {
            get
            {
                return this.typeoflinkField;
            }
            set
            {
                this.typeoflinkField = value;
            }
        }

        /// <summary>
        /// This element is separate from gem and gemcolour despite the overlapping meaning of the
        /// names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgem
        {
            get
            {
                return this.typeofgemField;
            }
            set
            {
                this.typeofgemField = value;
            }
        }

        /// <summary>
        /// The value is stored unmodified and written back under the same element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffacemask
        {
            get
            {
                return this.typeoffacemaskField;
            }
            set
            {
                this.typeoffacemaskField = value;
            }
        }

        /// <summary>
        /// This element is distinct from skinneeds, so each element binds only to its own property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skinproblem
        {
            get
            {
                return this.skinproblemField;
            }
            set
            {
                this.skinproblemField = value;
            }
        }

        /// <summary>
        /// This substance element has its own field and is separate from typeoffacialcleanser.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substancefacialcleanser
        {
            get
            {
                return this.substancefacialcleanserField;
            }
            set
            {
                this.substancefacialcleanserField = value;
            }
        }

        /// <summary>
        /// The text is held as read. Null omits the element on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffacialcleanser
        {
            get
            {
                return this.typeoffacialcleanserField;
            }
            set
            {
                this.typeoffacialcleanserField = value;
            }
        }

        /// <summary>
        /// This flag is separate from includingconditioner and kindofconditioner, and the three are
        /// not kept consistent by this code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string leaveinconditioner
        {
            get
            {
                return this.leaveinconditionerField;
            }
            set
            {
                this.leaveinconditionerField = value;
            }
        }

        /// <summary>
        /// This is a plain string property bound to &lt;kindofconditioner&gt; with no namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofconditioner
        {
            get
            {
                return this.kindofconditionerField;
            }
            set
            {
                this.kindofconditionerField = value;
            }
        }

        /// <summary>
        /// This element is distinct from creamsuitablefor, and its value is stored separately.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eyecreamsuitablefor
        {
            get
            {
                return this.eyecreamsuitableforField;
            }
            set
            {
                this.eyecreamsuitableforField = value;
            }
        }

        /// <summary>
        /// This dispenser element is also independent of the other dispenser properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofeyecreamdispenser
        {
            get
            {
                return this.kindofeyecreamdispenserField;
            }
            set
            {
                this.kindofeyecreamdispenserField = value;
            }
        }

        /// <summary>
        /// The volume is kept as text, so both "0,5" and "0.5" are stored as written. No
        /// culture-dependent number parsing happens here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string volumeinliters
        {
            get
            {
                return this.volumeinlitersField;
            }
            set
            {
                this.volumeinlitersField = value;
            }
        }

        /// <summary>
        /// The explicit name "anti-perspirant" is what the XML must use. Renaming the property is
        /// harmless, but editing this string breaks the binding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-perspirant", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiperspirant
        {
            get
            {
                return this.antiperspirantField;
            }
            set
            {
                this.antiperspirantField = value;
            }
        }

        /// <summary>
        /// This dispenser element has its own field and no link to the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deodorantdispenser
        {
            get
            {
                return this.deodorantdispenserField;
            }
            set
            {
                this.deodorantdispenserField = value;
            }
        }

        /// <summary>
        /// The text of &lt;substanceofselftanner&gt; is stored unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substanceofselftanner
        {
            get
            {
                return this.substanceofselftannerField;
            }
            set
            {
                this.substanceofselftannerField = value;
            }
        }

        /// <summary>
        /// Intensity is free text, not a number or enum, so any wording is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colorintensity
        {
            get
            {
                return this.colorintensityField;
            }
            set
            {
                this.colorintensityField = value;
            }
        }

        /// <summary>
        /// This generic body-part element is separate from sunscreenforbodypart and
        /// massagedeviceforbodypart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string forbodypart
        {
            get
            {
                return this.forbodypartField;
            }
            set
            {
                this.forbodypartField = value;
            }
        }

        /// <summary>
        /// This element is distinct from haircoloreyebrows, and each is read and written on its
        /// own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string haircolor
        {
            get
            {
                return this.haircolorField;
            }
            set
            {
                this.haircolorField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through, independent of fragranceadded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fragrancetype
        {
            get
            {
                return this.fragrancetypeField;
            }
            set
            {
                this.fragrancetypeField = value;
            }
        }

        /// <summary>
        /// The flag is held as text. A present but empty element yields "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string limitededition
        {
            get
            {
                return this.limitededitionField;
            }
            set
            {
                this.limitededitionField = value;
            }
        }

        /// <summary>
        /// The value of &lt;skincare&gt; is returned unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skincare
        {
            get
            {
                return this.skincareField;
            }
            set
            {
                this.skincareField = value;
            }
        }

        /// <summary>
        /// Keeping the code as a string preserves leading zeros and symbols. For example, "007"
        /// stays "007", whereas an int would become 7.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colorcode
        {
            get
            {
                return this.colorcodeField;
            }
            set
            {
                this.colorcodeField = value;
            }
        }

        /// <summary>
        /// This element is distinct from skinundertone, so both can be present with unrelated
        /// values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skincolor
        {
            get
            {
                return this.skincolorField;
            }
            set
            {
                this.skincolorField = value;
            }
        }

        /// <summary>
        /// This is a plain get/set. Null drops the element on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string effecthighlighter
        {
            get
            {
                return this.effecthighlighterField;
            }
            set
            {
                this.effecthighlighterField = value;
            }
        }

        /// <summary>
        /// This element has its own field, separate from substance and the other substance
        /// properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string makeupsubstance
        {
            get
            {
                return this.makeupsubstanceField;
            }
            set
            {
                this.makeupsubstanceField = value;
            }
        }

        /// <summary>
        /// Any length unit stays part of the stored text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthlashes
        {
            get
            {
                return this.lengthlashesField;
            }
            set
            {
                this.lengthlashesField = value;
            }
        }

        /// <summary>
        /// The value is stored exactly as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialoffakeeyelash
        {
            get
            {
                return this.materialoffakeeyelashField;
            }
            set
            {
                this.materialoffakeeyelashField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through string bound to &lt;fakelashproducttype&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fakelashproducttype
        {
            get
            {
                return this.fakelashproducttypeField;
            }
            set
            {
                this.fakelashproducttypeField = value;
            }
        }

        /// <summary>
        /// The name differs from the typeof pattern used elsewhere. The element must be
        /// &lt;typeeyelash&gt; exactly for it to bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeeyelash
        {
            get
            {
                return this.typeeyelashField;
            }
            set
            {
                this.typeeyelashField = value;
            }
        }

        /// <summary>
        /// The text is held unchanged, apart from the other effect elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string effectlipliner
        {
            get
            {
                return this.effectliplinerField;
            }
            set
            {
                this.effectliplinerField = value;
            }
        }

        /// <summary>
        /// This element is distinct from dispensertype and kindofdispenser, so values sent under
        /// those names do not reach this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdispenser
        {
            get
            {
                return this.typeofdispenserField;
            }
            set
            {
                this.typeofdispenserField = value;
            }
        }

        /// <summary>
        /// This is a separate element from skincolor, with no value derived between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skinundertone
        {
            get
            {
                return this.skinundertoneField;
            }
            set
            {
                this.skinundertoneField = value;
            }
        }

        /// <summary>
        /// Coverage is stored as free text and not checked against any set of values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string makeupcoverage
        {
            get
            {
                return this.makeupcoverageField;
            }
            set
            {
                this.makeupcoverageField = value;
            }
        }

        /// <summary>
        /// This is a plain pass-through. An absent element leaves the property unchanged on read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string effectmakeup
        {
            get
            {
                return this.effectmakeupField;
            }
            set
            {
                this.effectmakeupField = value;
            }
        }

        /// <summary>
        /// The value of &lt;typeofeyebrowpencil&gt; is stored as raw text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofeyebrowpencil
        {
            get
            {
                return this.typeofeyebrowpencilField;
            }
            set
            {
                this.typeofeyebrowpencilField = value;
            }
        }

        /// <summary>
        /// This element is independent of substancelipstick and typeoflipstick.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string effectlipstick
        {
            get
            {
                return this.effectlipstickField;
            }
            set
            {
                this.effectlipstickField = value;
            }
        }

        /// <summary>
        /// This substance element has its own field, like the other substance properties.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string substancelipstick
        {
            get
            {
                return this.substancelipstickField;
            }
            set
            {
                this.substancelipstickField = value;
            }
        }

        /// <summary>
        /// The text is stored and returned unchanged. Null omits it on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflipstick
        {
            get
            {
                return this.typeoflipstickField;
            }
            set
            {
                this.typeoflipstickField = value;
            }
        }

        /// <summary>
        /// This element is separate from typeofeyeshadow, and both must be read on their own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string effecteyeshadow
        {
            get
            {
                return this.effecteyeshadowField;
            }
            set
            {
                this.effecteyeshadowField = value;
            }
        }

        /// <summary>
        /// This is a plain get/set bound without a namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofeyeshadow
        {
            get
            {
                return this.typeofeyeshadowField;
            }
            set
            {
                this.typeofeyeshadowField = value;
            }
        }

        /// <summary>
        /// The count is kept as text, and the British spelling "colours" is part of the element
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcolours
        {
            get
            {
                return this.numberofcoloursField;
            }
            set
            {
                this.numberofcoloursField = value;
            }
        }

        /// <summary>
        /// This element is separate from fragranceadded and fragrancetype, so a value under one of
        /// them is not seen under this one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string containsfragrancesgift
        {
            get
            {
                return this.containsfragrancesgiftField;
            }
            set
            {
                this.containsfragrancesgiftField = value;
            }
        }

        /// <summary>
        /// Like every other property here, this one is a string bound by its own name with no
        /// namespace and no conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofperfume
        {
            get
            {
                return this.typeofperfumeField;
            }
            set
            {
                // The value is stored as given. A null value means the serializer writes no
                // <typeofperfume> element.
                this.typeofperfumeField = value;
            }
        }
    }
}
