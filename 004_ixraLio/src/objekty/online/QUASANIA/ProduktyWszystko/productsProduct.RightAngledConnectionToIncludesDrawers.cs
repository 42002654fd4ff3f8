/*
 * Maps a product's descriptive attributes to and from XML through the standard XmlSerializer. Each
 * public string property reads and writes only its own backing field, so the properties share no
 * state and need no call order. The serializer pairs each property with a child element of the
 * same name. The five properties whose XML names contain hyphens carry XmlElement attributes to
 * supply the real tag instead. Values stay raw text, with no parsing, trimming or checking, so
 * counts, measurements and yes/no answers reach callers exactly as the XML held them.
 */
using System.Data.SqlClient;


namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{
    public partial class productsProduct
    {
        /// <summary>
        /// A C# identifier cannot contain a hyphen, so this attribute binds the tag
        /// &lt;right-angledconnection&gt; to this property. Without the attribute the serializer
        /// would expect &lt;rightangledconnection&gt;, and a feed using the hyphenated tag would
        /// leave this property unset without any error. Unqualified means the element is matched
        /// and written without a namespace qualifier.
        /// </summary>
        [System.Xml.Serialization.XmlElement("right-angledconnection", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rightangledconnection
        {
            get
            {
                // Returns the stored text unchanged. If the element was absent when reading, the
                // setter never ran, and this returns whatever the field already held. For an
                // unassigned string that is null, and XmlSerializer then omits the element on
                // output, because IsNullable is not set on the attribute.
                return this.rightangledconnectionField;
            }
            set
            {
                // XmlSerializer calls this setter with the element's text during deserialization.
                // Nothing is converted, validated or normalised here, and setting this value does
                // not affect any other property.
                this.rightangledconnectionField = value;
            }
        }

        /// <summary>
        /// With no attribute, the element name defaults to the identifier. So
        /// &lt;paperthickness&gt; binds here, and because XML names are case-sensitive,
        /// &lt;PaperThickness&gt; would not. The thickness arrives as text, so any unit or decimal
        /// separator in the source passes through untouched.
        /// </summary>
        public string paperthickness
        {
            get
            {
                return this.paperthicknessField;
            }
            set
            {
                this.paperthicknessField = value;
            }
        }

        /// <summary>
        /// The identifier is the whole mapping. Renaming this property renames the XML element it
        /// reads and writes, which breaks round-trips with existing documents that use the old tag.
        /// </summary>
        public string typeofdoormat
        {
            get
            {
                return this.typeofdoormatField;
            }
            set
            {
                this.typeofdoormatField = value;
            }
        }

        /// <summary>
        /// Binds to &lt;productweightinconsumerunitce&gt;, character for character, including the
        /// trailing letters. A weight kept as a string means any arithmetic needs the caller to
        /// parse it first.
        /// </summary>
        public string productweightinconsumerunitce
        {
            get
            {
                return this.productweightinconsumerunitceField;
            }
            set
            {
                this.productweightinconsumerunitceField = value;
            }
        }

        /// <summary>
        /// Holds a category-like value as free text. Nothing here limits it to a fixed set, so
        /// callers comparing it must handle any spelling or case the source used.
        /// </summary>
        public string typeoffeed
        {
            get
            {
                return this.typeoffeedField;
            }
            set
            {
                this.typeoffeedField = value;
            }
        }

        /// <summary>
        /// Free text may contain characters such as &lt; or &amp;. The XML layer escapes them on
        /// write and unescapes them on read, so the property itself always holds the plain,
        /// unescaped text.
        /// </summary>
        public string nutritionalvalue
        {
            get
            {
                return this.nutritionalvalueField;
            }
            set
            {
                this.nutritionalvalueField = value;
            }
        }

        /// <summary>
        /// Holds the whole constituents text as one string; the code does not split it into
        /// separate entries.
        /// </summary>
        public string analyticalconstituents
        {
            get
            {
                return this.analyticalconstituentsField;
            }
            set
            {
                this.analyticalconstituentsField = value;
            }
        }

        /// <summary>
        /// Stored as one string even if the source lists several kinds. Any splitting on separators
        /// is left to whoever reads the property.
        /// </summary>
        public string typeofpets
        {
            get
            {
                return this.typeofpetsField;
            }
            set
            {
                this.typeofpetsField = value;
            }
        }

        public string kindofscreendoor
        {
            get
            {
                return this.kindofscreendoorField;
            }
            set
            {
                this.kindofscreendoorField = value;
            }
        }

        /// <summary>
        /// A count held as text compares lexically rather than numerically. For example, "10" sorts
        /// before "9" because '1' &lt; '9'. Callers that order or filter by this value need to
        /// parse it first.
        /// </summary>
        public string suitablefornumberofresidents
        {
            get
            {
                return this.suitablefornumberofresidentsField;
            }
            set
            {
                this.suitablefornumberofresidentsField = value;
            }
        }

        /// <summary>
        /// A yes/no style value kept as a string, not a bool. Any text is accepted, and null is
        /// possible when the element was absent, so a truth test must handle more than two
        /// outcomes.
        /// </summary>
        public string directjuiceoutlet
        {
            get
            {
                return this.directjuiceoutletField;
            }
            set
            {
                this.directjuiceoutletField = value;
            }
        }

        public string graduated
        {
            get
            {
                return this.graduatedField;
            }
            set
            {
                this.graduatedField = value;
            }
        }

        /// <summary>
        /// A plain get/set pair with no side effects. Reading it never changes state, and writing
        /// it touches only its own field.
        /// </summary>
        public string protectionclass
        {
            get
            {
                return this.protectionclassField;
            }
            set
            {
                this.protectionclassField = value;
            }
        }

        /// <summary>
        /// A certification label stored verbatim. Two feeds that spell the same label differently
        /// stay as two distinct strings.
        /// </summary>
        public string gasfiltercertification
        {
            get
            {
                return this.gasfiltercertificationField;
            }
            set
            {
                this.gasfiltercertificationField = value;
            }
        }

        public string kindoffilter
        {
            get
            {
                return this.kindoffilterField;
            }
            set
            {
                this.kindoffilterField = value;
            }
        }

        public string dustfiltercertification
        {
            get
            {
                return this.dustfiltercertificationField;
            }
            set
            {
                this.dustfiltercertificationField = value;
            }
        }

        /// <summary>
        /// Both accessors must stay public. XmlSerializer only maps read/write public properties,
        /// so dropping the setter would make the element disappear from both reading and writing.
        /// </summary>
        public string kindoffacemask
        {
            get
            {
                return this.kindoffacemaskField;
            }
            set
            {
                this.kindoffacemaskField = value;
            }
        }

        public string drycookingsafety
        {
            get
            {
                return this.drycookingsafetyField;
            }
            set
            {
                this.drycookingsafetyField = value;
            }
        }

        /// <summary>
        /// A single string even when a product allows several mounting methods; the code does no
        /// splitting or normalising.
        /// </summary>
        public string mountingmethod
        {
            get
            {
                return this.mountingmethodField;
            }
            set
            {
                this.mountingmethodField = value;
            }
        }

        public string kindofrake
        {
            get
            {
                return this.kindofrakeField;
            }
            set
            {
                this.kindofrakeField = value;
            }
        }

        /// <summary>
        /// A count held as text. int.Parse would throw on null, which an absent element can leave
        /// here, and on text like "2 pcs". int.TryParse avoids both failures.
        /// </summary>
        public string numberplates
        {
            get
            {
                return this.numberplatesField;
            }
            set
            {
                this.numberplatesField = value;
            }
        }

        /// <summary>
        /// Numeric in meaning but typed as string, so a value like "4-6" is accepted as is. Nothing
        /// here rejects it or converts it to a single number.
        /// </summary>
        public string maximumnumberofpeople
        {
            get
            {
                return this.maximumnumberofpeopleField;
            }
            set
            {
                this.maximumnumberofpeopleField = value;
            }
        }

        /// <summary>
        /// Same text-only handling as the other counts. The stored value is whatever the
        /// &lt;maximumpans&gt; element contained.
        /// </summary>
        public string maximumpans
        {
            get
            {
                return this.maximumpansField;
            }
            set
            {
                this.maximumpansField = value;
            }
        }

        public string bakingpancakes
        {
            get
            {
                return this.bakingpancakesField;
            }
            set
            {
                this.bakingpancakesField = value;
            }
        }

        /// <summary>
        /// Binds to &lt;typegourmet&gt;. A differently spelled tag in the source would not bind to
        /// this property.
        /// </summary>
        public string typegourmet
        {
            get
            {
                return this.typegourmetField;
            }
            set
            {
                this.typegourmetField = value;
            }
        }

        public string typeplate
        {
            get
            {
                return this.typeplateField;
            }
            set
            {
                this.typeplateField = value;
            }
        }

        /// <summary>
        /// Kept as text, so a value listing several forms, for example "round, square", stays one
        /// string rather than a collection.
        /// </summary>
        public string formfuncookappliance
        {
            get
            {
                return this.formfuncookapplianceField;
            }
            set
            {
                this.formfuncookapplianceField = value;
            }
        }

        public string suitableforponds
        {
            get
            {
                return this.suitableforpondsField;
            }
            set
            {
                this.suitableforpondsField = value;
            }
        }

        public string includingcoversheet
        {
            get
            {
                return this.includingcoversheetField;
            }
            set
            {
                this.includingcoversheetField = value;
            }
        }

        /// <summary>
        /// A distance stored with whatever unit the source wrote, such as "10 m". Nothing records
        /// or converts the unit, so comparisons across products must parse it first.
        /// </summary>
        public string reach
        {
            get
            {
                return this.reachField;
            }
            set
            {
                this.reachField = value;
            }
        }

        /// <summary>
        /// A flag stored as raw text. "Yes", "yes" and "1" would all be kept as different strings,
        /// with no mapping between them.
        /// </summary>
        public string automaticleveling
        {
            get
            {
                return this.automaticlevelingField;
            }
            set
            {
                this.automaticlevelingField = value;
            }
        }

        public string kindoflevel
        {
            get
            {
                return this.kindoflevelField;
            }
            set
            {
                this.kindoflevelField = value;
            }
        }

        public string suitablefortypeoflawntool
        {
            get
            {
                return this.suitablefortypeoflawntoolField;
            }
            set
            {
                this.suitablefortypeoflawntoolField = value;
            }
        }

        /// <summary>
        /// The serializer treats every property the same way. An unknown or misspelled tag in the
        /// input is simply not assigned to any property, so a typo in the feed shows up here as a
        /// missing value, not as an error.
        /// </summary>
        public string typeofcuttingaccessory
        {
            get
            {
                return this.typeofcuttingaccessoryField;
            }
            set
            {
                this.typeofcuttingaccessoryField = value;
            }
        }

        public string typeoftrap
        {
            get
            {
                return this.typeoftrapField;
            }
            set
            {
                this.typeoftrapField = value;
            }
        }

        public string suitableforbeach
        {
            get
            {
                return this.suitableforbeachField;
            }
            set
            {
                this.suitableforbeachField = value;
            }
        }

        public string typeoftrolley
        {
            get
            {
                return this.typeoftrolleyField;
            }
            set
            {
                this.typeoftrolleyField = value;
            }
        }

        /// <summary>
        /// A count of forks stored as text; parse it before any arithmetic, since "6" + "2"
        /// concatenates to "62".
        /// </summary>
        public string numberfondueforks
        {
            get
            {
                return this.numberfondueforksField;
            }
            set
            {
                this.numberfondueforksField = value;
            }
        }

        public string suitablefortypefondue
        {
            get
            {
                return this.suitablefortypefondueField;
            }
            set
            {
                this.suitablefortypefondueField = value;
            }
        }

        public string kindofprankgadget
        {
            get
            {
                return this.kindofprankgadgetField;
            }
            set
            {
                this.kindofprankgadgetField = value;
            }
        }

        /// <summary>
        /// A boolean-like value typed as string. An empty element and a missing element may need
        /// separate handling by the caller, since the first yields a string and the second leaves
        /// the field untouched.
        /// </summary>
        public string includingmounting
        {
            get
            {
                return this.includingmountingField;
            }
            set
            {
                this.includingmountingField = value;
            }
        }

        public string includingwateringsystem
        {
            get
            {
                return this.includingwateringsystemField;
            }
            set
            {
                this.includingwateringsystemField = value;
            }
        }

        /// <summary>
        /// A diameter kept with its source formatting, for example "35 mm". The digits and the unit
        /// remain one string.
        /// </summary>
        public string stemholediameter
        {
            get
            {
                return this.stemholediameterField;
            }
            set
            {
                this.stemholediameterField = value;
            }
        }

        /// <summary>
        /// An independent value with no link to any other property. Nothing checks it against
        /// stemholediameter or any other dimension.
        /// </summary>
        public string suitablefordiameterparasolpole
        {
            get
            {
                return this.suitablefordiameterparasolpoleField;
            }
            set
            {
                this.suitablefordiameterparasolpoleField = value;
            }
        }

        public string typeofrotatingdryer
        {
            get
            {
                return this.typeofrotatingdryerField;
            }
            set
            {
                this.typeofrotatingdryerField = value;
            }
        }

        public string includinggroundanchor
        {
            get
            {
                return this.includinggroundanchorField;
            }
            set
            {
                this.includinggroundanchorField = value;
            }
        }

        /// <summary>
        /// Free text describing delivery. Setting it does not affect any other property or trigger
        /// any action.
        /// </summary>
        public string deliverymethod
        {
            get
            {
                return this.deliverymethodField;
            }
            set
            {
                this.deliverymethodField = value;
            }
        }

        public string suitablefordiameterhose
        {
            get
            {
                return this.suitablefordiameterhoseField;
            }
            set
            {
                this.suitablefordiameterhoseField = value;
            }
        }

        /// <summary>
        /// A size label stored exactly as given. It may be numeric or a letter code, and the code
        /// does not care which.
        /// </summary>
        public string ringsize
        {
            get
            {
                return this.ringsizeField;
            }
            set
            {
                this.ringsizeField = value;
            }
        }

        public string typechisel
        {
            get
            {
                return this.typechiselField;
            }
            set
            {
                this.typechiselField = value;
            }
        }

        /// <summary>
        /// A decimal held as text is culture-sensitive to parse. double.Parse("2,5",
        /// CultureInfo.InvariantCulture) treats the comma as a thousands separator and returns 25,
        /// not 2.5, so pick the culture matching the source.
        /// </summary>
        public string conductorcrosssection
        {
            get
            {
                return this.conductorcrosssectionField;
            }
            set
            {
                this.conductorcrosssectionField = value;
            }
        }

        public string plugadapter
        {
            get
            {
                return this.plugadapterField;
            }
            set
            {
                this.plugadapterField = value;
            }
        }

        /// <summary>
        /// Number of outlets as a string. Validation, such as rejecting a negative number, is left
        /// to the caller.
        /// </summary>
        public string numberofoutlets
        {
            get
            {
                return this.numberofoutletsField;
            }
            set
            {
                this.numberofoutletsField = value;
            }
        }

        public string kindofsaw
        {
            get
            {
                return this.kindofsawField;
            }
            set
            {
                this.kindofsawField = value;
            }
        }

        /// <summary>
        /// A width with no fixed unit; any unit text stays inside the value.
        /// </summary>
        public string bladewidth
        {
            get
            {
                return this.bladewidthField;
            }
            set
            {
                this.bladewidthField = value;
            }
        }

        /// <summary>
        /// A length in the same raw form as bladewidth. The two are not compared or cross-checked.
        /// </summary>
        public string sawbladelength
        {
            get
            {
                return this.sawbladelengthField;
            }
            set
            {
                this.sawbladelengthField = value;
            }
        }

        public string adjustablelighting
        {
            get
            {
                return this.adjustablelightingField;
            }
            set
            {
                this.adjustablelightingField = value;
            }
        }

        /// <summary>
        /// A feature flag in text form. A truthiness check needs an agreed set of accepted strings,
        /// since none is enforced here.
        /// </summary>
        public string silentmouse
        {
            get
            {
                return this.silentmouseField;
            }
            set
            {
                this.silentmouseField = value;
            }
        }

        public string worksonglass
        {
            get
            {
                return this.worksonglassField;
            }
            set
            {
                this.worksonglassField = value;
            }
        }
        /// <summary>
        /// The XML element is &lt;horizontalscrolling&gt;, all lower case, which matches the
        /// identifier exactly.
        /// </summary>
        public string horizontalscrolling
        {
            get
            {
                return this.horizontalscrollingField;
            }
            set
            {
                this.horizontalscrollingField = value;
            }
        }
        public string typeoflighting
        {
            get
            {
                return this.typeoflightingField;
            }
            set
            {
                this.typeoflightingField = value;
            }
        }
        /// <summary>
        /// A category value stored verbatim; it may contain spaces or punctuation from the source.
        /// </summary>
        public string typeofgardenhose
        {
            get
            {
                return this.typeofgardenhoseField;
            }
            set
            {
                this.typeofgardenhoseField = value;
            }
        }
        public string steplessregulation
        {
            get
            {
                return this.steplessregulationField;
            }
            set
            {
                this.steplessregulationField = value;
            }
        }
        /// <summary>
        /// A temperature may carry a sign and a unit, such as "-20 °C". The text is stored as-is,
        /// so parsing must strip the unit and respect the minus sign.
        /// </summary>
        public string minimumtemperature
        {
            get
            {
                return this.minimumtemperatureField;
            }
            set
            {
                this.minimumtemperatureField = value;
            }
        }
        public string typeofsolderingtip
        {
            get
            {
                return this.typeofsolderingtipField;
            }
            set
            {
                this.typeofsolderingtipField = value;
            }
        }
        /// <summary>
        /// A presence flag stored as text, like the other feature flags, with no enforced value
        /// set.
        /// </summary>
        public string batterylevelindicator
        {
            get
            {
                return this.batterylevelindicatorField;
            }
            set
            {
                this.batterylevelindicatorField = value;
            }
        }
        public string ergonomicallydesigned
        {
            get
            {
                return this.ergonomicallydesignedField;
            }
            set
            {
                this.ergonomicallydesignedField = value;
            }
        }
        /// <summary>
        /// The identifier is a single word and binds to &lt;dimmer&gt;. A capitalised tag in the
        /// source would not bind.
        /// </summary>
        public string dimmer
        {
            get
            {
                return this.dimmerField;
            }
            set
            {
                this.dimmerField = value;
            }
        }
        public string supplymeterincluded
        {
            get
            {
                return this.supplymeterincludedField;
            }
            set
            {
                this.supplymeterincludedField = value;
            }
        }
        /// <summary>
        /// Describes a plug kind in free text. Any regional code in the value is stored unchanged.
        /// </summary>
        public string kindofpowerplug
        {
            get
            {
                return this.kindofpowerplugField;
            }
            set
            {
                this.kindofpowerplugField = value;
            }
        }
        public string timeschedulecanbeset
        {
            get
            {
                return this.timeschedulecanbesetField;
            }
            set
            {
                this.timeschedulecanbesetField = value;
            }
        }
        /// <summary>
        /// The element name is exactly &lt;kindofhammar&gt;. Changing the identifier's spelling
        /// changes the tag the serializer looks for, and existing documents with this tag would no
        /// longer bind.
        /// </summary>
        public string kindofhammar
        {
            get
            {
                return this.kindofhammarField;
            }
            set
            {
                this.kindofhammarField = value;
            }
        }
        public string playingmicrophoneoptions
        {
            get
            {
                return this.playingmicrophoneoptionsField;
            }
            set
            {
                this.playingmicrophoneoptionsField = value;
            }
        }
        public string kindofgardensprinkler
        {
            get
            {
                return this.kindofgardensprinklerField;
            }
            set
            {
                this.kindofgardensprinklerField = value;
            }
        }
        public string includinghandles
        {
            get
            {
                return this.includinghandlesField;
            }
            set
            {
                this.includinghandlesField = value;
            }
        }
        /// <summary>
        /// A flag in text form. Its value carries no rules about other properties.
        /// </summary>
        public string withremovablebowl
        {
            get
            {
                return this.withremovablebowlField;
            }
            set
            {
                this.withremovablebowlField = value;
            }
        }
        /// <summary>
        /// An accuracy value such as "1 g" is kept whole. Separating the number from the unit is up
        /// to the caller.
        /// </summary>
        public string weighingaccuracy
        {
            get
            {
                return this.weighingaccuracyField;
            }
            set
            {
                this.weighingaccuracyField = value;
            }
        }
        /// <summary>
        /// A capacity kept as text with its unit. A numeric comparison between two products needs
        /// both values parsed into the same unit first.
        /// </summary>
        public string maximumcapacity
        {
            get
            {
                return this.maximumcapacityField;
            }
            set
            {
                this.maximumcapacityField = value;
            }
        }
        public string scalefunction
        {
            get
            {
                return this.scalefunctionField;
            }
            set
            {
                this.scalefunctionField = value;
            }
        }
        public string linkablewithanotherdevice
        {
            get
            {
                return this.linkablewithanotherdeviceField;
            }
            set
            {
                this.linkablewithanotherdeviceField = value;
            }
        }
        public string bodyanalysismeasurementvia
        {
            get
            {
                return this.bodyanalysismeasurementviaField;
            }
            set
            {
                this.bodyanalysismeasurementviaField = value;
            }
        }
        /// <summary>
        /// A count typed as string. The code does not enforce any upper or lower bound.
        /// </summary>
        public string maximumnumberofpeopletoremember
        {
            get
            {
                return this.maximumnumberofpeopletorememberField;
            }
            set
            {
                this.maximumnumberofpeopletorememberField = value;
            }
        }
        public string withathleteprogram
        {
            get
            {
                return this.withathleteprogramField;
            }
            set
            {
                this.withathleteprogramField = value;
            }
        }
        public string voicefunction
        {
            get
            {
                return this.voicefunctionField;
            }
            set
            {
                this.voicefunctionField = value;
            }
        }
        public string overloadindicator
        {
            get
            {
                return this.overloadindicatorField;
            }
            set
            {
                this.overloadindicatorField = value;
            }
        }
        public string individualrecognition
        {
            get
            {
                return this.individualrecognitionField;
            }
            set
            {
                this.individualrecognitionField = value;
            }
        }
        /// <summary>
        /// May list several units in one string, for example "kg, lb". It is stored as a single
        /// value, not a list.
        /// </summary>
        public string weighingunits
        {
            get
            {
                return this.weighingunitsField;
            }
            set
            {
                this.weighingunitsField = value;
            }
        }
        public string kindofwallsocket
        {
            get
            {
                return this.kindofwallsocketField;
            }
            set
            {
                this.kindofwallsocketField = value;
            }
        }
        public string typemilkfrother
        {
            get
            {
                return this.typemilkfrotherField;
            }
            set
            {
                this.typemilkfrotherField = value;
            }
        }
        public string reheatfunction
        {
            get
            {
                return this.reheatfunctionField;
            }
            set
            {
                this.reheatfunctionField = value;
            }
        }
        public string hiddenheatingelement
        {
            get
            {
                return this.hiddenheatingelementField;
            }
            set
            {
                this.hiddenheatingelementField = value;
            }
        }
        public string automaticcookingprograms
        {
            get
            {
                return this.automaticcookingprogramsField;
            }
            set
            {
                this.automaticcookingprogramsField = value;
            }
        }
        /// <summary>
        /// A free-text answer. Nothing restricts it to a metric or imperial label.
        /// </summary>
        public string metricorimperialstandard
        {
            get
            {
                return this.metricorimperialstandardField;
            }
            set
            {
                this.metricorimperialstandardField = value;
            }
        }
        /// <summary>
        /// A height stored as text. It is not compared with any minimum height or with other
        /// dimensions.
        /// </summary>
        public string maximumadjustableheight
        {
            get
            {
                return this.maximumadjustableheightField;
            }
            set
            {
                this.maximumadjustableheightField = value;
            }
        }
        public string kindofgardenstatue
        {
            get
            {
                return this.kindofgardenstatueField;
            }
            set
            {
                this.kindofgardenstatueField = value;
            }
        }
        public string typeswitch
        {
            get
            {
                return this.typeswitchField;
            }
            set
            {
                this.typeswitchField = value;
            }
        }
        public string suitableforgaming
        {
            get
            {
                return this.suitableforgamingField;
            }
            set
            {
                this.suitableforgamingField = value;
            }
        }
        public string chiselsuitablefor
        {
            get
            {
                return this.chiselsuitableforField;
            }
            set
            {
                this.chiselsuitableforField = value;
            }
        }
        public string kindoftrowel
        {
            get
            {
                return this.kindoftrowelField;
            }
            set
            {
                this.kindoftrowelField = value;
            }
        }
        /// <summary>
        /// A count of positions held as text. "0" and an absent element are different states: a
        /// string in one case, the untouched field in the other.
        /// </summary>
        public string numberofpositions
        {
            get
            {
                return this.numberofpositionsField;
            }
            set
            {
                this.numberofpositionsField = value;
            }
        }
        public string typeofjointingtools
        {
            get
            {
                return this.typeofjointingtoolsField;
            }
            set
            {
                this.typeofjointingtoolsField = value;
            }
        }
        public string tripodheadincluded
        {
            get
            {
                return this.tripodheadincludedField;
            }
            set
            {
                this.tripodheadincludedField = value;
            }
        }
        public string typeoftripod
        {
            get
            {
                return this.typeoftripodField;
            }
            set
            {
                this.typeoftripodField = value;
            }
        }
        /// <summary>
        /// A single string covering either mode. The code does not split it into two flags.
        /// </summary>
        public string continuousorpulseaction
        {
            get
            {
                return this.continuousorpulseactionField;
            }
            set
            {
                this.continuousorpulseactionField = value;
            }
        }
        public string includesmixaccessory
        {
            get
            {
                return this.includesmixaccessoryField;
            }
            set
            {
                this.includesmixaccessoryField = value;
            }
        }
        public string turbofeature
        {
            get
            {
                return this.turbofeatureField;
            }
            set
            {
                this.turbofeatureField = value;
            }
        }
        public string materialstand
        {
            get
            {
                return this.materialstandField;
            }
            set
            {
                this.materialstandField = value;
            }
        }
        public string includingdirectoutlet
        {
            get
            {
                return this.includingdirectoutletField;
            }
            set
            {
                this.includingdirectoutletField = value;
            }
        }
        public string removablestand
        {
            get
            {
                return this.removablestandField;
            }
            set
            {
                this.removablestandField = value;
            }
        }
        public string storageaccessories
        {
            get
            {
                return this.storageaccessoriesField;
            }
            set
            {
                this.storageaccessoriesField = value;
            }
        }
        /// <summary>
        /// A width with its unit in the text; the same parsing needs apply as for the other
        /// dimensions.
        /// </summary>
        public string jawwidth
        {
            get
            {
                return this.jawwidthField;
            }
            set
            {
                this.jawwidthField = value;
            }
        }
        /// <summary>
        /// A range such as "0-100" stays one string. The code does not split it into separate
        /// minimum and maximum values.
        /// </summary>
        public string measuringrange
        {
            get
            {
                return this.measuringrangeField;
            }
            set
            {
                this.measuringrangeField = value;
            }
        }
        /// <summary>
        /// An accuracy such as "±0.5 mm" is kept verbatim, including any symbol characters.
        /// </summary>
        public string accuracyofmeasurement
        {
            get
            {
                return this.accuracyofmeasurementField;
            }
            set
            {
                this.accuracyofmeasurementField = value;
            }
        }
        /// <summary>
        /// A load value kept as text. The stored value has no relation to carryingcapacity; each
        /// property has its own field.
        /// </summary>
        public string maximumcarryingcapacity
        {
            get
            {
                return this.maximumcarryingcapacityField;
            }
            set
            {
                this.maximumcarryingcapacityField = value;
            }
        }
        public string tilethickness
        {
            get
            {
                return this.tilethicknessField;
            }
            set
            {
                this.tilethicknessField = value;
            }
        }
        /// <summary>
        /// A depth with its unit in the text; nothing is converted or validated here.
        /// </summary>
        public string maximumcuttingdepth
        {
            get
            {
                return this.maximumcuttingdepthField;
            }
            set
            {
                this.maximumcuttingdepthField = value;
            }
        }
        public string dustextraction
        {
            get
            {
                return this.dustextractionField;
            }
            set
            {
                this.dustextractionField = value;
            }
        }
        public string typemillingmachine
        {
            get
            {
                return this.typemillingmachineField;
            }
            set
            {
                this.typemillingmachineField = value;
            }
        }
        /// <summary>
        /// A platform name stored as text, exactly as written in the source.
        /// </summary>
        public string batteryplatform
        {
            get
            {
                return this.batteryplatformField;
            }
            set
            {
                this.batteryplatformField = value;
            }
        }
        public string typecarafe
        {
            get
            {
                return this.typecarafeField;
            }
            set
            {
                this.typecarafeField = value;
            }
        }
        /// <summary>
        /// A volume such as "1.5 l" is stored whole. The decimal separator is the same culture
        /// caveat as for conductorcrosssection.
        /// </summary>
        public string contentwatertank
        {
            get
            {
                return this.contentwatertankField;
            }
            set
            {
                this.contentwatertankField = value;
            }
        }
        public string automaticwaterdosage
        {
            get
            {
                return this.automaticwaterdosageField;
            }
            set
            {
                this.automaticwaterdosageField = value;
            }
        }
        public string suitableforcoffeesystem
        {
            get
            {
                return this.suitableforcoffeesystemField;
            }
            set
            {
                this.suitableforcoffeesystemField = value;
            }
        }
        /// <summary>
        /// Binds the hyphenated tag &lt;suitableforsoy-oralmondmilk&gt; to this property. Without
        /// the attribute the serializer would look for &lt;suitableforsoyoralmondmilk&gt;, and a
        /// value in the hyphenated form would never reach the property. The element is written
        /// without a namespace qualifier.
        /// </summary>
        [System.Xml.Serialization.XmlElement("suitableforsoy-oralmondmilk", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsoyoralmondmilk
        {
            get
            {
                return this.suitableforsoyoralmondmilkField;
            }
            set
            {
                this.suitableforsoyoralmondmilkField = value;
            }
        }
        public string onetouchcoffeespecialties
        {
            get
            {
                return this.onetouchcoffeespecialtiesField;
            }
            set
            {
                this.onetouchcoffeespecialtiesField = value;
            }
        }
        public string serveshotwater
        {
            get
            {
                return this.serveshotwaterField;
            }
            set
            {
                this.serveshotwaterField = value;
            }
        }
        public string descalingwarning
        {
            get
            {
                return this.descalingwarningField;
            }
            set
            {
                this.descalingwarningField = value;
            }
        }
        public string standbytuning
        {
            get
            {
                return this.standbytuningField;
            }
            set
            {
                this.standbytuningField = value;
            }
        }
        /// <summary>
        /// A program count typed as string. Parse it before summing or comparing it with other
        /// counts.
        /// </summary>
        public string numberofprograms
        {
            get
            {
                return this.numberofprogramsField;
            }
            set
            {
                this.numberofprogramsField = value;
            }
        }
        public string lightweight
        {
            get
            {
                return this.lightweightField;
            }
            set
            {
                this.lightweightField = value;
            }
        }
        public string ergonomichandle
        {
            get
            {
                return this.ergonomichandleField;
            }
            set
            {
                this.ergonomichandleField = value;
            }
        }
        /// <summary>
        /// The identifier binds to &lt;manual&gt;. The value is whatever text that element held,
        /// which may be a flag or a description.
        /// </summary>
        public string manual
        {
            get
            {
                return this.manualField;
            }
            set
            {
                this.manualField = value;
            }
        }
        public string typewirelessheadsetconnection
        {
            get
            {
                return this.typewirelessheadsetconnectionField;
            }
            set
            {
                this.typewirelessheadsetconnectionField = value;
            }
        }
        public string kindofheadphone
        {
            get
            {
                return this.kindofheadphoneField;
            }
            set
            {
                this.kindofheadphoneField = value;
            }
        }
        public string typeofplayfigure
        {
            get
            {
                return this.typeofplayfigureField;
            }
            set
            {
                this.typeofplayfigureField = value;
            }
        }
        /// <summary>
        /// A display flag stored as text, with no mapping to a bool.
        /// </summary>
        public string colordisplay
        {
            get
            {
                return this.colordisplayField;
            }
            set
            {
                this.colordisplayField = value;
            }
        }
        public string backlight
        {
            get
            {
                return this.backlightField;
            }
            set
            {
                this.backlightField = value;
            }
        }
        public string typeofcalculator
        {
            get
            {
                return this.typeofcalculatorField;
            }
            set
            {
                this.typeofcalculatorField = value;
            }
        }
        /// <summary>
        /// A free-text answer stored unchanged. No rule ties it to typeofcalculator or any other
        /// property.
        /// </summary>
        public string suitableforexam
        {
            get
            {
                return this.suitableforexamField;
            }
            set
            {
                this.suitableforexamField = value;
            }
        }
        public string withintegratedprinter
        {
            get
            {
                return this.withintegratedprinterField;
            }
            set
            {
                this.withintegratedprinterField = value;
            }
        }
        public string withhood
        {
            get
            {
                return this.withhoodField;
            }
            set
            {
                this.withhoodField = value;
            }
        }
        public string playgroundequipmentparts
        {
            get
            {
                return this.playgroundequipmentpartsField;
            }
            set
            {
                this.playgroundequipmentpartsField = value;
            }
        }
        public string suitableforoutdoor
        {
            get
            {
                return this.suitableforoutdoorField;
            }
            set
            {
                this.suitableforoutdoorField = value;
            }
        }
        public string torchtype
        {
            get
            {
                return this.torchtypeField;
            }
            set
            {
                this.torchtypeField = value;
            }
        }
        public string collapsiblechairs
        {
            get
            {
                return this.collapsiblechairsField;
            }
            set
            {
                this.collapsiblechairsField = value;
            }
        }
        public string ponddecoration
        {
            get
            {
                return this.ponddecorationField;
            }
            set
            {
                this.ponddecorationField = value;
            }
        }
        /// <summary>
        /// A length stored as text. No relation is kept to widthironingboard.
        /// </summary>
        public string lengthironingboard
        {
            get
            {
                return this.lengthironingboardField;
            }
            set
            {
                this.lengthironingboardField = value;
            }
        }
        public string irontype
        {
            get
            {
                return this.irontypeField;
            }
            set
            {
                this.irontypeField = value;
            }
        }
        public string optionsironingboard
        {
            get
            {
                return this.optionsironingboardField;
            }
            set
            {
                this.optionsironingboardField = value;
            }
        }
        /// <summary>
        /// A width stored independently of the board length; the code enforces no pairing between
        /// the two.
        /// </summary>
        public string widthironingboard
        {
            get
            {
                return this.widthironingboardField;
            }
            set
            {
                this.widthironingboardField = value;
            }
        }
        public string flashlightfunction
        {
            get
            {
                return this.flashlightfunctionField;
            }
            set
            {
                this.flashlightfunctionField = value;
            }
        }
        public string kindofseed
        {
            get
            {
                return this.kindofseedField;
            }
            set
            {
                this.kindofseedField = value;
            }
        }
        /// <summary>
        /// A period such as "March - May" is stored whole. Nothing parses it into dates.
        /// </summary>
        public string seedtime
        {
            get
            {
                return this.seedtimeField;
            }
            set
            {
                this.seedtimeField = value;
            }
        }
        public string palmrest
        {
            get
            {
                return this.palmrestField;
            }
            set
            {
                this.palmrestField = value;
            }
        }
        public string typemousepad
        {
            get
            {
                return this.typemousepadField;
            }
            set
            {
                this.typemousepadField = value;
            }
        }
        public string typeofbeaker
        {
            get
            {
                return this.typeofbeakerField;
            }
            set
            {
                this.typeofbeakerField = value;
            }
        }
        public string includinginstallation
        {
            get
            {
                return this.includinginstallationField;
            }
            set
            {
                this.includinginstallationField = value;
            }
        }
        public string stackablechairs
        {
            get
            {
                return this.stackablechairsField;
            }
            set
            {
                this.stackablechairsField = value;
            }
        }
        public string materialsharpeningsection
        {
            get
            {
                return this.materialsharpeningsectionField;
            }
            set
            {
                this.materialsharpeningsectionField = value;
            }
        }
        public string typeofknifesharpener
        {
            get
            {
                return this.typeofknifesharpenerField;
            }
            set
            {
                this.typeofknifesharpenerField = value;
            }
        }
        public string numberoffunctions
        {
            get
            {
                return this.numberoffunctionsField;
            }
            set
            {
                this.numberoffunctionsField = value;
            }
        }
        /// <summary>
        /// A diameter such as "58 mm" is kept raw. Matching it against a lens value means parsing
        /// both sides.
        /// </summary>
        public string camerafilterdiameter
        {
            get
            {
                return this.camerafilterdiameterField;
            }
            set
            {
                this.camerafilterdiameterField = value;
            }
        }
        public string kindofcamerafilter
        {
            get
            {
                return this.kindofcamerafilterField;
            }
            set
            {
                this.kindofcamerafilterField = value;
            }
        }
        public string suitableforcameratype
        {
            get
            {
                return this.suitableforcameratypeField;
            }
            set
            {
                this.suitableforcameratypeField = value;
            }
        }
        public string suitableforlightbox
        {
            get
            {
                return this.suitableforlightboxField;
            }
            set
            {
                this.suitableforlightboxField = value;
            }
        }
        /// <summary>
        /// A guide number held as text. Sorting such strings lexically ranks "8" above "60", so
        /// parse before ordering.
        /// </summary>
        public string guidenumberflash
        {
            get
            {
                return this.guidenumberflashField;
            }
            set
            {
                this.guidenumberflashField = value;
            }
        }
        public string typeofflash
        {
            get
            {
                return this.typeofflashField;
            }
            set
            {
                this.typeofflashField = value;
            }
        }
        /// <summary>
        /// Either answer is stored as the given string, and nothing restricts it to two choices.
        /// </summary>
        public string dynamicorcapacitor
        {
            get
            {
                return this.dynamicorcapacitorField;
            }
            set
            {
                this.dynamicorcapacitorField = value;
            }
        }
        public string typeprofessionalmicrophone
        {
            get
            {
                return this.typeprofessionalmicrophoneField;
            }
            set
            {
                this.typeprofessionalmicrophoneField = value;
            }
        }
        public string techniquestudiolamp
        {
            get
            {
                return this.techniquestudiolampField;
            }
            set
            {
                this.techniquestudiolampField = value;
            }
        }
        public string typeofwindshield
        {
            get
            {
                return this.typeofwindshieldField;
            }
            set
            {
                this.typeofwindshieldField = value;
            }
        }
        public string camerabagmodel
        {
            get
            {
                return this.camerabagmodelField;
            }
            set
            {
                this.camerabagmodelField = value;
            }
        }
        /// <summary>
        /// A page count stored as text, with no numeric bound enforced.
        /// </summary>
        public string maximumnumberofpages
        {
            get
            {
                return this.maximumnumberofpagesField;
            }
            set
            {
                this.maximumnumberofpagesField = value;
            }
        }
        public string sizehandluggage
        {
            get
            {
                return this.sizehandluggageField;
            }
            set
            {
                this.sizehandluggageField = value;
            }
        }
        /// <summary>
        /// An either/or answer stored as free text, with no enforced pair of values.
        /// </summary>
        public string hardcaseorsoftcase
        {
            get
            {
                return this.hardcaseorsoftcaseField;
            }
            set
            {
                this.hardcaseorsoftcaseField = value;
            }
        }
        /// <summary>
        /// Binds to &lt;thenumberofwheels&gt;, including the leading "the". The count stays a
        /// string.
        /// </summary>
        public string thenumberofwheels
        {
            get
            {
                return this.thenumberofwheelsField;
            }
            set
            {
                this.thenumberofwheelsField = value;
            }
        }
        public string typeofwheels
        {
            get
            {
                return this.typeofwheelsField;
            }
            set
            {
                this.typeofwheelsField = value;
            }
        }
        public string includinglock
        {
            get
            {
                return this.includinglockField;
            }
            set
            {
                this.includinglockField = value;
            }
        }
        public string typeofsuitcase
        {
            get
            {
                return this.typeofsuitcaseField;
            }
            set
            {
                this.typeofsuitcaseField = value;
            }
        }
        public string typeofsettinglamp
        {
            get
            {
                return this.typeofsettinglampField;
            }
            set
            {
                this.typeofsettinglampField = value;
            }
        }
        public string studiobackgroundtype
        {
            get
            {
                return this.studiobackgroundtypeField;
            }
            set
            {
                this.studiobackgroundtypeField = value;
            }
        }
        /// <summary>
        /// Free text. Like every property here, it is independent of the others.
        /// </summary>
        public string usestudiolamp
        {
            get
            {
                return this.usestudiolampField;
            }
            set
            {
                this.usestudiolampField = value;
            }
        }
        public string substitstructurelightingtype
        {
            get
            {
                return this.substitstructurelightingtypeField;
            }
            set
            {
                this.substitstructurelightingtypeField = value;
            }
        }
        public string suitablefornumberoflenses
        {
            get
            {
                return this.suitablefornumberoflensesField;
            }
            set
            {
                this.suitablefornumberoflensesField = value;
            }
        }
        /// <summary>
        /// The tag &lt;e-mark&gt; cannot be a C# identifier, so this attribute maps it onto emark.
        /// Without it, the serializer would expect &lt;emark&gt; and silently leave this property
        /// unset for a feed using the hyphenated name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("e-mark", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emark
        {
            get
            {
                return this.emarkField;
            }
            set
            {
                this.emarkField = value;
            }
        }
        /// <summary>
        /// Length, width and depth of mounting are three independent strings. The code does not
        /// check that they use the same unit or that all three are present.
        /// </summary>
        public string mountinglength
        {
            get
            {
                return this.mountinglengthField;
            }
            set
            {
                this.mountinglengthField = value;
            }
        }
        public string mountingwidth
        {
            get
            {
                return this.mountingwidthField;
            }
            set
            {
                this.mountingwidthField = value;
            }
        }
        /// <summary>
        /// A capacity value kept as text with any unit. The stored value has no relation to
        /// maximumcarryingcapacity.
        /// </summary>
        public string carryingcapacity
        {
            get
            {
                return this.carryingcapacityField;
            }
            set
            {
                this.carryingcapacityField = value;
            }
        }
        public string kindofchildrencutlery
        {
            get
            {
                return this.kindofchildrencutleryField;
            }
            set
            {
                this.kindofchildrencutleryField = value;
            }
        }
        public string blanketsize
        {
            get
            {
                return this.blanketsizeField;
            }
            set
            {
                this.blanketsizeField = value;
            }
        }
        public string widthsleeper
        {
            get
            {
                return this.widthsleeperField;
            }
            set
            {
                this.widthsleeperField = value;
            }
        }
        /// <summary>
        /// A per-package count typed as string. Multiplying it by a quantity requires parsing it
        /// first.
        /// </summary>
        public string numberofproductsperpackage
        {
            get
            {
                return this.numberofproductsperpackageField;
            }
            set
            {
                this.numberofproductsperpackageField = value;
            }
        }
        public string kindofhobby
        {
            get
            {
                return this.kindofhobbyField;
            }
            set
            {
                this.kindofhobbyField = value;
            }
        }
        public string withprotectiveinnerlayer
        {
            get
            {
                return this.withprotectiveinnerlayerField;
            }
            set
            {
                this.withprotectiveinnerlayerField = value;
            }
        }
        public string qualitylabel
        {
            get
            {
                return this.qualitylabelField;
            }
            set
            {
                this.qualitylabelField = value;
            }
        }
        public string sportsskippingrope
        {
            get
            {
                return this.sportsskippingropeField;
            }
            set
            {
                this.sportsskippingropeField = value;
            }
        }
        /// <summary>
        /// A count stored as text; the code does not check its range or format.
        /// </summary>
        public string suitablefornumberofcards
        {
            get
            {
                return this.suitablefornumberofcardsField;
            }
            set
            {
                this.suitablefornumberofcardsField = value;
            }
        }
        public string suitablefortypeofstapler
        {
            get
            {
                return this.suitablefortypeofstaplerField;
            }
            set
            {
                this.suitablefortypeofstaplerField = value;
            }
        }
        public string inkrefilltype
        {
            get
            {
                return this.inkrefilltypeField;
            }
            set
            {
                this.inkrefilltypeField = value;
            }
        }
        public string rangegauge
        {
            get
            {
                return this.rangegaugeField;
            }
            set
            {
                this.rangegaugeField = value;
            }
        }
        /// <summary>
        /// Maps the hyphenated tag &lt;withself-adhesivestrip&gt; to this property. Without the
        /// attribute only &lt;withselfadhesivestrip&gt; would bind here. It is read and written as
        /// an unqualified element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("withself-adhesivestrip", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withselfadhesivestrip
        {
            get
            {
                return this.withselfadhesivestripField;
            }
            set
            {
                this.withselfadhesivestripField = value;
            }
        }
        public string typeofservingbowl
        {
            get
            {
                return this.typeofservingbowlField;
            }
            set
            {
                this.typeofservingbowlField = value;
            }
        }
        /// <summary>
        /// A hole count held as text, like the other counts, with no parsing.
        /// </summary>
        public string numberofgrindingholes
        {
            get
            {
                return this.numberofgrindingholesField;
            }
            set
            {
                this.numberofgrindingholesField = value;
            }
        }
        public string pencilsharpenersuitablefor
        {
            get
            {
                return this.pencilsharpenersuitableforField;
            }
            set
            {
                this.pencilsharpenersuitableforField = value;
            }
        }
        public string withcover
        {
            get
            {
                return this.withcoverField;
            }
            set
            {
                this.withcoverField = value;
            }
        }
        public string withpencilholder
        {
            get
            {
                return this.withpencilholderField;
            }
            set
            {
                this.withpencilholderField = value;
            }
        }
        public string includingsunroof
        {
            get
            {
                return this.includingsunroofField;
            }
            set
            {
                this.includingsunroofField = value;
            }
        }
        public string typechristmasgarland
        {
            get
            {
                return this.typechristmasgarlandField;
            }
            set
            {
                this.typechristmasgarlandField = value;
            }
        }
        /// <summary>
        /// A length stored verbatim, with no unit handling.
        /// </summary>
        public string pendulumlength
        {
            get
            {
                return this.pendulumlengthField;
            }
            set
            {
                this.pendulumlengthField = value;
            }
        }
        public string kindofchalk
        {
            get
            {
                return this.kindofchalkField;
            }
            set
            {
                this.kindofchalkField = value;
            }
        }
        public string numberbuttons
        {
            get
            {
                return this.numberbuttonsField;
            }
            set
            {
                this.numberbuttonsField = value;
            }
        }
        public string gametype
        {
            get
            {
                return this.gametypeField;
            }
            set
            {
                this.gametypeField = value;
            }
        }
        public string gameedition
        {
            get
            {
                return this.gameeditionField;
            }
            set
            {
                this.gameeditionField = value;
            }
        }
        public string numberofperforationholes
        {
            get
            {
                return this.numberofperforationholesField;
            }
            set
            {
                this.numberofperforationholesField = value;
            }
        }
        /// <summary>
        /// The "inmm" in the name is not enforced. The code strips no unit and converts nothing, so
        /// the value is whatever text the source supplied.
        /// </summary>
        public string penciltipthicknessinmm
        {
            get
            {
                return this.penciltipthicknessinmmField;
            }
            set
            {
                this.penciltipthicknessinmmField = value;
            }
        }
        public string typeledstripaccessory
        {
            get
            {
                return this.typeledstripaccessoryField;
            }
            set
            {
                this.typeledstripaccessoryField = value;
            }
        }
        public string withdinnertray
        {
            get
            {
                return this.withdinnertrayField;
            }
            set
            {
                this.withdinnertrayField = value;
            }
        }
        public string includingseatreducer
        {
            get
            {
                return this.includingseatreducerField;
            }
            set
            {
                this.includingseatreducerField = value;
            }
        }
        /// <summary>
        /// Binds &lt;height-adjustablebottom&gt;, which a C# identifier cannot spell, to this
        /// property. Dropping the attribute would switch the expected tag to
        /// &lt;heightadjustablebottom&gt;, and existing documents would stop filling this value.
        /// </summary>
        [System.Xml.Serialization.XmlElement("height-adjustablebottom", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightadjustablebottom
        {
            get
            {
                return this.heightadjustablebottomField;
            }
            set
            {
                this.heightadjustablebottomField = value;
            }
        }
        public string arisefunction
        {
            get
            {
                return this.arisefunctionField;
            }
            set
            {
                this.arisefunctionField = value;
            }
        }
        public string typetoiletbrush
        {
            get
            {
                return this.typetoiletbrushField;
            }
            set
            {
                this.typetoiletbrushField = value;
            }
        }
        public string includingumbrella
        {
            get
            {
                return this.includingumbrellaField;
            }
            set
            {
                this.includingumbrellaField = value;
            }
        }
        public string includingseat
        {
            get
            {
                return this.includingseatField;
            }
            set
            {
                this.includingseatField = value;
            }
        }
        /// <summary>
        /// A count of dishes as text, with no numeric validation.
        /// </summary>
        public string numberofsteamdishes
        {
            get
            {
                return this.numberofsteamdishesField;
            }
            set
            {
                this.numberofsteamdishesField = value;
            }
        }
        public string labelonback
        {
            get
            {
                return this.labelonbackField;
            }
            set
            {
                this.labelonbackField = value;
            }
        }
        public string mountingdepth
        {
            get
            {
                return this.mountingdepthField;
            }
            set
            {
                this.mountingdepthField = value;
            }
        }
        /// <summary>
        /// Stored independently of maxworkingheight. No code compares the two, so a pair like "120"
        /// and "90" is kept exactly as given.
        /// </summary>
        public string minworkingheight
        {
            get
            {
                return this.minworkingheightField;
            }
            set
            {
                this.minworkingheightField = value;
            }
        }
        /// <summary>
        /// The upper working height, with the same text-only handling as the minimum and no check
        /// against it.
        /// </summary>
        public string maxworkingheight
        {
            get
            {
                return this.maxworkingheightField;
            }
            set
            {
                this.maxworkingheightField = value;
            }
        }
        /// <summary>
        /// Main and sub material are separate strings. Neither is derived from or validated against
        /// the other.
        /// </summary>
        public string mainmaterial
        {
            get
            {
                return this.mainmaterialField;
            }
            set
            {
                this.mainmaterialField = value;
            }
        }
        public string submaterial
        {
            get
            {
                return this.submaterialField;
            }
            set
            {
                this.submaterialField = value;
            }
        }
        public string openorclosedcloset
        {
            get
            {
                return this.openorclosedclosetField;
            }
            set
            {
                this.openorclosedclosetField = value;
            }
        }
        /// <summary>
        /// A category value stored verbatim, in whatever casing or spelling the source used.
        /// </summary>
        public string kindofdoor
        {
            get
            {
                return this.kindofdoorField;
            }
            set
            {
                this.kindofdoorField = value;
            }
        }
        /// <summary>
        /// A presence answer in text form. An absent element leaves the field as it was, which
        /// differs from an explicit "no" in the XML.
        /// </summary>
        public string includesdrawers
        {
            get
            {
                return this.includesdrawersField;
            }
            set
            {
                this.includesdrawersField = value;
            }
        }
    }
}
