/*
 * Maps a long run of optional product attributes between XML child elements and string properties,
 * with XmlSerializer doing the reading and writing. Each private field backs exactly one public
 * property, and its getter and setter pass the value through unchanged, so the serializer's reads
 * and writes are the only traffic between XML and fields. Every property carries an XmlElement
 * attribute with an unqualified form, so each element is matched by local name in no namespace.
 * Most element names come from the property name, and two are set explicitly because they contain
 * a hyphen. No value is parsed, checked or defaulted: an absent element leaves null, and counts,
 * years, sizes and yes/no style values all stay as raw text.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{

    public partial class ArrayOfProductsProductProductsProduct
    {

        /// <summary>
        /// Backing store for heartratesensor, and the pattern every field below follows. It is
        /// private, so XmlSerializer never maps it directly; only the public property further down
        /// reaches the XML. It starts as null and stays null on a deserialized instance unless a
        /// matching element was read.
        /// </summary>
        private string heartratesensorField;

        private string withmapviewField;

        /// <summary>
        /// Each field pairs with exactly one property of the same stem further down. Adding an
        /// attribute means adding both, because a field without a public property never reaches the
        /// XML.
        /// </summary>
        private string withpowersensorField;

        private string registrationfunctionField;

        private string typeofbicyclecomputerField;

        private string connectiontypeField;

        private string wirelessField;

        private string selfadhesiveField;

        private string quickswitchsystemField;

        /// <summary>
        /// Its property is one of the two whose XML element name differs from the C# name. This
        /// field follows the property spelling, so searching raw XML for this exact stem finds
        /// nothing; the element carries a hyphen.
        /// </summary>
        private string typeofmultitoolField;

        /// <summary>
        /// Any text is stored here: "3", "three" and "3-4" are all kept unchanged, because nothing
        /// converts or rejects the value. A caller that needs a count has to parse it and decide
        /// what a failed parse means.
        /// </summary>
        private string numberofattachmentsField;

        private string caseincludedField;

        private string numberofaccessoiresField;

        private string tiltableField;

        private string typebikecarrierField;

        private string typeofgearsField;

        private string typedollstransportField;

        private string typeofbiketrailerField;

        private string mountingtypeforbiketrailerField;

        private string typeofbottleField;

        private string typebagField;

        private string withshoecompartmentField;

        private string carrierattachmentField;

        private string includingglueField;

        private string includingpaintField;

        private string versionofproductField;

        private string seasonField;

        private string typeofassemblystandField;

        private string withtelescopichandleField;

        private string includestoolsField;

        private string includingchainField;

        private string weightcategoryField;

        private string breathabilityField;

        private string measuringlengthField;

        private string analogordigitalField;

        private string digitaldisplayField;

        private string capconnectionField;

        private string maxtorqueField;

        private string screwlengthField;

        private string tighteningprovisionField;

        private string typeofscrewField;

        private string numberofpushersField;

        private string materialliningworkglovesField;

        private string magneticField;

        private string typescrewdriverField;

        private string hydratingField;

        private string withscrubField;

        private string naturalingredientsField;

        private string typesoapdispenserField;

        private string caringField;

        private string fragrancefreeField;

        private string klemdiameterforktubeField;

        private string bookthemeField;

        private string bindingmethodField;

        private string publicationyearField;

        private string avireadinglevelField;

        private string culinarythemeField;

        private string typeofnotebookField;

        private string agendayearField;

        private string calendartypeField;

        private string papersizeField;

        private string printField;

        private string numberofpagesField;

        /// <summary>
        /// The plain theme field is separate from booktheme, culinarytheme, puzzletheme and
        /// calendertheme. Each one is filled only by its own element, so a record can carry several
        /// theme values at once, or none.
        /// </summary>
        private string themeField;

        private string caseclosureField;

        private string sitonsuitcaseField;

        private string partyoccasionField;

        private string kitchenField;

        private string bindingblocnoteField;

        private string kindofconstructiontoyField;

        private string kindofpuzzleField;

        private string puzzlethemeField;

        private string formatpuzzlebookField;

        private string monthofreleaseField;

        private string typeofeditionpuzzlebookField;

        private string typeofpuzzleField;

        private string yearofreleaseField;

        private string agendatermField;

        private string calenderthemeField;

        private string eroticproductField;

        private string hangableField;

        private string periodicdivisionField;

        private string typelensField;

        private string strengthField;

        private string frameformField;

        private string lenswidthField;

        private string frametypeField;

        private string materialframeField;

        private string materiallensesField;

        private string lensheightField;

        private string nosebridgeField;

        private string leglengthField;

        private string widthframeField;

        private string withbluefilterField;

        private string includingglassescaseField;

        private string medicaltoolField;

        private string colorframeField;

        private string typeofhealthcareproductField;

        private string typeofnecklaceField;

        private string typeofpendantField;

        private string silvercontentField;

        private string finegoldcontentField;

        private string corematerialField;

        private string fitsoverglassesField;

        private string lensfeatureField;

        private string lenscoatingField;

        private string colorlensgogglesField;

        private string photochromicField;

        private string doublelensField;

        private string antifogField;

        private string skirtmaterialField;

        private string typeofclaspField;

        private string typeofdivinggogglesField;

        private string includingfasteningstrapField;

        private string preformedbodyshapeField;

        private string typeofrecoverypillowField;

        private string recessfortailboneField;

        private string removablecoverField;

        private string shapefoamrollerField;

        private string hardnessField;

        private string suitableforbodypartField;

        private string kindofbandaidField;

        /// <summary>
        /// Only the limits of a .NET string bound its length. Long or multi-line element text is
        /// stored in full, so code that displays or persists it must cope with text of any size.
        /// </summary>
        private string contraindicationsdonotusewithField;

        private string dosageField;

        private string indicationsworksagainstField;

        private string activesubstancesField;

        private string safeforuseduringbreastfeedingField;

        private string safetouseduringpregnancyField;

        /// <summary>
        /// Last field. Fields and properties run in the same order from heartratesensor to
        /// antiwhitestripes, which makes the one-to-one pairing easy to check by eye when one is
        /// added or removed.
        /// </summary>
        private string antiwhitestripesField;

        /// <summary>
        /// No element name is passed, so XmlSerializer uses the property name: this property reads
        /// and writes &lt;heartratesensor&gt; exactly. XML names are case-sensitive, so
        /// &lt;HeartRateSensor&gt; would not match. Form = Unqualified puts the element in no
        /// namespace, whatever namespace the enclosing type uses.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heartratesensor
        {
            // Returns the stored reference unchanged. A deserialized object without the element
            // gives null here, while an empty <heartratesensor/> gives a zero-length string.
            // Callers that test whether the attribute is present must tell those two cases apart.
            get
            {
                return this.heartratesensorField;
            }
            // Assigns without trimming, validation or change notification; XmlSerializer calls it
            // after reading the element's text. Assigning null makes serialization leave the
            // element out entirely, because IsNullable is left at false and no xsi:nil marker is
            // written.
            set
            {
                this.heartratesensorField = value;
            }
        }

        /// <summary>
        /// The attribute fixes no element name, so renaming this property changes the element name
        /// too. XML written before such a rename would leave the renamed property null, and the old
        /// element would be skipped as unknown.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withmapview
        {
            get
            {
                // Strings are immutable, so handing out the field directly gives callers no way to
                // alter the stored value except through the setter.
                return this.withmapviewField;
            }
            set
            {
                this.withmapviewField = value;
            }
        }

        /// <summary>
        /// Reading withpowersensor never falls back to withmapview or heartratesensor. Each
        /// property reflects only its own element, so an absent element gives null even when its
        /// neighbours hold values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withpowersensor
        {
            get
            {
                return this.withpowersensorField;
            }
            // A reference assignment is atomic in .NET, but nothing here orders reads against
            // writes across threads. No locking or memory barrier is involved.
            set
            {
                this.withpowersensorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string registrationfunction
        {
            get
            {
                return this.registrationfunctionField;
            }
            set
            {
                this.registrationfunctionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbicyclecomputer
        {
            get
            {
                return this.typeofbicyclecomputerField;
            }
            set
            {
                this.typeofbicyclecomputerField = value;
            }
        }

        /// <summary>
        /// connectiontype and wireless are independent strings. Nothing in this class keeps them
        /// consistent, so a record can hold values in the two that disagree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connectiontype
        {
            get
            {
                return this.connectiontypeField;
            }
            set
            {
                this.connectiontypeField = value;
            }
        }

        /// <summary>
        /// Whatever text the source wrote is stored, with no mapping to a fixed set. "yes", "Yes"
        /// and "true" are three different stored values, so any string comparison on them has to
        /// settle on a case and a form.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wireless
        {
            get
            {
                return this.wirelessField;
            }
            set
            {
                this.wirelessField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selfadhesive
        {
            get
            {
                return this.selfadhesiveField;
            }
            set
            {
                this.selfadhesiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quickswitchsystem
        {
            get
            {
                return this.quickswitchsystemField;
            }
            set
            {
                this.quickswitchsystemField = value;
            }
        }

        /// <summary>
        /// The explicit name is needed because the element contains a hyphen, which a C# identifier
        /// cannot. Input must use &lt;typeofmulti-tool&gt;. An element spelled
        /// &lt;typeofmultitool&gt; matches no property here, so it is skipped as unknown and does
        /// not fill this one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofmulti-tool", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmultitool
        {
            get
            {
                // Returns the text read from <typeofmulti-tool>. C# code reaches it through the
                // property name without the hyphen, while anything working on the raw XML, such as
                // an XPath query, must use the hyphenated element name.
                return this.typeofmultitoolField;
            }
            set
            {
                this.typeofmultitoolField = value;
            }
        }

        /// <summary>
        /// The attribute sets no Order, so it fixes no position for this element among its
        /// siblings. The element is identified by its name alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofattachments
        {
            get
            {
                return this.numberofattachmentsField;
            }
            set
            {
                this.numberofattachmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseincluded
        {
            get
            {
                return this.caseincludedField;
            }
            set
            {
                this.caseincludedField = value;
            }
        }

        /// <summary>
        /// Binds only to &lt;numberofaccessoires&gt;, spelled exactly as the property is. Input
        /// that spells the element any other way leaves the field null, and by default the stray
        /// element is skipped as unknown rather than raising an error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofaccessoires
        {
            get
            {
                return this.numberofaccessoiresField;
            }
            set
            {
                this.numberofaccessoiresField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tiltable
        {
            get
            {
                return this.tiltableField;
            }
            set
            {
                this.tiltableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebikecarrier
        {
            get
            {
                return this.typebikecarrierField;
            }
            set
            {
                this.typebikecarrierField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofgears
        {
            get
            {
                return this.typeofgearsField;
            }
            set
            {
                this.typeofgearsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typedollstransport
        {
            get
            {
                return this.typedollstransportField;
            }
            set
            {
                this.typedollstransportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbiketrailer
        {
            get
            {
                return this.typeofbiketrailerField;
            }
            set
            {
                this.typeofbiketrailerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mountingtypeforbiketrailer
        {
            get
            {
                return this.mountingtypeforbiketrailerField;
            }
            set
            {
                this.mountingtypeforbiketrailerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbottle
        {
            get
            {
                return this.typeofbottleField;
            }
            set
            {
                this.typeofbottleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typebag
        {
            get
            {
                return this.typebagField;
            }
            set
            {
                this.typebagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withshoecompartment
        {
            get
            {
                return this.withshoecompartmentField;
            }
            set
            {
                this.withshoecompartmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carrierattachment
        {
            get
            {
                return this.carrierattachmentField;
            }
            set
            {
                this.carrierattachmentField = value;
            }
        }

        /// <summary>
        /// Setting includingglue leaves includingpaint and every other field untouched. This class
        /// has no cross-field rules, so a record with only some values filled in is fully
        /// representable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingglue
        {
            get
            {
                return this.includingglueField;
            }
            set
            {
                this.includingglueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpaint
        {
            get
            {
                return this.includingpaintField;
            }
            set
            {
                this.includingpaintField = value;
            }
        }

        /// <summary>
        /// The serializer fills the value through this public setter, so any logic placed in the
        /// setter also runs during deserialization, once for each matching element read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string versionofproduct
        {
            get
            {
                return this.versionofproductField;
            }
            set
            {
                this.versionofproductField = value;
            }
        }

        /// <summary>
        /// A null season is not written on output, so a round trip of XML that had no
        /// &lt;season&gt; element produces XML that still has none. A zero-length value, by
        /// contrast, is written back as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string season
        {
            get
            {
                return this.seasonField;
            }
            set
            {
                this.seasonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofassemblystand
        {
            get
            {
                return this.typeofassemblystandField;
            }
            set
            {
                this.typeofassemblystandField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withtelescopichandle
        {
            get
            {
                return this.withtelescopichandleField;
            }
            set
            {
                this.withtelescopichandleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includestools
        {
            get
            {
                return this.includestoolsField;
            }
            set
            {
                this.includestoolsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingchain
        {
            get
            {
                return this.includingchainField;
            }
            set
            {
                this.includingchainField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weightcategory
        {
            get
            {
                return this.weightcategoryField;
            }
            set
            {
                this.weightcategoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string breathability
        {
            get
            {
                return this.breathabilityField;
            }
            set
            {
                this.breathabilityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string measuringlength
        {
            get
            {
                return this.measuringlengthField;
            }
            set
            {
                this.measuringlengthField = value;
            }
        }

        /// <summary>
        /// analogordigital and digitaldisplay are separate elements with no link between them in
        /// this class. Neither value is derived from the other, and both may be null at the same
        /// time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string analogordigital
        {
            get
            {
                return this.analogordigitalField;
            }
            set
            {
                this.analogordigitalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string digitaldisplay
        {
            get
            {
                return this.digitaldisplayField;
            }
            set
            {
                this.digitaldisplayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string capconnection
        {
            get
            {
                return this.capconnectionField;
            }
            set
            {
                this.capconnectionField = value;
            }
        }

        /// <summary>
        /// Any unit written with the value stays inside the string: "25 Nm" is stored whole, and a
        /// bare "25" is stored as just that. Two records may therefore not be comparable without
        /// parsing both values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxtorque
        {
            get
            {
                return this.maxtorqueField;
            }
            set
            {
                this.maxtorqueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string screwlength
        {
            get
            {
                return this.screwlengthField;
            }
            set
            {
                this.screwlengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tighteningprovision
        {
            get
            {
                return this.tighteningprovisionField;
            }
            set
            {
                this.tighteningprovisionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofscrew
        {
            get
            {
                return this.typeofscrewField;
            }
            set
            {
                this.typeofscrewField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpushers
        {
            get
            {
                return this.numberofpushersField;
            }
            set
            {
                this.numberofpushersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialliningworkgloves
        {
            get
            {
                return this.materialliningworkglovesField;
            }
            set
            {
                this.materialliningworkglovesField = value;
            }
        }

        /// <summary>
        /// A setter call with the same value as before still reassigns. There is no equality check
        /// and no dirty flag, so callers cannot learn from this class whether anything changed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string magnetic
        {
            get
            {
                return this.magneticField;
            }
            set
            {
                this.magneticField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typescrewdriver
        {
            get
            {
                return this.typescrewdriverField;
            }
            set
            {
                this.typescrewdriverField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hydrating
        {
            get
            {
                return this.hydratingField;
            }
            set
            {
                this.hydratingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withscrub
        {
            get
            {
                return this.withscrubField;
            }
            set
            {
                this.withscrubField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string naturalingredients
        {
            get
            {
                return this.naturalingredientsField;
            }
            set
            {
                this.naturalingredientsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesoapdispenser
        {
            get
            {
                return this.typesoapdispenserField;
            }
            set
            {
                this.typesoapdispenserField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caring
        {
            get
            {
                return this.caringField;
            }
            set
            {
                this.caringField = value;
            }
        }

        /// <summary>
        /// This is the second of the two renamed elements. The C# property drops the hyphen, but
        /// the element name keeps it, so a round trip writes &lt;fragrance-free&gt; back exactly.
        /// Editing this string stops existing XML from filling the property without any error,
        /// because the old element is then ignored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("fragrance-free", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fragrancefree
        {
            get
            {
                return this.fragrancefreeField;
            }
            // Assigning a non-null value here is what makes <fragrance-free> appear on output.
            // Leaving it null drops the element, so the hyphenated name shows up in XML only for
            // records that actually carry a value.
            set
            {
                this.fragrancefreeField = value;
            }
        }

        /// <summary>
        /// The element name is taken verbatim from the property, so &lt;klemdiameterforktube&gt; is
        /// the only spelling that binds. These compound lower-case property names are the element
        /// names themselves, so a C# rename refactor changes what XML is read and written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string klemdiameterforktube
        {
            get
            {
                return this.klemdiameterforktubeField;
            }
            set
            {
                this.klemdiameterforktubeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string booktheme
        {
            get
            {
                return this.bookthemeField;
            }
            set
            {
                this.bookthemeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bindingmethod
        {
            get
            {
                return this.bindingmethodField;
            }
            set
            {
                this.bindingmethodField = value;
            }
        }

        /// <summary>
        /// A year held as text is never range-checked. Ordinal string comparison does not order it
        /// numerically: "999" sorts after "1000" because '9' is greater than '1'.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string publicationyear
        {
            get
            {
                return this.publicationyearField;
            }
            set
            {
                this.publicationyearField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string avireadinglevel
        {
            get
            {
                return this.avireadinglevelField;
            }
            set
            {
                this.avireadinglevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string culinarytheme
        {
            get
            {
                return this.culinarythemeField;
            }
            set
            {
                this.culinarythemeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnotebook
        {
            get
            {
                return this.typeofnotebookField;
            }
            set
            {
                this.typeofnotebookField = value;
            }
        }

        /// <summary>
        /// Kept apart from publicationyear and yearofrelease. Each year-like value comes only from
        /// its own element, and none is checked against the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agendayear
        {
            get
            {
                return this.agendayearField;
            }
            set
            {
                this.agendayearField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calendartype
        {
            get
            {
                return this.calendartypeField;
            }
            set
            {
                this.calendartypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string papersize
        {
            get
            {
                return this.papersizeField;
            }
            set
            {
                this.papersizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string print
        {
            get
            {
                return this.printField;
            }
            set
            {
                this.printField = value;
            }
        }

        /// <summary>
        /// The count is text, like numberofattachments. A caller summing pages across records has
        /// to parse each value. A value such as "ca. 200" makes int.Parse throw in that caller; it
        /// does not fail here during deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpages
        {
            get
            {
                return this.numberofpagesField;
            }
            set
            {
                this.numberofpagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string theme
        {
            get
            {
                return this.themeField;
            }
            set
            {
                this.themeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseclosure
        {
            get
            {
                return this.caseclosureField;
            }
            set
            {
                this.caseclosureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sitonsuitcase
        {
            get
            {
                return this.sitonsuitcaseField;
            }
            set
            {
                this.sitonsuitcaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string partyoccasion
        {
            get
            {
                return this.partyoccasionField;
            }
            set
            {
                this.partyoccasionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kitchen
        {
            get
            {
                return this.kitchenField;
            }
            set
            {
                this.kitchenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bindingblocnote
        {
            get
            {
                return this.bindingblocnoteField;
            }
            set
            {
                this.bindingblocnoteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofconstructiontoy
        {
            get
            {
                return this.kindofconstructiontoyField;
            }
            set
            {
                this.kindofconstructiontoyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofpuzzle
        {
            get
            {
                return this.kindofpuzzleField;
            }
            set
            {
                this.kindofpuzzleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string puzzletheme
        {
            get
            {
                return this.puzzlethemeField;
            }
            set
            {
                this.puzzlethemeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string formatpuzzlebook
        {
            get
            {
                return this.formatpuzzlebookField;
            }
            set
            {
                this.formatpuzzlebookField = value;
            }
        }

        /// <summary>
        /// The month is held as text: "3", "03" and "March" are each stored as given and compare
        /// unequal as strings. Grouping records by month therefore needs the values normalised
        /// first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string monthofrelease
        {
            get
            {
                return this.monthofreleaseField;
            }
            set
            {
                this.monthofreleaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofeditionpuzzlebook
        {
            get
            {
                return this.typeofeditionpuzzlebookField;
            }
            set
            {
                this.typeofeditionpuzzlebookField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpuzzle
        {
            get
            {
                return this.typeofpuzzleField;
            }
            set
            {
                this.typeofpuzzleField = value;
            }
        }

        /// <summary>
        /// Together with monthofrelease this gives two independent text parts. Nothing combines
        /// them into one value or checks that both are present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yearofrelease
        {
            get
            {
                return this.yearofreleaseField;
            }
            set
            {
                this.yearofreleaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agendaterm
        {
            get
            {
                return this.agendatermField;
            }
            set
            {
                this.agendatermField = value;
            }
        }

        /// <summary>
        /// Its element is &lt;calendertheme&gt;, spelled as the property is. It shares nothing with
        /// calendartype, which reads &lt;calendartype&gt;; each property is filled only by its own
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calendertheme
        {
            get
            {
                return this.calenderthemeField;
            }
            set
            {
                this.calenderthemeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eroticproduct
        {
            get
            {
                return this.eroticproductField;
            }
            set
            {
                this.eroticproductField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hangable
        {
            get
            {
                return this.hangableField;
            }
            set
            {
                this.hangableField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string periodicdivision
        {
            get
            {
                return this.periodicdivisionField;
            }
            set
            {
                this.periodicdivisionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typelens
        {
            get
            {
                return this.typelensField;
            }
            set
            {
                this.typelensField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string strength
        {
            get
            {
                return this.strengthField;
            }
            set
            {
                this.strengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frameform
        {
            get
            {
                return this.frameformField;
            }
            set
            {
                this.frameformField = value;
            }
        }

        /// <summary>
        /// Dimensions arrive as text: "52" and "52 mm" are both stored unchanged. Comparing
        /// lenswidth, lensheight, nosebridge, leglength or widthframe across products means parsing
        /// each value and handling any units.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lenswidth
        {
            get
            {
                return this.lenswidthField;
            }
            set
            {
                this.lenswidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frametype
        {
            get
            {
                return this.frametypeField;
            }
            set
            {
                this.frametypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialframe
        {
            get
            {
                return this.materialframeField;
            }
            set
            {
                this.materialframeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materiallenses
        {
            get
            {
                return this.materiallensesField;
            }
            set
            {
                this.materiallensesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lensheight
        {
            get
            {
                return this.lensheightField;
            }
            set
            {
                this.lensheightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nosebridge
        {
            get
            {
                return this.nosebridgeField;
            }
            set
            {
                this.nosebridgeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string leglength
        {
            get
            {
                return this.leglengthField;
            }
            set
            {
                this.leglengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string widthframe
        {
            get
            {
                return this.widthframeField;
            }
            set
            {
                this.widthframeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withbluefilter
        {
            get
            {
                return this.withbluefilterField;
            }
            set
            {
                this.withbluefilterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingglassescase
        {
            get
            {
                return this.includingglassescaseField;
            }
            set
            {
                this.includingglassescaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medicaltool
        {
            get
            {
                return this.medicaltoolField;
            }
            set
            {
                this.medicaltoolField = value;
            }
        }

        /// <summary>
        /// Colour is stored as free text, for example "black/gold". Separators inside the value are
        /// not split, so a multi-colour entry stays a single string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colorframe
        {
            get
            {
                return this.colorframeField;
            }
            set
            {
                this.colorframeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofhealthcareproduct
        {
            get
            {
                return this.typeofhealthcareproductField;
            }
            set
            {
                this.typeofhealthcareproductField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofnecklace
        {
            get
            {
                return this.typeofnecklaceField;
            }
            set
            {
                this.typeofnecklaceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpendant
        {
            get
            {
                return this.typeofpendantField;
            }
            set
            {
                this.typeofpendantField = value;
            }
        }

        /// <summary>
        /// A content figure such as "925" is stored as three characters, not as a number, so any
        /// arithmetic or range test on it needs a parse first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string silvercontent
        {
            get
            {
                return this.silvercontentField;
            }
            set
            {
                this.silvercontentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string finegoldcontent
        {
            get
            {
                return this.finegoldcontentField;
            }
            set
            {
                this.finegoldcontentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string corematerial
        {
            get
            {
                return this.corematerialField;
            }
            set
            {
                this.corematerialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fitsoverglasses
        {
            get
            {
                return this.fitsoverglassesField;
            }
            set
            {
                this.fitsoverglassesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lensfeature
        {
            get
            {
                return this.lensfeatureField;
            }
            set
            {
                this.lensfeatureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lenscoating
        {
            get
            {
                return this.lenscoatingField;
            }
            set
            {
                this.lenscoatingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colorlensgoggles
        {
            get
            {
                return this.colorlensgogglesField;
            }
            set
            {
                this.colorlensgogglesField = value;
            }
        }

        /// <summary>
        /// The getter and setter keep no other state, so reading a property never triggers work.
        /// The value returned is exactly the last string assigned, or null if nothing was assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string photochromic
        {
            get
            {
                return this.photochromicField;
            }
            set
            {
                this.photochromicField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doublelens
        {
            get
            {
                return this.doublelensField;
            }
            set
            {
                this.doublelensField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antifog
        {
            get
            {
                return this.antifogField;
            }
            set
            {
                this.antifogField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string skirtmaterial
        {
            get
            {
                return this.skirtmaterialField;
            }
            set
            {
                this.skirtmaterialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofclasp
        {
            get
            {
                return this.typeofclaspField;
            }
            set
            {
                this.typeofclaspField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofdivinggoggles
        {
            get
            {
                return this.typeofdivinggogglesField;
            }
            set
            {
                this.typeofdivinggogglesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingfasteningstrap
        {
            get
            {
                return this.includingfasteningstrapField;
            }
            set
            {
                this.includingfasteningstrapField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string preformedbodyshape
        {
            get
            {
                return this.preformedbodyshapeField;
            }
            set
            {
                this.preformedbodyshapeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofrecoverypillow
        {
            get
            {
                return this.typeofrecoverypillowField;
            }
            set
            {
                this.typeofrecoverypillowField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recessfortailbone
        {
            get
            {
                return this.recessfortailboneField;
            }
            set
            {
                this.recessfortailboneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablecover
        {
            get
            {
                return this.removablecoverField;
            }
            set
            {
                this.removablecoverField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapefoamroller
        {
            get
            {
                return this.shapefoamrollerField;
            }
            set
            {
                this.shapefoamrollerField = value;
            }
        }

        /// <summary>
        /// Text, so a word such as "soft" and a numeric grade can both appear. Sorting by this
        /// value as a string mixes them in ordinal order, where digits come before letters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardness
        {
            get
            {
                return this.hardnessField;
            }
            set
            {
                this.hardnessField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbodypart
        {
            get
            {
                return this.suitableforbodypartField;
            }
            set
            {
                this.suitableforbodypartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofbandaid
        {
            get
            {
                return this.kindofbandaidField;
            }
            set
            {
                this.kindofbandaidField = value;
            }
        }

        /// <summary>
        /// The name is long, and so is the element it binds, &lt;contraindicationsdonotusewith&gt;.
        /// Input must reproduce it in full and in lower case for the value to arrive here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contraindicationsdonotusewith
        {
            get
            {
                return this.contraindicationsdonotusewithField;
            }
            set
            {
                this.contraindicationsdonotusewithField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dosage
        {
            get
            {
                return this.dosageField;
            }
            set
            {
                this.dosageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indicationsworksagainst
        {
            get
            {
                return this.indicationsworksagainstField;
            }
            set
            {
                this.indicationsworksagainstField = value;
            }
        }

        /// <summary>
        /// The property is a single string, not a collection, so it holds one element's text only.
        /// Several substances can arrive here only if the source joins them into one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string activesubstances
        {
            get
            {
                return this.activesubstancesField;
            }
            set
            {
                this.activesubstancesField = value;
            }
        }

        /// <summary>
        /// A string is used where the values are yes/no style. Unexpected text such as "Yes" or
        /// "n/a" is therefore stored as is. A bool member would instead make XmlSerializer throw on
        /// any text other than "true", "false", "1" or "0".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string safeforuseduringbreastfeeding
        {
            get
            {
                return this.safeforuseduringbreastfeedingField;
            }
            set
            {
                this.safeforuseduringbreastfeedingField = value;
            }
        }

        /// <summary>
        /// Its sibling above reads &lt;safeforuseduringbreastfeeding&gt;, while this one reads
        /// &lt;safetouseduringpregnancy&gt;. The stems differ in wording, "safefor" against
        /// "safeto", and each element binds only to the property with its own exact spelling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string safetouseduringpregnancy
        {
            get
            {
                return this.safetouseduringpregnancyField;
            }
            set
            {
                this.safetouseduringpregnancyField = value;
            }
        }

        /// <summary>
        /// Last mapped element, built on the same template as every property here: a private string
        /// field, a pass-through property and this attribute. An explicit element name appears only
        /// where the element name is not a valid C# identifier.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiwhitestripes
        {
            get
            {
                return this.antiwhitestripesField;
            }
            set
            {
                // Same pass-through as every setter in this class. Null removes the element from
                // serialized output, and any other string, including a zero-length one, is written
                // back as the element's text.
                this.antiwhitestripesField = value;
            }
        }
    }
}
