/*
 * Maps a product's descriptive attributes, from eyeliner and nail polish through barbecues, lamps
 * and showers, onto string properties that XmlSerializer reads and writes as child elements of a
 * product. Each property is a plain pass-through to its own backing field, with no validation,
 * conversion or defaulting, so whatever text the XML holds reaches callers unchanged, and whatever
 * callers set is written back as-is. Most properties use their own identifier as the element name.
 * The ones whose element names contain a hyphen carry an XmlElementAttribute that gives the
 * hyphenated name with unqualified form. No property reads or writes another's field, so they can
 * be set or read in any order.
 */
namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    using System.Xml.Serialization;

    public partial class productsProduct
    {

        /// <summary>
        /// There is no XmlElementAttribute here, so XmlSerializer names the element after the
        /// property: the XML must contain exactly typeofeyeliner. Renaming this property renames
        /// the element, and existing documents would then deserialize with this value left unset.
        /// </summary>
        public string typeofeyeliner
        {
            // Returns the field as-is, with no trimming, defaulting or null-to-empty conversion,
            // so callers must handle both null and empty text themselves.
            get
            {
                return this.typeofeyelinerField;
            }
            // XmlSerializer calls this setter with the element's text during deserialization. An
            // empty element such as <typeofeyeliner/> arrives as an empty string, not null, and
            // nothing here rejects any value.
            set
            {
                this.typeofeyelinerField = value;
            }
        }

        /// <summary>
        /// C# identifiers cannot contain a hyphen, so this attribute binds the property to the
        /// element quick-drying. Without it, XmlSerializer would look for quickdrying, ignore the
        /// real element as unknown, and leave the value unset. Form Unqualified means the element
        /// is written and matched without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("quick-drying", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quickdrying
        {
            get
            {
                return this.quickdryingField;
            }
            // On serialization the attribute above also controls output, so this value is written
            // as <quick-drying>. A document read and written back keeps the hyphenated name.
            set
            {
                this.quickdryingField = value;
            }
        }

        /// <summary>
        /// The value is free text rather than an enum, so a category outside any expected list
        /// still deserializes without error. With an enum type, XmlSerializer would throw on
        /// unrecognised text.
        /// </summary>
        public string typeofnailpolish
        {
            get
            {
                return this.typeofnailpolishField;
            }
            set
            {
                this.typeofnailpolishField = value;
            }
        }

        /// <summary>
        /// As a worked example, &lt;oxygen-permeable&gt;yes&lt;/oxygen-permeable&gt; sets
        /// oxygenpermeable to "yes". Because the match is exact, an element spelled oxygenpermeable
        /// in the XML would not reach this property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("oxygen-permeable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oxygenpermeable
        {
            get
            {
                return this.oxygenpermeableField;
            }
            set
            {
                this.oxygenpermeableField = value;
            }
        }

        /// <summary>
        /// A null value writes no ringtype element at all, because XmlSerializer omits null strings
        /// unless IsNullable is set. An empty string writes an empty element, so null and ""
        /// produce different XML.
        /// </summary>
        public string ringtype
        {
            get
            {
                return this.ringtypeField;
            }
            set
            {
                this.ringtypeField = value;
            }
        }

        /// <summary>
        /// The size is kept as text, so "17" and "17 mm" both pass through unchanged. Code that
        /// needs a number must parse it and decide what to do when parsing fails.
        /// </summary>
        public string ringsizejewelry
        {
            get
            {
                return this.ringsizejewelryField;
            }
            set
            {
                this.ringsizejewelryField = value;
            }
        }

        /// <summary>
        /// Reserved XML characters are escaped on output and decoded on input. For example, "red
        /// &amp; blue" is written as red &amp;amp; blue and read back as "red &amp; blue".
        /// </summary>
        public string colorstonepiercing
        {
            get
            {
                return this.colorstonepiercingField;
            }
            set
            {
                this.colorstonepiercingField = value;
            }
        }

        /// <summary>
        /// Strings are immutable, so a caller holding the returned value cannot alter the stored
        /// one; only this property's setter replaces it.
        /// </summary>
        public string typeofjewelryholder
        {
            get
            {
                return this.typeofjewelryholderField;
            }
            set
            {
                this.typeofjewelryholderField = value;
            }
        }

        public string typeofprotection
        {
            get
            {
                return this.typeofprotectionField;
            }
            set
            {
                this.typeofprotectionField = value;
            }
        }

        /// <summary>
        /// The value is stored as text rather than bool, so whatever wording the feed uses for yes
        /// or no survives. A bool property would accept only the xsd:boolean forms true, false, 1
        /// and 0, and would throw on anything else.
        /// </summary>
        public string filterincluded
        {
            get
            {
                return this.filterincludedField;
            }
            set
            {
                this.filterincludedField = value;
            }
        }

        /// <summary>
        /// The count is held as a string, so "3", "0", "" and non-numeric text all round-trip
        /// unchanged. No overflow can occur here, because nothing is parsed.
        /// </summary>
        public string numberoflayers
        {
            get
            {
                return this.numberoflayersField;
            }
            set
            {
                this.numberoflayersField = value;
            }
        }

        public string dispensernailpolishremover
        {
            get
            {
                return this.dispensernailpolishremoverField;
            }
            set
            {
                this.dispensernailpolishremoverField = value;
            }
        }

        public string suitableforartificialnails
        {
            get
            {
                return this.suitableforartificialnailsField;
            }
            set
            {
                this.suitableforartificialnailsField = value;
            }
        }

        /// <summary>
        /// A yes/no answer kept as text. "Yes", "yes" and "Y" are three distinct values, and
        /// equality checks by callers are case- and spelling-sensitive unless they normalise first.
        /// </summary>
        public string withacetone
        {
            get
            {
                return this.withacetoneField;
            }
            set
            {
                this.withacetoneField = value;
            }
        }

        /// <summary>
        /// The percentage is text, so "30%" and "30" are different values. Nothing keeps the number
        /// within 0 to 100, and a value like "30,5" with a comma is not read as a decimal.
        /// </summary>
        public string percentageofacetonec3h6o
        {
            get
            {
                return this.percentageofacetonec3h6oField;
            }
            set
            {
                this.percentageofacetonec3h6oField = value;
            }
        }

        public string typeofnailpolishremover
        {
            get
            {
                return this.typeofnailpolishremoverField;
            }
            set
            {
                this.typeofnailpolishremoverField = value;
            }
        }

        public string effectnailpolish
        {
            get
            {
                return this.effectnailpolishField;
            }
            set
            {
                this.effectnailpolishField = value;
            }
        }

        public string typeofgelvarnish
        {
            get
            {
                return this.typeofgelvarnishField;
            }
            set
            {
                this.typeofgelvarnishField = value;
            }
        }

        public string starterkit
        {
            get
            {
                return this.starterkitField;
            }
            set
            {
                this.starterkitField = value;
            }
        }

        /// <summary>
        /// A missing withfluoride element leaves this property at whatever value it already had,
        /// because XmlSerializer only calls setters for elements it finds.
        /// </summary>
        public string withfluoride
        {
            get
            {
                return this.withfluorideField;
            }
            set
            {
                this.withfluorideField = value;
            }
        }

        public string achievableeffect
        {
            get
            {
                return this.achievableeffectField;
            }
            set
            {
                this.achievableeffectField = value;
            }
        }

        public string withmenthol
        {
            get
            {
                return this.withmentholField;
            }
            set
            {
                this.withmentholField = value;
            }
        }

        public string materialinnerlining
        {
            get
            {
                return this.materialinnerliningField;
            }
            set
            {
                this.materialinnerliningField = value;
            }
        }

        public string refilling
        {
            get
            {
                return this.refillingField;
            }
            set
            {
                this.refillingField = value;
            }
        }

        public string eyebroworeyelashpaint
        {
            get
            {
                return this.eyebroworeyelashpaintField;
            }
            set
            {
                this.eyebroworeyelashpaintField = value;
            }
        }

        public string typeofbathtoy
        {
            get
            {
                return this.typeofbathtoyField;
            }
            set
            {
                this.typeofbathtoyField = value;
            }
        }

        /// <summary>
        /// Element names in XML are case-sensitive, so &lt;Animal&gt; would not fill this property;
        /// only the lower-case animal element binds to it.
        /// </summary>
        public string animal
        {
            get
            {
                return this.animalField;
            }
            set
            {
                this.animalField = value;
            }
        }

        /// <summary>
        /// The hyphen falls inside "make-up", so the attribute string must match the XML character
        /// for character, materialmake-upsponge. Dropping or moving the hyphen makes the element
        /// unknown, and this value stays unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("materialmake-upsponge", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialmakeupsponge
        {
            get
            {
                return this.materialmakeupspongeField;
            }
            set
            {
                this.materialmakeupspongeField = value;
            }
        }

        /// <summary>
        /// This attribute differs from the one on materialmakeupsponge only in its prefix. If one
        /// is copied to make another without changing the string, two members map to the same
        /// element name, and XmlSerializer rejects the type when the serializer is built.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("shapemake-upsponge", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shapemakeupsponge
        {
            get
            {
                return this.shapemakeupspongeField;
            }
            set
            {
                this.shapemakeupspongeField = value;
            }
        }

        public string substancebathingagent
        {
            get
            {
                return this.substancebathingagentField;
            }
            set
            {
                this.substancebathingagentField = value;
            }
        }

        public string powertypeoftoothbrush
        {
            get
            {
                return this.powertypeoftoothbrushField;
            }
            set
            {
                this.powertypeoftoothbrushField = value;
            }
        }

        /// <summary>
        /// This is a single string rather than a flag, so an empty value and an absent one are kept
        /// apart: "" comes from an empty element, while null means nothing was read or assigned.
        /// </summary>
        public string smart
        {
            get
            {
                return this.smartField;
            }
            set
            {
                this.smartField = value;
            }
        }

        public string includedtoothbrushaccessories
        {
            get
            {
                return this.includedtoothbrushaccessoriesField;
            }
            set
            {
                this.includedtoothbrushaccessoriesField = value;
            }
        }

        public string includingflosser
        {
            get
            {
                return this.includingflosserField;
            }
            set
            {
                this.includingflosserField = value;
            }
        }

        public string kindofcharger
        {
            get
            {
                return this.kindofchargerField;
            }
            set
            {
                this.kindofchargerField = value;
            }
        }

        /// <summary>
        /// For example, a document with
        /// &lt;numberofbrushesincluded&gt;2&lt;/numberofbrushesincluded&gt; yields the string "2",
        /// not the number 2. Arithmetic on it needs an explicit parse.
        /// </summary>
        public string numberofbrushesincluded
        {
            get
            {
                return this.numberofbrushesincludedField;
            }
            set
            {
                this.numberofbrushesincludedField = value;
            }
        }

        /// <summary>
        /// The count is stored independently of numberofbrushesincluded, and nothing compares or
        /// totals the two.
        /// </summary>
        public string numberofhandlesincluded
        {
            get
            {
                return this.numberofhandlesincludedField;
            }
            set
            {
                this.numberofhandlesincludedField = value;
            }
        }

        public string brushsensortoothbrush
        {
            get
            {
                return this.brushsensortoothbrushField;
            }
            set
            {
                this.brushsensortoothbrushField = value;
            }
        }

        public string typeoftoothbrushtechnique
        {
            get
            {
                return this.typeoftoothbrushtechniqueField;
            }
            set
            {
                this.typeoftoothbrushtechniqueField = value;
            }
        }

        /// <summary>
        /// If several features are given, they stay in one string; nothing here splits them on
        /// commas or any other separator.
        /// </summary>
        public string smartfeatures
        {
            get
            {
                return this.smartfeaturesField;
            }
            set
            {
                this.smartfeaturesField = value;
            }
        }

        public string typeoftimer
        {
            get
            {
                return this.typeoftimerField;
            }
            set
            {
                this.typeoftimerField = value;
            }
        }

        public string materialhandleorhandles
        {
            get
            {
                return this.materialhandleorhandlesField;
            }
            set
            {
                this.materialhandleorhandlesField = value;
            }
        }

        public string typeoflid
        {
            get
            {
                return this.typeoflidField;
            }
            set
            {
                this.typeoflidField = value;
            }
        }

        /// <summary>
        /// The value is stored as written; a yes/no meaning exists only in how callers interpret
        /// the text.
        /// </summary>
        public string stackable
        {
            get
            {
                return this.stackableField;
            }
            set
            {
                this.stackableField = value;
            }
        }

        public string suitableformouthmask
        {
            get
            {
                return this.suitableformouthmaskField;
            }
            set
            {
                this.suitableformouthmaskField = value;
            }
        }

        public string suitableforchristmasbaubles
        {
            get
            {
                return this.suitableforchristmasbaublesField;
            }
            set
            {
                this.suitableforchristmasbaublesField = value;
            }
        }

        /// <summary>
        /// No unit is stored alongside the value, so any unit must be part of the text. "30" and
        /// "30 cm" are different strings and compare unequal.
        /// </summary>
        public string depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }

        public string typestorageunit
        {
            get
            {
                return this.typestorageunitField;
            }
            set
            {
                this.typestorageunitField = value;
            }
        }

        /// <summary>
        /// Text such as "IPX4" or "yes" is kept verbatim; nothing maps it to a fixed set of values.
        /// </summary>
        public string watertight
        {
            get
            {
                return this.watertightField;
            }
            set
            {
                this.watertightField = value;
            }
        }

        public string typeoforganizer
        {
            get
            {
                return this.typeoforganizerField;
            }
            set
            {
                this.typeoforganizerField = value;
            }
        }

        public string kindofcomb
        {
            get
            {
                return this.kindofcombField;
            }
            set
            {
                this.kindofcombField = value;
            }
        }

        public string typehaircolor
        {
            get
            {
                return this.typehaircolorField;
            }
            set
            {
                this.typehaircolorField = value;
            }
        }

        public string substancehairdye
        {
            get
            {
                return this.substancehairdyeField;
            }
            set
            {
                this.substancehairdyeField = value;
            }
        }

        public string includesinnerpocket
        {
            get
            {
                return this.includesinnerpocketField;
            }
            set
            {
                this.includesinnerpocketField = value;
            }
        }

        public string typeshoulderstrap
        {
            get
            {
                return this.typeshoulderstrapField;
            }
            set
            {
                this.typeshoulderstrapField = value;
            }
        }

        public string typeofbag
        {
            get
            {
                return this.typeofbagField;
            }
            set
            {
                this.typeofbagField = value;
            }
        }

        public string typelockingmechanism
        {
            get
            {
                return this.typelockingmechanismField;
            }
            set
            {
                this.typelockingmechanismField = value;
            }
        }

        /// <summary>
        /// A count kept as text, with no lower bound, so "-1" or "0" round-trip just like "2".
        /// </summary>
        public string numberoftanks
        {
            get
            {
                return this.numberoftanksField;
            }
            set
            {
                this.numberoftanksField = value;
            }
        }

        public string manualorautomatic
        {
            get
            {
                return this.manualorautomaticField;
            }
            set
            {
                this.manualorautomaticField = value;
            }
        }

        public string placement
        {
            get
            {
                return this.placementField;
            }
            set
            {
                this.placementField = value;
            }
        }

        public string style
        {
            get
            {
                return this.styleField;
            }
            set
            {
                this.styleField = value;
            }
        }

        /// <summary>
        /// The total is not checked against includingseparateblades or any other property; each is
        /// read and written on its own.
        /// </summary>
        public string totalnumberofrazorblades
        {
            get
            {
                return this.totalnumberofrazorbladesField;
            }
            set
            {
                this.totalnumberofrazorbladesField = value;
            }
        }

        public string includingseparateblades
        {
            get
            {
                return this.includingseparatebladesField;
            }
            set
            {
                this.includingseparatebladesField = value;
            }
        }

        public string typeofrazor
        {
            get
            {
                return this.typeofrazorField;
            }
            set
            {
                this.typeofrazorField = value;
            }
        }

        public string typeofcandle
        {
            get
            {
                return this.typeofcandleField;
            }
            set
            {
                this.typeofcandleField = value;
            }
        }

        /// <summary>
        /// The attribute gives the hyphenated name automaticswitch-off, which the identifier cannot
        /// hold. Output uses the same name, so a round trip preserves it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("automaticswitch-off", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string automaticswitchoff
        {
            get
            {
                return this.automaticswitchoffField;
            }
            set
            {
                this.automaticswitchoffField = value;
            }
        }

        public string overheatprotection
        {
            get
            {
                return this.overheatprotectionField;
            }
            set
            {
                this.overheatprotectionField = value;
            }
        }

        public string typeofselfcaremedicine
        {
            get
            {
                return this.typeofselfcaremedicineField;
            }
            set
            {
                this.typeofselfcaremedicineField = value;
            }
        }

        public string typeofcandleholder
        {
            get
            {
                return this.typeofcandleholderField;
            }
            set
            {
                this.typeofcandleholderField = value;
            }
        }

        public string memoryfunction
        {
            get
            {
                return this.memoryfunctionField;
            }
            set
            {
                this.memoryfunctionField = value;
            }
        }

        /// <summary>
        /// The dosage text is kept verbatim, units and wording included. Nothing reads it as a
        /// number or enforces a limit.
        /// </summary>
        public string maximumdosage
        {
            get
            {
                return this.maximumdosageField;
            }
            set
            {
                this.maximumdosageField = value;
            }
        }

        /// <summary>
        /// The value is kept as text, so leading zeros and letters survive. For example, "007"
        /// stays "007", whereas an integer property would turn it into 7.
        /// </summary>
        public string rvgnumber
        {
            get
            {
                return this.rvgnumberField;
            }
            set
            {
                this.rvgnumberField = value;
            }
        }

        public string kindofscissors
        {
            get
            {
                return this.kindofscissorsField;
            }
            set
            {
                this.kindofscissorsField = value;
            }
        }

        public string kindofhairaccessory
        {
            get
            {
                return this.kindofhairaccessoryField;
            }
            set
            {
                this.kindofhairaccessoryField = value;
            }
        }

        public string withmirrorormirrorcabinet
        {
            get
            {
                return this.withmirrorormirrorcabinetField;
            }
            set
            {
                this.withmirrorormirrorcabinetField = value;
            }
        }

        public string integratedshelf
        {
            get
            {
                return this.integratedshelfField;
            }
            set
            {
                this.integratedshelfField = value;
            }
        }

        public string withmotionsensor
        {
            get
            {
                return this.withmotionsensorField;
            }
            set
            {
                this.withmotionsensorField = value;
            }
        }

        public string typeofjug
        {
            get
            {
                return this.typeofjugField;
            }
            set
            {
                this.typeofjugField = value;
            }
        }

        /// <summary>
        /// A code held as text. A value such as "0042" keeps its leading zeros across a
        /// read-and-write cycle, because no numeric conversion happens.
        /// </summary>
        public string batterycode
        {
            get
            {
                return this.batterycodeField;
            }
            set
            {
                this.batterycodeField = value;
            }
        }

        public string kindofdrill
        {
            get
            {
                return this.kindofdrillField;
            }
            set
            {
                this.kindofdrillField = value;
            }
        }

        /// <summary>
        /// The text is stored unchanged. A bool property here would reject values like "yes", which
        /// a string accepts.
        /// </summary>
        public string electric
        {
            get
            {
                return this.electricField;
            }
            set
            {
                this.electricField = value;
            }
        }

        public string comfortersize
        {
            get
            {
                return this.comfortersizeField;
            }
            set
            {
                this.comfortersizeField = value;
            }
        }

        /// <summary>
        /// The dimensions are held as one combined string, for example "30 x 40 x 5 cm". Nothing
        /// splits it into parts or ties it to depth, insidedepth or insidewidth.
        /// </summary>
        public string dimensions
        {
            get
            {
                return this.dimensionsField;
            }
            set
            {
                this.dimensionsField = value;
            }
        }

        /// <summary>
        /// The length keeps whatever unit the text carries; "1.5 m" and "150 cm" are unrelated
        /// strings to this class.
        /// </summary>
        public string hoselength
        {
            get
            {
                return this.hoselengthField;
            }
            set
            {
                this.hoselengthField = value;
            }
        }

        /// <summary>
        /// The attribute maps this property to iron-free. Without it, XmlSerializer would expect
        /// ironfree, and the real element would be ignored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("iron-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ironfree
        {
            get
            {
                return this.ironfreeField;
            }
            set
            {
                this.ironfreeField = value;
            }
        }

        public string suitablefordryer
        {
            get
            {
                return this.suitablefordryerField;
            }
            set
            {
                this.suitablefordryerField = value;
            }
        }

        /// <summary>
        /// The width and numberofpillowcases are separate strings. Nothing multiplies or checks
        /// them against each other.
        /// </summary>
        public string widthpillowcase
        {
            get
            {
                return this.widthpillowcaseField;
            }
            set
            {
                this.widthpillowcaseField = value;
            }
        }

        /// <summary>
        /// The count arrives as text. An element like
        /// &lt;numberofpillowcases&gt;two&lt;/numberofpillowcases&gt; is accepted as "two" without
        /// error.
        /// </summary>
        public string numberofpillowcases
        {
            get
            {
                return this.numberofpillowcasesField;
            }
            set
            {
                this.numberofpillowcasesField = value;
            }
        }

        /// <summary>
        /// The instructions are free text and may span several lines. The XML parser normalises CR
        /// LF line ends to LF on reading, so text read back can differ from the text first set.
        /// </summary>
        public string washinginstructions
        {
            get
            {
                return this.washinginstructionsField;
            }
            set
            {
                this.washinginstructionsField = value;
            }
        }

        /// <summary>
        /// The hyphen sits in "tuck-in", so the element is typeoftuck-instrip. The attribute string
        /// is the only place that spelling is recorded.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeoftuck-instrip", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftuckinstrip
        {
            get
            {
                return this.typeoftuckinstripField;
            }
            set
            {
                this.typeoftuckinstripField = value;
            }
        }

        public string typeofpowersupply
        {
            get
            {
                return this.typeofpowersupplyField;
            }
            set
            {
                this.typeofpowersupplyField = value;
            }
        }

        public string weatherproof
        {
            get
            {
                return this.weatherproofField;
            }
            set
            {
                this.weatherproofField = value;
            }
        }

        public string barbecueaccessory
        {
            get
            {
                return this.barbecueaccessoryField;
            }
            set
            {
                this.barbecueaccessoryField = value;
            }
        }

        public string firelighter
        {
            get
            {
                return this.firelighterField;
            }
            set
            {
                this.firelighterField = value;
            }
        }

        /// <summary>
        /// The percentage text is stored without parsing, so a decimal separator in any culture
        /// passes through unchanged.
        /// </summary>
        public string percentageofhexaminec6h12n4
        {
            get
            {
                return this.percentageofhexaminec6h12n4Field;
            }
            set
            {
                this.percentageofhexaminec6h12n4Field = value;
            }
        }

        public string typeoffork
        {
            get
            {
                return this.typeofforkField;
            }
            set
            {
                this.typeofforkField = value;
            }
        }

        public string includingcover
        {
            get
            {
                return this.includingcoverField;
            }
            set
            {
                this.includingcoverField = value;
            }
        }

        public string batterytechnology
        {
            get
            {
                return this.batterytechnologyField;
            }
            set
            {
                this.batterytechnologyField = value;
            }
        }

        /// <summary>
        /// The name carries a unit, but the value is not checked. "12 mm" or "12" is stored exactly
        /// as given.
        /// </summary>
        public string diametercm
        {
            get
            {
                return this.diametercmField;
            }
            set
            {
                this.diametercmField = value;
            }
        }

        public string typeofheatsource
        {
            get
            {
                return this.typeofheatsourceField;
            }
            set
            {
                this.typeofheatsourceField = value;
            }
        }

        /// <summary>
        /// This attribute maps the property to non-stickcoating. The similar suitablefornonstick
        /// property further down needs its own attribute, because each mapping applies only to the
        /// property it decorates.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("non-stickcoating", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nonstickcoating
        {
            get
            {
                return this.nonstickcoatingField;
            }
            set
            {
                this.nonstickcoatingField = value;
            }
        }

        /// <summary>
        /// The count of pans is text, not an int, so an empty element gives "" rather than 0.
        /// </summary>
        public string numberofpans
        {
            get
            {
                return this.numberofpansField;
            }
            set
            {
                this.numberofpansField = value;
            }
        }

        public string typeofcookware
        {
            get
            {
                return this.typeofcookwareField;
            }
            set
            {
                this.typeofcookwareField = value;
            }
        }

        public string suitablefortypeheatsource
        {
            get
            {
                return this.suitablefortypeheatsourceField;
            }
            set
            {
                this.suitablefortypeheatsourceField = value;
            }
        }

        public string typeofwallsticker
        {
            get
            {
                return this.typeofwallstickerField;
            }
            set
            {
                this.typeofwallstickerField = value;
            }
        }

        public string peelertype
        {
            get
            {
                return this.peelertypeField;
            }
            set
            {
                this.peelertypeField = value;
            }
        }

        public string cuttertype
        {
            get
            {
                return this.cuttertypeField;
            }
            set
            {
                this.cuttertypeField = value;
            }
        }

        public string typeofspoon
        {
            get
            {
                return this.typeofspoonField;
            }
            set
            {
                this.typeofspoonField = value;
            }
        }

        public string fragile
        {
            get
            {
                return this.fragileField;
            }
            set
            {
                this.fragileField = value;
            }
        }

        /// <summary>
        /// This is a plain string and has no link to any device API; it only carries whatever text
        /// the document gives.
        /// </summary>
        public string bluetooth
        {
            get
            {
                return this.bluetoothField;
            }
            set
            {
                this.bluetoothField = value;
            }
        }

        /// <summary>
        /// The element name suitablefornon-stick is set here. Changing this string changes both
        /// which element is read and which element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("suitablefornon-stick", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefornonstick
        {
            get
            {
                return this.suitablefornonstickField;
            }
            set
            {
                this.suitablefornonstickField = value;
            }
        }

        /// <summary>
        /// set is a contextual keyword in C#, so it is a valid property name. The element it binds
        /// to is named set, while inside the body the same word still introduces the setter.
        /// </summary>
        public string set
        {
            // The getter returns the field written by the setter below; the accessor keywords do
            // not clash with the property's name.
            get
            {
                return this.setField;
            }
            // In this position the word is the accessor keyword, which is why a property can be
            // called set and still have an ordinary setter.
            set
            {
                this.setField = value;
            }
        }

        public string typeofspatula
        {
            get
            {
                return this.typeofspatulaField;
            }
            set
            {
                this.typeofspatulaField = value;
            }
        }

        /// <summary>
        /// The flag is kept as text, so "flexible", "yes" and "true" are all stored without being
        /// reduced to one form.
        /// </summary>
        public string flexible
        {
            get
            {
                return this.flexibleField;
            }
            set
            {
                this.flexibleField = value;
            }
        }

        public string includingslot
        {
            get
            {
                return this.includingslotField;
            }
            set
            {
                this.includingslotField = value;
            }
        }

        public string typeofbarbecuetool
        {
            get
            {
                return this.typeofbarbecuetoolField;
            }
            set
            {
                this.typeofbarbecuetoolField = value;
            }
        }

        public string includinghandle
        {
            get
            {
                return this.includinghandleField;
            }
            set
            {
                this.includinghandleField = value;
            }
        }

        public string partytheme
        {
            get
            {
                return this.partythemeField;
            }
            set
            {
                this.partythemeField = value;
            }
        }

        public string includinglamp
        {
            get
            {
                return this.includinglampField;
            }
            set
            {
                this.includinglampField = value;
            }
        }

        public string liningslipper
        {
            get
            {
                return this.liningslipperField;
            }
            set
            {
                this.liningslipperField = value;
            }
        }

        public string slippermodel
        {
            get
            {
                return this.slippermodelField;
            }
            set
            {
                this.slippermodelField = value;
            }
        }

        public string shoeoccasion
        {
            get
            {
                return this.shoeoccasionField;
            }
            set
            {
                this.shoeoccasionField = value;
            }
        }

        public string optionsforshoes
        {
            get
            {
                return this.optionsforshoesField;
            }
            set
            {
                this.optionsforshoesField = value;
            }
        }

        /// <summary>
        /// The height is kept as text, with no unit field and no range check.
        /// </summary>
        public string heelheight
        {
            get
            {
                return this.heelheightField;
            }
            set
            {
                this.heelheightField = value;
            }
        }

        public string materialinsole
        {
            get
            {
                return this.materialinsoleField;
            }
            set
            {
                this.materialinsoleField = value;
            }
        }

        public string materialsolefootwear
        {
            get
            {
                return this.materialsolefootwearField;
            }
            set
            {
                this.materialsolefootwearField = value;
            }
        }

        public string materiallining
        {
            get
            {
                return this.materialliningField;
            }
            set
            {
                this.materialliningField = value;
            }
        }

        public string colourinnerlining
        {
            get
            {
                return this.colourinnerliningField;
            }
            set
            {
                this.colourinnerliningField = value;
            }
        }

        public string colouroutsidesole
        {
            get
            {
                return this.colouroutsidesoleField;
            }
            set
            {
                this.colouroutsidesoleField = value;
            }
        }

        public string kindofbabyroomaccessory
        {
            get
            {
                return this.kindofbabyroomaccessoryField;
            }
            set
            {
                this.kindofbabyroomaccessoryField = value;
            }
        }

        public string weighingmeasuring
        {
            get
            {
                return this.weighingmeasuringField;
            }
            set
            {
                this.weighingmeasuringField = value;
            }
        }

        public string kindofworkgloves
        {
            get
            {
                return this.kindofworkglovesField;
            }
            set
            {
                this.kindofworkglovesField = value;
            }
        }

        public string typeofpet
        {
            get
            {
                return this.typeofpetField;
            }
            set
            {
                this.typeofpetField = value;
            }
        }

        public string barbecuetype
        {
            get
            {
                return this.barbecuetypeField;
            }
            set
            {
                this.barbecuetypeField = value;
            }
        }

        public string indicator
        {
            get
            {
                return this.indicatorField;
            }
            set
            {
                this.indicatorField = value;
            }
        }

        public string barbecueoptions
        {
            get
            {
                return this.barbecueoptionsField;
            }
            set
            {
                this.barbecueoptionsField = value;
            }
        }

        public string includinggrille
        {
            get
            {
                return this.includinggrilleField;
            }
            set
            {
                this.includinggrilleField = value;
            }
        }

        public string includingthermometer
        {
            get
            {
                return this.includingthermometerField;
            }
            set
            {
                this.includingthermometerField = value;
            }
        }

        public string includingsideburner
        {
            get
            {
                return this.includingsideburnerField;
            }
            set
            {
                this.includingsideburnerField = value;
            }
        }

        /// <summary>
        /// The number of burners is not compared with includingsideburner; the two are read and
        /// written independently.
        /// </summary>
        public string numberofburners
        {
            get
            {
                return this.numberofburnersField;
            }
            set
            {
                this.numberofburnersField = value;
            }
        }

        public string suitableforlocation
        {
            get
            {
                return this.suitableforlocationField;
            }
            set
            {
                this.suitableforlocationField = value;
            }
        }

        public string includingsideshelf
        {
            get
            {
                return this.includingsideshelfField;
            }
            set
            {
                this.includingsideshelfField = value;
            }
        }

        public string kindofcharcoalbarbecue
        {
            get
            {
                return this.kindofcharcoalbarbecueField;
            }
            set
            {
                this.kindofcharcoalbarbecueField = value;
            }
        }

        public string includingundercarriage
        {
            get
            {
                return this.includingundercarriageField;
            }
            set
            {
                this.includingundercarriageField = value;
            }
        }

        public string includinghose
        {
            get
            {
                return this.includinghoseField;
            }
            set
            {
                this.includinghoseField = value;
            }
        }

        public string includingremovableashpan
        {
            get
            {
                return this.includingremovableashpanField;
            }
            set
            {
                this.includingremovableashpanField = value;
            }
        }

        /// <summary>
        /// The diameter text is unrelated to diametercm above; both are separate elements and may
        /// hold different units or values.
        /// </summary>
        public string diametergrillingsurface
        {
            get
            {
                return this.diametergrillingsurfaceField;
            }
            set
            {
                this.diametergrillingsurfaceField = value;
            }
        }

        public string elementsbarbecueutensils
        {
            get
            {
                return this.elementsbarbecueutensilsField;
            }
            set
            {
                this.elementsbarbecueutensilsField = value;
            }
        }

        /// <summary>
        /// A count kept as a string; a range such as "4-6" is accepted as readily as a single
        /// number.
        /// </summary>
        public string numberofpersons
        {
            get
            {
                return this.numberofpersonsField;
            }
            set
            {
                this.numberofpersonsField = value;
            }
        }

        public string laundryaccessory
        {
            get
            {
                return this.laundryaccessoryField;
            }
            set
            {
                this.laundryaccessoryField = value;
            }
        }

        public string suspensionmethodbathroom
        {
            get
            {
                return this.suspensionmethodbathroomField;
            }
            set
            {
                this.suspensionmethodbathroomField = value;
            }
        }

        public string typebathroomrack
        {
            get
            {
                return this.typebathroomrackField;
            }
            set
            {
                this.typebathroomrackField = value;
            }
        }

        /// <summary>
        /// An element holding "0" or "" round-trips unchanged, because no numeric conversion or
        /// minimum applies.
        /// </summary>
        public string numberoffloors
        {
            get
            {
                return this.numberoffloorsField;
            }
            set
            {
                this.numberoffloorsField = value;
            }
        }

        public string storagetype
        {
            get
            {
                return this.storagetypeField;
            }
            set
            {
                this.storagetypeField = value;
            }
        }

        public string typeofcoatrack
        {
            get
            {
                return this.typeofcoatrackField;
            }
            set
            {
                this.typeofcoatrackField = value;
            }
        }

        /// <summary>
        /// The count is text, so any parsing and range checking belongs to the code that uses it.
        /// </summary>
        public string numberofrods
        {
            get
            {
                return this.numberofrodsField;
            }
            set
            {
                this.numberofrodsField = value;
            }
        }

        public string colourlight
        {
            get
            {
                return this.colourlightField;
            }
            set
            {
                this.colourlightField = value;
            }
        }

        public string walldecoration
        {
            get
            {
                return this.walldecorationField;
            }
            set
            {
                this.walldecorationField = value;
            }
        }

        public string typeofmirror
        {
            get
            {
                return this.typeofmirrorField;
            }
            set
            {
                this.typeofmirrorField = value;
            }
        }

        /// <summary>
        /// The pile height keeps its unit inside the text; no conversion between units takes place.
        /// </summary>
        public string pileheight
        {
            get
            {
                return this.pileheightField;
            }
            set
            {
                this.pileheightField = value;
            }
        }

        /// <summary>
        /// The element name is taken letter for letter from this identifier, so any change to its
        /// spelling changes which element it binds to.
        /// </summary>
        public string especiallyfornusery
        {
            get
            {
                return this.especiallyfornuseryField;
            }
            set
            {
                this.especiallyfornuseryField = value;
            }
        }

        public string pile
        {
            get
            {
                return this.pileField;
            }
            set
            {
                this.pileField = value;
            }
        }

        public string customrug
        {
            get
            {
                return this.customrugField;
            }
            set
            {
                this.customrugField = value;
            }
        }

        public string pestcontrolagainst
        {
            get
            {
                return this.pestcontrolagainstField;
            }
            set
            {
                this.pestcontrolagainstField = value;
            }
        }

        public string withlampshade
        {
            get
            {
                return this.withlampshadeField;
            }
            set
            {
                this.withlampshadeField = value;
            }
        }

        /// <summary>
        /// The count of light colours is independent of colourlight; nothing checks that the two
        /// agree.
        /// </summary>
        public string numberofcolorslight
        {
            get
            {
                return this.numberofcolorslightField;
            }
            set
            {
                this.numberofcolorslightField = value;
            }
        }

        public string typefloorlamp
        {
            get
            {
                return this.typefloorlampField;
            }
            set
            {
                this.typefloorlampField = value;
            }
        }

        public string withadjustablereadingarm
        {
            get
            {
                return this.withadjustablereadingarmField;
            }
            set
            {
                this.withadjustablereadingarmField = value;
            }
        }

        public string wearingtype
        {
            get
            {
                return this.wearingtypeField;
            }
            set
            {
                this.wearingtypeField = value;
            }
        }

        public string withcollector
        {
            get
            {
                return this.withcollectorField;
            }
            set
            {
                this.withcollectorField = value;
            }
        }

        /// <summary>
        /// The attribute supplies typeofleafpick-up, with the hyphen inside "pick-up". The
        /// identifier drops the hyphen because C# names cannot contain one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("typeofleafpick-up", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofleafpickup
        {
            get
            {
                return this.typeofleafpickupField;
            }
            set
            {
                this.typeofleafpickupField = value;
            }
        }

        public string withnosewheel
        {
            get
            {
                return this.withnosewheelField;
            }
            set
            {
                this.withnosewheelField = value;
            }
        }

        public string withshreddingfunction
        {
            get
            {
                return this.withshreddingfunctionField;
            }
            set
            {
                this.withshreddingfunctionField = value;
            }
        }

        public string typeofclock
        {
            get
            {
                return this.typeofclockField;
            }
            set
            {
                this.typeofclockField = value;
            }
        }

        public string livingtheme
        {
            get
            {
                return this.livingthemeField;
            }
            set
            {
                this.livingthemeField = value;
            }
        }

        public string silentclockwork
        {
            get
            {
                return this.silentclockworkField;
            }
            set
            {
                this.silentclockworkField = value;
            }
        }

        public string hourindication
        {
            get
            {
                return this.hourindicationField;
            }
            set
            {
                this.hourindicationField = value;
            }
        }

        /// <summary>
        /// The text is stored as given; no time or boolean parsing is applied.
        /// </summary>
        public string radiocontrolledtime
        {
            get
            {
                return this.radiocontrolledtimeField;
            }
            set
            {
                this.radiocontrolledtimeField = value;
            }
        }

        public string typeofwatersyringe
        {
            get
            {
                return this.typeofwatersyringeField;
            }
            set
            {
                this.typeofwatersyringeField = value;
            }
        }

        public string typeofsculpture
        {
            get
            {
                return this.typeofsculptureField;
            }
            set
            {
                this.typeofsculptureField = value;
            }
        }

        public string wateringpart
        {
            get
            {
                return this.wateringpartField;
            }
            set
            {
                this.wateringpartField = value;
            }
        }

        public string typeofbarbecuecleaning
        {
            get
            {
                return this.typeofbarbecuecleaningField;
            }
            set
            {
                this.typeofbarbecuecleaningField = value;
            }
        }

        public string growingsupply
        {
            get
            {
                return this.growingsupplyField;
            }
            set
            {
                this.growingsupplyField = value;
            }
        }

        public string typeofhairs
        {
            get
            {
                return this.typeofhairsField;
            }
            set
            {
                this.typeofhairsField = value;
            }
        }

        public string dishwashingproduct
        {
            get
            {
                return this.dishwashingproductField;
            }
            set
            {
                this.dishwashingproductField = value;
            }
        }

        /// <summary>
        /// Kept as text like the other feature flags, so any wording the document uses is accepted.
        /// </summary>
        public string bendable
        {
            get
            {
                return this.bendableField;
            }
            set
            {
                this.bendableField = value;
            }
        }

        public string typeoffloor
        {
            get
            {
                return this.typeoffloorField;
            }
            set
            {
                this.typeoffloorField = value;
            }
        }

        public string suitableforgardencombisystem
        {
            get
            {
                return this.suitableforgardencombisystemField;
            }
            set
            {
                this.suitableforgardencombisystemField = value;
            }
        }

        public string typeofcleaningagent
        {
            get
            {
                return this.typeofcleaningagentField;
            }
            set
            {
                this.typeofcleaningagentField = value;
            }
        }

        public string photoformat
        {
            get
            {
                return this.photoformatField;
            }
            set
            {
                this.photoformatField = value;
            }
        }

        /// <summary>
        /// The number of photos is not linked to photosizewidth, photosizelength or photoformat;
        /// each is a separate element.
        /// </summary>
        public string numberofphotos
        {
            get
            {
                return this.numberofphotosField;
            }
            set
            {
                this.numberofphotosField = value;
            }
        }

        public string typeofphotoframe
        {
            get
            {
                return this.typeofphotoframeField;
            }
            set
            {
                this.typeofphotoframeField = value;
            }
        }

        /// <summary>
        /// Width and length are separate strings, and nothing checks that they use the same unit or
        /// are both present.
        /// </summary>
        public string photosizewidth
        {
            get
            {
                return this.photosizewidthField;
            }
            set
            {
                this.photosizewidthField = value;
            }
        }

        /// <summary>
        /// For example, width "10" and length "15 cm" are stored exactly so. Combining them into
        /// one size is left to callers.
        /// </summary>
        public string photosizelength
        {
            get
            {
                return this.photosizelengthField;
            }
            set
            {
                this.photosizelengthField = value;
            }
        }

        /// <summary>
        /// This attribute binds the property to includingpasse-partout. A document spelling the
        /// element without the hyphen would leave this value unset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("includingpasse-partout", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingpassepartout
        {
            get
            {
                return this.includingpassepartoutField;
            }
            set
            {
                this.includingpassepartoutField = value;
            }
        }

        public string shapephotoframe
        {
            get
            {
                return this.shapephotoframeField;
            }
            set
            {
                this.shapephotoframeField = value;
            }
        }

        /// <summary>
        /// This generic name is a separate element from the more specific suitablefor… properties.
        /// A value in one is never copied to another.
        /// </summary>
        public string suitablefor
        {
            get
            {
                return this.suitableforField;
            }
            set
            {
                this.suitableforField = value;
            }
        }

        public string typeofbowlplate
        {
            get
            {
                return this.typeofbowlplateField;
            }
            set
            {
                this.typeofbowlplateField = value;
            }
        }

        public string typeofsprinkler
        {
            get
            {
                return this.typeofsprinklerField;
            }
            set
            {
                this.typeofsprinklerField = value;
            }
        }

        public string typeofkitchentextiles
        {
            get
            {
                return this.typeofkitchentextilesField;
            }
            set
            {
                this.typeofkitchentextilesField = value;
            }
        }

        public string toiletaccessory
        {
            get
            {
                return this.toiletaccessoryField;
            }
            set
            {
                this.toiletaccessoryField = value;
            }
        }

        public string typeofdinnerknife
        {
            get
            {
                return this.typeofdinnerknifeField;
            }
            set
            {
                this.typeofdinnerknifeField = value;
            }
        }

        public string typeofkitchenknife
        {
            get
            {
                return this.typeofkitchenknifeField;
            }
            set
            {
                this.typeofkitchenknifeField = value;
            }
        }

        public string externaldimmer
        {
            get
            {
                return this.externaldimmerField;
            }
            set
            {
                this.externaldimmerField = value;
            }
        }

        public string sensortype
        {
            get
            {
                return this.sensortypeField;
            }
            set
            {
                this.sensortypeField = value;
            }
        }

        /// <summary>
        /// The diameter text may include its unit; nothing separates the number from the unit.
        /// </summary>
        public string bladediameter
        {
            get
            {
                return this.bladediameterField;
            }
            set
            {
                this.bladediameterField = value;
            }
        }

        public string withvalve
        {
            get
            {
                return this.withvalveField;
            }
            set
            {
                this.withvalveField = value;
            }
        }

        public string typeoftowelholder
        {
            get
            {
                return this.typeoftowelholderField;
            }
            set
            {
                this.typeoftowelholderField = value;
            }
        }

        public string cigaretteaccessory
        {
            get
            {
                return this.cigaretteaccessoryField;
            }
            set
            {
                this.cigaretteaccessoryField = value;
            }
        }

        public string typeoffloorwipe
        {
            get
            {
                return this.typeoffloorwipeField;
            }
            set
            {
                this.typeoffloorwipeField = value;
            }
        }

        public string moptype
        {
            get
            {
                return this.moptypeField;
            }
            set
            {
                this.moptypeField = value;
            }
        }

        public string typeoffloorwipersystem
        {
            get
            {
                return this.typeoffloorwipersystemField;
            }
            set
            {
                this.typeoffloorwipersystemField = value;
            }
        }

        public string floorwiperset
        {
            get
            {
                return this.floorwipersetField;
            }
            set
            {
                this.floorwipersetField = value;
            }
        }

        public string includingframe
        {
            get
            {
                return this.includingframeField;
            }
            set
            {
                this.includingframeField = value;
            }
        }

        public string windowdecoration
        {
            get
            {
                return this.windowdecorationField;
            }
            set
            {
                this.windowdecorationField = value;
            }
        }

        public string cabinettype
        {
            get
            {
                return this.cabinettypeField;
            }
            set
            {
                this.cabinettypeField = value;
            }
        }

        public string dooraccessory
        {
            get
            {
                return this.dooraccessoryField;
            }
            set
            {
                this.dooraccessoryField = value;
            }
        }

        public string bakingaccessory
        {
            get
            {
                return this.bakingaccessoryField;
            }
            set
            {
                this.bakingaccessoryField = value;
            }
        }

        public string stylecontainer
        {
            get
            {
                return this.stylecontainerField;
            }
            set
            {
                this.stylecontainerField = value;
            }
        }

        public string typeofweedremover
        {
            get
            {
                return this.typeofweedremoverField;
            }
            set
            {
                this.typeofweedremoverField = value;
            }
        }

        /// <summary>
        /// There is no relation to depth: an inside depth larger than the outer depth is accepted,
        /// because neither value is parsed.
        /// </summary>
        public string insidedepth
        {
            get
            {
                return this.insidedepthField;
            }
            set
            {
                this.insidedepthField = value;
            }
        }

        /// <summary>
        /// The inside width is stored independently of dimensions and insidedepth.
        /// </summary>
        public string insidewidth
        {
            get
            {
                return this.insidewidthField;
            }
            set
            {
                this.insidewidthField = value;
            }
        }

        public string typeofplate
        {
            get
            {
                return this.typeofplateField;
            }
            set
            {
                this.typeofplateField = value;
            }
        }

        public string sawingtooltype
        {
            get
            {
                return this.sawingtooltypeField;
            }
            set
            {
                this.sawingtooltypeField = value;
            }
        }

        public string typeofstoragebox
        {
            get
            {
                return this.typeofstorageboxField;
            }
            set
            {
                this.typeofstorageboxField = value;
            }
        }

        public string typeofwastebin
        {
            get
            {
                return this.typeofwastebinField;
            }
            set
            {
                this.typeofwastebinField = value;
            }
        }

        /// <summary>
        /// The count is text, so a value such as "3" has to be parsed before it can be used as a
        /// number.
        /// </summary>
        public string numberjettypeshandshower
        {
            get
            {
                return this.numberjettypeshandshowerField;
            }
            set
            {
                this.numberjettypeshandshowerField = value;
            }
        }

        public string equippedwithledlights
        {
            get
            {
                return this.equippedwithledlightsField;
            }
            set
            {
                this.equippedwithledlightsField = value;
            }
        }

        public string typeshowerhead
        {
            get
            {
                return this.typeshowerheadField;
            }
            set
            {
                this.typeshowerheadField = value;
            }
        }

        /// <summary>
        /// The diameter text is kept verbatim, so "10 cm" and "100 mm" are different values here.
        /// </summary>
        public string diameterhandshower
        {
            get
            {
                return this.diameterhandshowerField;
            }
            set
            {
                this.diameterhandshowerField = value;
            }
        }

        public string includessoapdish
        {
            get
            {
                return this.includessoapdishField;
            }
            set
            {
                this.includessoapdishField = value;
            }
        }

        public string fixingbracketsadjustableinheight
        {
            get
            {
                return this.fixingbracketsadjustableinheightField;
            }
            set
            {
                this.fixingbracketsadjustableinheightField = value;
            }
        }

        public string showerexecution
        {
            get
            {
                return this.showerexecutionField;
            }
            set
            {
                this.showerexecutionField = value;
            }
        }

        /// <summary>
        /// This is the last property of this part of the class. Like the others without an
        /// attribute, its element name is the identifier craneversion, matched case-sensitively.
        /// </summary>
        public string craneversion
        {
            get
            {
                // Returns the stored text unchanged; null here means the element was neither read
                // nor assigned since the object was created, unless a caller set null explicitly.
                return this.craneversionField;
            }
            set
            {
                this.craneversionField = value;
            }
        }
    }
}
