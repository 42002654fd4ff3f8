#pragma warning disable 1591
namespace ixraLio.objekty.online.QUASANIA.Produkty {
    using System.Xml.Serialization;

    public partial class ArrayOfProductsProductProductsProduct {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffinish {
            // No attribute name is given, so the XML element name comes from the property name and
            // must match its case exactly: typeoffinish, all lower case. Renaming this property
            // changes the element name and breaks reading existing documents, unless a name such
            // as XmlElementAttribute("typeoffinish") is added to keep it.
            get {
                // Returns the backing field unchanged. If the source XML had no typeoffinish
                // element, the serializer never calls the setter, so this returns the field's
                // default, which for a string is null.
                return this.typeoffinishField;
            }
            // Any string is accepted, including null and the empty string. On write, null means
            // the element is left out, while an empty string produces an empty typeoffinish
            // element, so the two cases give different XML.
            set {
                // This plain assignment is the only thing the setter does. Later code sees exactly
                // the text the serializer read, with no trimming or case change.
                this.typeoffinishField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinglighting {
            // Because of Form=Unqualified, includinglighting is written with no namespace even
            // when its parent element has one. On read, an element with this name in some other
            // namespace does not match and is not loaded into this property.
            get {
                return this.includinglightingField;
            }
            // No validation is done here, so text such as "yes", "Yes" or "1" is all stored as it
            // arrives. Code that compares this value must settle on its own spelling rules.
            set {
                this.includinglightingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinghangers {
            get {
                return this.includinghangersField;
            }
            set {
                this.includinghangersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string extendable {
            // The value stays a string even where the content looks like a flag. A missing
            // extendable element gives null, and an empty one gives "", so code that reads it must
            // handle both.
            get {
                return this.extendableField;
            }
            set {
                this.extendableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string candleburntime {
            // Burn time is kept as text, with no unit and no numeric type, so a value such as "40"
            // is not checked against a range. If it were changed to an int, any element holding
            // non-numeric text would make deserialization throw.
            get {
                return this.candleburntimeField;
            }
            // No conversion happens on assignment, so a value written back out is the same text
            // that was read in, even if it holds unexpected content.
            set {
                this.candleburntimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string capacitycollectionreservoir {
            // Returns the raw text of capacitycollectionreservoir. Any unit or decimal separator
            // in the source stays in the string, so parsing it with culture-aware number methods
            // could give different results on different machines.
            get {
                return this.capacitycollectionreservoirField;
            }
            set {
                this.capacitycollectionreservoirField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofvacuumcleanernozzle {
            get {
                return this.kindofvacuumcleanernozzleField;
            }
            set {
                this.kindofvacuumcleanernozzleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hepaairfilter {
            // Like the other members, the getter has no fallback value: a missing hepaairfilter
            // element leaves it null, not an empty string.
            get {
                return this.hepaairfilterField;
            }
            set {
                this.hepaairfilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dustintakecarpet {
            get {
                return this.dustintakecarpetField;
            }
            set {
                this.dustintakecarpetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dustintakehardfloors {
            get {
                return this.dustintakehardfloorsField;
            }
            set {
                this.dustintakehardfloorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dustemissions {
            get {
                return this.dustemissionsField;
            }
            set {
                this.dustemissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string introductionyear {
            // introductionyear is a string, so sorting by it is ordinal. For example "987" sorts
            // after "2015", because '9' is greater than '2'. Parse it before comparing values as
            // years.
            get {
                return this.introductionyearField;
            }
            // A value that is not a year, such as "n/a", is kept without any error, since the
            // setter accepts any string.
            set {
                this.introductionyearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofchristmashanger {
            get {
                return this.kindofchristmashangerField;
            }
            set {
                this.kindofchristmashangerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thicknessofnib {
            get {
                return this.thicknessofnibField;
            }
            set {
                this.thicknessofnibField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string inkcolour {
            get {
                return this.inkcolourField;
            }
            set {
                this.inkcolourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforchargingbatterymodel {
            get {
                return this.suitableforchargingbatterymodelField;
            }
            set {
                this.suitableforchargingbatterymodelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofchargeablebatteries {
            // The count is kept as text, so numberofchargeablebatteries cannot overflow or be
            // negative as a number here. Parsing "3" with int.Parse gives 3, but parsing "" or
            // null throws, so a missing element must be checked first.
            get {
                return this.numberofchargeablebatteriesField;
            }
            set {
                this.numberofchargeablebatteriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typedecorationsnow {
            get {
                return this.typedecorationsnowField;
            }
            set {
                this.typedecorationsnowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typechristmasvillage {
            get {
                return this.typechristmasvillageField;
            }
            set {
                this.typechristmasvillageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lighting {
            get {
                return this.lightingField;
            }
            set {
                this.lightingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofcupsatatime {
            // Returns the text of numberofcupsatatime as it was read. Code that does arithmetic on
            // it has to parse it and deal with missing or non-numeric values itself.
            get {
                return this.numberofcupsatatimeField;
            }
            set {
                this.numberofcupsatatimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string runson12volt {
            // The element name holds a digit, runson12volt, and XML names allow a digit after the
            // first character. The property name is the element name, so the two must stay the
            // same.
            get {
                return this.runson12voltField;
            }
            set {
                this.runson12voltField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warmingfunctionality {
            get {
                return this.warmingfunctionalityField;
            }
            set {
                this.warmingfunctionalityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string automaticdescaling {
            get {
                return this.automaticdescalingField;
            }
            set {
                this.automaticdescalingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string removablewatertank {
            get {
                return this.removablewatertankField;
            }
            set {
                this.removablewatertankField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string anticalciumfilter {
            get {
                return this.anticalciumfilterField;
            }
            set {
                this.anticalciumfilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcoffee {
            // typeofcoffee and suitablefortypeofcoffee are separate elements with separate fields.
            // Setting one does not change the other.
            get {
                return this.typeofcoffeeField;
            }
            set {
                this.typeofcoffeeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablecoffeequantity {
            get {
                return this.adjustablecoffeequantityField;
            }
            set {
                this.adjustablecoffeequantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablecoffeestrength {
            get {
                // Each getter reads only its own field, so properties can be read in any order,
                // and reading one never changes another.
                return this.adjustablecoffeestrengthField;
            }
            set {
                this.adjustablecoffeestrengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string milkfrother {
            get {
                return this.milkfrotherField;
            }
            set {
                this.milkfrotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablevolumeofwater {
            get {
                return this.adjustablevolumeofwaterField;
            }
            set {
                this.adjustablevolumeofwaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waterfilter {
            // The getter gives the last value set, whether by the serializer or by code. If a
            // document holds two waterfilter elements, the setter is called again for the later
            // one and replaces the earlier value.
            get {
                return this.waterfilterField;
            }
            set {
                this.waterfilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waterlevelindicator {
            get {
                return this.waterlevelindicatorField;
            }
            set {
                this.waterlevelindicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string switchontimer {
            // The value is text with no time format, so any string the source holds is kept as it
            // is.
            get {
                return this.switchontimerField;
            }
            set {
                this.switchontimerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cupwarmer {
            get {
                return this.cupwarmerField;
            }
            set {
                this.cupwarmerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aromacontrol {
            get {
                return this.aromacontrolField;
            }
            set {
                this.aromacontrolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablegrindingdegree {
            // adjustablegrindingdegree, like the other adjustable... members, is a plain string,
            // so nothing ties its value to any other property.
            get {
                return this.adjustablegrindingdegreeField;
            }
            set {
                this.adjustablegrindingdegreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coffeebeancontainer {
            get {
                return this.coffeebeancontainerField;
            }
            set {
                this.coffeebeancontainerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string swingfilter {
            get {
                return this.swingfilterField;
            }
            set {
                this.swingfilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string latticeroof {
            // Stores latticeroof with no link to withroof or sunscreen. Each property maps to its
            // own element, and setting one never changes another.
            get {
                return this.latticeroofField;
            }
            set {
                this.latticeroofField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sunscreen {
            get {
                return this.sunscreenField;
            }
            set {
                this.sunscreenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withroof {
            get {
                return this.withroofField;
            }
            set {
                this.withroofField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofoutdoorrun {
            get {
                return this.typeofoutdoorrunField;
            }
            set {
                this.typeofoutdoorrunField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofrodent {
            get {
                return this.typeofrodentField;
            }
            set {
                this.typeofrodentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforspaceto {
            get {
                return this.suitableforspacetoField;
            }
            set {
                this.suitableforspacetoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typealgaecontrol {
            get {
                return this.typealgaecontrolField;
            }
            set {
                this.typealgaecontrolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforunderwater {
            get {
                return this.suitableforunderwaterField;
            }
            set {
                this.suitableforunderwaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pondmaintenance {
            get {
                return this.pondmaintenanceField;
            }
            set {
                this.pondmaintenanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthonroll {
            // lengthonroll keeps any unit that is in the text, such as a number followed by a
            // unit, so turning it into a number needs parsing that strips the unit.
            get {
                return this.lengthonrollField;
            }
            set {
                this.lengthonrollField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofcoffee {
            get {
                return this.suitablefortypeofcoffeeField;
            }
            set {
                this.suitablefortypeofcoffeeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeshowerseat {
            get {
                return this.typeshowerseatField;
            }
            set {
                this.typeshowerseatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minimumlength {
            // minimumlength and maximumlength are separate strings with no check between them, so
            // a minimum larger than the maximum is stored as given. Any ordering rule must be
            // enforced where the values are used.
            get {
                return this.minimumlengthField;
            }
            set {
                this.minimumlengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumlength {
            // Returns the maximum length text without comparing it to minimumlength.
            get {
                return this.maximumlengthField;
            }
            set {
                this.maximumlengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pondconstruction {
            get {
                return this.pondconstructionField;
            }
            set {
                this.pondconstructionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofstair {
            get {
                return this.typeofstairField;
            }
            set {
                this.typeofstairField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loungesettype {
            get {
                return this.loungesettypeField;
            }
            set {
                this.loungesettypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialwallbar {
            get {
                return this.materialwallbarField;
            }
            set {
                this.materialwallbarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string packsize {
            // packsize is kept as text. A value such as "12" stays a string, and a count needs
            // int.TryParse so that non-numeric text does not throw.
            get {
                return this.packsizeField;
            }
            set {
                this.packsizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxworkingheigth {
            // The element name is maxworkingheigth, spelled exactly as it is here. Changing the
            // property's spelling without also adding an explicit element name would stop it
            // matching existing XML.
            get {
                return this.maxworkingheigthField;
            }
            // Any text is accepted for the working height, with no range or unit check.
            set {
                this.maxworkingheigthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typecakemaker {
            get {
                return this.typecakemakerField;
            }
            set {
                this.typecakemakerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placementofpatioheater {
            get {
                return this.placementofpatioheaterField;
            }
            set {
                this.placementofpatioheaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofblanket {
            get {
                return this.typeofblanketField;
            }
            set {
                this.typeofblanketField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hdmioutputs {
            // hdmioutputs and numberopticaloutputs hold counts as strings. A missing element gives
            // null, so add a null check before parsing.
            get {
                return this.hdmioutputsField;
            }
            set {
                this.hdmioutputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberopticaloutputs {
            get {
                return this.numberopticaloutputsField;
            }
            set {
                this.numberopticaloutputsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string playing {
            // The element name playing comes from the property name. Renaming it changes which
            // element is read.
            get {
                return this.playingField;
            }
            set {
                this.playingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string decoderformat {
            get {
                return this.decoderformatField;
            }
            set {
                this.decoderformatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesamplifier {
            get {
                return this.includesamplifierField;
            }
            set {
                this.includesamplifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string smarttv {
            // smarttv is stored as text, so a yes/no value is not converted to a bool. Code that
            // treats it as a flag must decide which strings mean true.
            get {
                return this.smarttvField;
            }
            set {
                this.smarttvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetoysmakeup {
            get {
                return this.typetoysmakeupField;
            }
            set {
                this.typetoysmakeupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cabledisconnectable {
            get {
                return this.cabledisconnectableField;
            }
            set {
                this.cabledisconnectableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dressingtable {
            get {
                return this.dressingtableField;
            }
            set {
                this.dressingtableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hammocktype {
            get {
                return this.hammocktypeField;
            }
            set {
                this.hammocktypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("grease-repellent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greaserepellent {
            // Returns the value read from the grease-repellent element. If the attribute name were
            // dropped, the serializer would look for greaserepellent and this property would stay
            // null for existing documents.
            get {
                return this.greaserepellentField;
            }
            set {
                this.greaserepellentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fingersensitive {
            get {
                return this.fingersensitiveField;
            }
            set {
                this.fingersensitiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofworkgloves {
            get {
                return this.typeofworkglovesField;
            }
            set {
                this.typeofworkglovesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coldresistant {
            get {
                return this.coldresistantField;
            }
            set {
                this.coldresistantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("abrasion-resistant", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string abrasionresistant {
            // The element is matched as abrasion-resistant because of the name given in the
            // attribute. Renaming the property is safe here as long as that attribute string is
            // kept.
            get {
                return this.abrasionresistantField;
            }
            // No conversion on assignment: the abrasion-resistant text is stored as it is.
            set {
                this.abrasionresistantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cutresistant {
            // cutresistant has no name in its attribute, so, unlike abrasion-resistant, its
            // element name has no hyphen and is taken from the property name.
            get {
                return this.cutresistantField;
            }
            set {
                this.cutresistantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heatresistant {
            get {
                return this.heatresistantField;
            }
            set {
                this.heatresistantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headphonejack {
            get {
                return this.headphonejackField;
            }
            set {
                this.headphonejackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofradio {
            get {
                return this.typeofradioField;
            }
            set {
                this.typeofradioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string receptionofradio {
            get {
                return this.receptionofradioField;
            }
            set {
                this.receptionofradioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofnose {
            get {
                return this.kindofnoseField;
            }
            set {
                this.kindofnoseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string safetyclass {
            // safetyclass is kept as a string, so a class value written with letters or digits is
            // kept as it is, with no lookup against an allowed set.
            get {
                return this.safetyclassField;
            }
            set {
                this.safetyclassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fullyreflective {
            get {
                return this.fullyreflectiveField;
            }
            set {
                this.fullyreflectiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thermo {
            get {
                return this.thermoField;
            }
            set {
                this.thermoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includesradioreception {
            get {
                return this.includesradioreceptionField;
            }
            set {
                this.includesradioreceptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string helmetmount {
            get {
                return this.helmetmountField;
            }
            set {
                this.helmetmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string snrvalue {
            // The SNR value is kept as text. Any unit or decimal separator in it stays in the
            // string, so parsing it as a number must handle these.
            get {
                return this.snrvalueField;
            }
            set {
                this.snrvalueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingmicrophone {
            get {
                return this.includingmicrophoneField;
            }
            set {
                this.includingmicrophoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string controlaudio {
            get {
                return this.controlaudioField;
            }
            set {
                this.controlaudioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string splashproof {
            get {
                return this.splashproofField;
            }
            set {
                this.splashproofField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string voicecontrol {
            get {
                return this.voicecontrolField;
            }
            set {
                this.voicecontrolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string turnableearcups {
            get {
                return this.turnableearcupsField;
            }
            set {
                this.turnableearcupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pumpcapacity {
            // pumpcapacity is not parsed, so the serializer accepts any content here and never
            // throws on it.
            get {
                return this.pumpcapacityField;
            }
            set {
                this.pumpcapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("powder-free", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string powderfree {
            // The XML element is powder-free, set by the attribute, while the property is
            // powderfree. Only the attribute string decides what is matched on read and what is
            // written.
            get {
                return this.powderfreeField;
            }
            // Assigning null here means no powder-free element is written when the object is
            // serialized.
            set {
                this.powderfreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string europeanstandard {
            // europeanstandard holds whatever text the source gives. No format of the standard
            // code is checked.
            get {
                return this.europeanstandardField;
            }
            set {
                this.europeanstandardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string latexfree {
            get {
                return this.latexfreeField;
            }
            set {
                this.latexfreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string biodegradable {
            get {
                return this.biodegradableField;
            }
            set {
                this.biodegradableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofpatiofurniturepillow {
            get {
                return this.kindofpatiofurniturepillowField;
            }
            set {
                this.kindofpatiofurniturepillowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withintegratedbattery {
            get {
                return this.withintegratedbatteryField;
            }
            set {
                this.withintegratedbatteryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withscreenprotector {
            get {
                return this.withscreenprotectorField;
            }
            set {
                this.withscreenprotectorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withwindow {
            get {
                return this.withwindowField;
            }
            set {
                this.withwindowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string degreeoffallprotection {
            get {
                return this.degreeoffallprotectionField;
            }
            set {
                this.degreeoffallprotectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("includingauto-wakefunction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingautowakefunction {
            // The element name includingauto-wakefunction has a hyphen in the middle, so it needs
            // the explicit attribute name. The property drops the hyphen and becomes
            // includingautowakefunction.
            get {
                return this.includingautowakefunctionField;
            }
            // Any string is stored for includingauto-wakefunction. Null leaves the element out on
            // write, while "" writes an empty element.
            set {
                this.includingautowakefunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coverprint {
            get {
                return this.coverprintField;
            }
            set {
                this.coverprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typerod {
            get {
                return this.typerodField;
            }
            set {
                this.typerodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withbattery {
            get {
                return this.withbatteryField;
            }
            set {
                this.withbatteryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tubediameter {
            // tubediameter is text, so a value like "25" is not checked for a unit or range. Parse
            // it where a size is needed.
            get {
                return this.tubediameterField;
            }
            set {
                this.tubediameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withrainsuncover {
            get {
                return this.withrainsuncoverField;
            }
            set {
                this.withrainsuncoverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleevelengthinmillimeters {
            // The name says millimeters, but the value is a string, and nothing here checks that
            // it holds a number or a unit.
            get {
                return this.sleevelengthinmillimetersField;
            }
            set {
                this.sleevelengthinmillimetersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typetoiletaccessory {
            get {
                return this.typetoiletaccessoryField;
            }
            set {
                this.typetoiletaccessoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoflaundry {
            get {
                return this.typeoflaundryField;
            }
            set {
                this.typeoflaundryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofwashes {
            // numberofwashes is a count kept as text, so both "" and null stay possible. A numeric
            // reader has to treat them as missing, not as zero.
            get {
                return this.numberofwashesField;
            }
            set {
                this.numberofwashesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofmailbox {
            get {
                return this.kindofmailboxField;
            }
            set {
                this.kindofmailboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpillows {
            // numberofpillows is kept as a string, so no overflow or negative check is done here.
            get {
                return this.numberofpillowsField;
            }
            set {
                this.numberofpillowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lockbutton {
            get {
                return this.lockbuttonField;
            }
            set {
                this.lockbuttonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmeasuringtape {
            get {
                return this.typeofmeasuringtapeField;
            }
            set {
                this.typeofmeasuringtapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsandingmachine {
            get {
                return this.suitableforsandingmachineField;
            }
            set {
                this.suitableforsandingmachineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grain {
            // grain is stored as text, so values are kept exactly as spelled, with any prefix or
            // suffix included.
            get {
                return this.grainField;
            }
            set {
                this.grainField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoffoil {
            get {
                return this.typeoffoilField;
            }
            set {
                this.typeoffoilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protective {
            get {
                return this.protectiveField;
            }
            set {
                this.protectiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizehandluggage {
            get {
                return this.sizehandluggageField;
            }
            set {
                this.sizehandluggageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardcaseorsoftcase {
            // hardcaseorsoftcase holds one string, not a choice between two fixed values, so any
            // text is accepted.
            get {
                return this.hardcaseorsoftcaseField;
            }
            set {
                this.hardcaseorsoftcaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofwheels {
            get {
                return this.typeofwheelsField;
            }
            set {
                this.typeofwheelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includinglock {
            // This is the last property in this file. Like all the others, it maps the unqualified
            // element includinglock to its own string field and gives back null when the element
            // was absent.
            get {
                return this.includinglockField;
            }
            // No validation happens in this setter, so includinglock takes any text, the empty
            // string or null without error.
            set {
                this.includinglockField = value;
            }
        }
    }
}
