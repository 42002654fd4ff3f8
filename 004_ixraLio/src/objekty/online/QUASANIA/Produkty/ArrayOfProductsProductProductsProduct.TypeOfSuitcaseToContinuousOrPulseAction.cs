namespace ixraLio.objekty.online.QUASANIA.Produkty {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
public partial class ArrayOfProductsProductProductsProduct {

    private string typeofsuitcaseField;

    private string materialhandleField;

    private string werbankwithviceField;

    private string workbenchwithdrawersField;

    private string workbenchonwheelsField;

    private string handmadeField;

    private string kindofheaterField;

    private string withremotecontrolField;

    private string suitablefortypeofdoorField;

    private string wirelessswitchingField;

    private string maximumloadinwattsField;

    private string kindofgroundingField;

    private string impactdriverField;

    private string solderingtipdiameterField;

    private string pressleverField;

    private string maximumdiameterField;

    private string minimumdiameterField;

    private string kindofdrillsetField;

    private string ipcertificationField;

    private string nfcField;

    private string rightangledconnectionField;

    private string paperthicknessField;

    private string typeofdoormatField;

    private string productweightinconsumerunitceField;

    private string typeoffeedField;

    private string nutritionalvalueField;

    private string analyticalconstituentsField;

    private string typeofpetsField;

    private string kindofscreendoorField;

    private string suitablefornumberofresidentsField;

    private string directjuiceoutletField;

    private string graduatedField;

    private string protectionclassField;

    private string gasfiltercertificationField;

    private string kindoffilterField;

    private string dustfiltercertificationField;

    private string kindoffacemaskField;

    private string drycookingsafetyField;

    private string mountingmethodField;

    private string kindofrakeField;

    private string numberplatesField;

    private string maximumnumberofpeopleField;

    private string maximumpansField;

    private string bakingpancakesField;

    private string typegourmetField;

    private string typeplateField;

    private string formfuncookapplianceField;

    private string suitableforpondsField;

    private string includingcoversheetField;

    private string reachField;

    private string automaticlevelingField;

    private string kindoflevelField;

    private string suitablefortypeoflawntoolField;

    private string typeofcuttingaccessoryField;

    private string typeoftrapField;

    private string suitableforbeachField;

    private string typeoftrolleyField;

    private string numberfondueforksField;

    private string suitablefortypefondueField;

    private string kindofprankgadgetField;

    private string includingmountingField;

    private string includingwateringsystemField;

    private string stemholediameterField;

    private string suitablefordiameterparasolpoleField;

    private string typeofrotatingdryerField;

    private string includinggroundanchorField;

    private string deliverymethodField;

    private string suitablefordiameterhoseField;

    private string ringsizeField;

    private string typechiselField;

    private string conductorcrosssectionField;

    private string plugadapterField;

    private string numberofoutletsField;

    private string kindofsawField;

    private string bladewidthField;

    private string sawbladelengthField;

    private string adjustablelightingField;

    private string silentmouseField;

    private string worksonglassField;

    private string horizontalscrollingField;

    private string typeoflightingField;

    private string typeofgardenhoseField;

    private string steplessregulationField;

    private string minimumtemperatureField;

    private string typeofsolderingtipField;

    private string batterylevelindicatorField;

    private string ergonomicallydesignedField;

    private string dimmerField;

    private string supplymeterincludedField;

    private string kindofpowerplugField;

    private string timeschedulecanbesetField;

    private string kindofhammarField;

    private string playingmicrophoneoptionsField;

    private string kindofgardensprinklerField;

    private string includinghandlesField;

    private string withremovablebowlField;

    private string weighingaccuracyField;

    private string maximumcapacityField;

    private string scalefunctionField;

    private string linkablewithanotherdeviceField;

    private string bodyanalysismeasurementviaField;

    private string maximumnumberofpeopletorememberField;

    private string withathleteprogramField;

    private string voicefunctionField;

    private string overloadindicatorField;

    private string individualrecognitionField;

    private string weighingunitsField;

    private string kindofwallsocketField;

    private string typemilkfrotherField;

    private string reheatfunctionField;

    private string hiddenheatingelementField;

    private string automaticcookingprogramsField;

    private string metricorimperialstandardField;

    private string maximumadjustableheightField;

    private string kindofgardenstatueField;

    private string typeswitchField;

    private string suitableforgamingField;

    private string chiselsuitableforField;

    private string kindoftrowelField;

    private string numberofpositionsField;

    private string typeofjointingtoolsField;

    private string tripodheadincludedField;

    private string typeoftripodField;

    private string continuousorpulseactionField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofsuitcase {
        get {
            return this.typeofsuitcaseField;
        }
        set {
            this.typeofsuitcaseField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string materialhandle {
        get {
            return this.materialhandleField;
        }
        set {
            this.materialhandleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string werbankwithvice {
        get {
            return this.werbankwithviceField;
        }
        set {
            this.werbankwithviceField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string workbenchwithdrawers {
        get {
            return this.workbenchwithdrawersField;
        }
        set {
            this.workbenchwithdrawersField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string workbenchonwheels {
        get {
            return this.workbenchonwheelsField;
        }
        set {
            this.workbenchonwheelsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string handmade {
        get {
            return this.handmadeField;
        }
        set {
            this.handmadeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofheater {
        get {
            return this.kindofheaterField;
        }
        set {
            this.kindofheaterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string withremotecontrol {
        get {
            return this.withremotecontrolField;
        }
        set {
            this.withremotecontrolField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitablefortypeofdoor {
        get {
            return this.suitablefortypeofdoorField;
        }
        set {
            this.suitablefortypeofdoorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string wirelessswitching {
        get {
            return this.wirelessswitchingField;
        }
        set {
            this.wirelessswitchingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumloadinwatts {
        get {
            return this.maximumloadinwattsField;
        }
        set {
            this.maximumloadinwattsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofgrounding {
        get {
            return this.kindofgroundingField;
        }
        set {
            this.kindofgroundingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string impactdriver {
        get {
            return this.impactdriverField;
        }
        set {
            this.impactdriverField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string solderingtipdiameter {
        get {
            return this.solderingtipdiameterField;
        }
        set {
            this.solderingtipdiameterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string presslever {
        get {
            return this.pressleverField;
        }
        set {
            this.pressleverField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumdiameter {
        get {
            return this.maximumdiameterField;
        }
        set {
            this.maximumdiameterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string minimumdiameter {
        get {
            return this.minimumdiameterField;
        }
        set {
            this.minimumdiameterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofdrillset {
        get {
            return this.kindofdrillsetField;
        }
        set {
            this.kindofdrillsetField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ipcertification {
        get {
            return this.ipcertificationField;
        }
        set {
            this.ipcertificationField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string nfc {
        get {
            return this.nfcField;
        }
        set {
            this.nfcField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("right-angledconnection", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string rightangledconnection {
        get {
            return this.rightangledconnectionField;
        }
        set {
            this.rightangledconnectionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string paperthickness {
        get {
            return this.paperthicknessField;
        }
        set {
            this.paperthicknessField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofdoormat {
        get {
            return this.typeofdoormatField;
        }
        set {
            this.typeofdoormatField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string productweightinconsumerunitce {
        get {
            return this.productweightinconsumerunitceField;
        }
        set {
            this.productweightinconsumerunitceField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeoffeed {
        get {
            return this.typeoffeedField;
        }
        set {
            this.typeoffeedField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string nutritionalvalue {
        get {
            return this.nutritionalvalueField;
        }
        set {
            this.nutritionalvalueField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string analyticalconstituents {
        get {
            return this.analyticalconstituentsField;
        }
        set {
            this.analyticalconstituentsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofpets {
        get {
            return this.typeofpetsField;
        }
        set {
            this.typeofpetsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofscreendoor {
        get {
            return this.kindofscreendoorField;
        }
        set {
            this.kindofscreendoorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitablefornumberofresidents {
        get {
            return this.suitablefornumberofresidentsField;
        }
        set {
            this.suitablefornumberofresidentsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string directjuiceoutlet {
        get {
            return this.directjuiceoutletField;
        }
        set {
            this.directjuiceoutletField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string graduated {
        get {
            return this.graduatedField;
        }
        set {
            this.graduatedField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string protectionclass {
        get {
            return this.protectionclassField;
        }
        set {
            this.protectionclassField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string gasfiltercertification {
        get {
            return this.gasfiltercertificationField;
        }
        set {
            this.gasfiltercertificationField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindoffilter {
        get {
            return this.kindoffilterField;
        }
        set {
            this.kindoffilterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string dustfiltercertification {
        get {
            return this.dustfiltercertificationField;
        }
        set {
            this.dustfiltercertificationField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindoffacemask {
        get {
            return this.kindoffacemaskField;
        }
        set {
            this.kindoffacemaskField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string drycookingsafety {
        get {
            return this.drycookingsafetyField;
        }
        set {
            this.drycookingsafetyField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string mountingmethod {
        get {
            return this.mountingmethodField;
        }
        set {
            this.mountingmethodField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofrake {
        get {
            return this.kindofrakeField;
        }
        set {
            this.kindofrakeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string numberplates {
        get {
            return this.numberplatesField;
        }
        set {
            this.numberplatesField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumnumberofpeople {
        get {
            return this.maximumnumberofpeopleField;
        }
        set {
            this.maximumnumberofpeopleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumpans {
        get {
            return this.maximumpansField;
        }
        set {
            this.maximumpansField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string bakingpancakes {
        get {
            return this.bakingpancakesField;
        }
        set {
            this.bakingpancakesField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typegourmet {
        get {
            return this.typegourmetField;
        }
        set {
            this.typegourmetField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeplate {
        get {
            return this.typeplateField;
        }
        set {
            this.typeplateField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string formfuncookappliance {
        get {
            return this.formfuncookapplianceField;
        }
        set {
            this.formfuncookapplianceField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitableforponds {
        get {
            return this.suitableforpondsField;
        }
        set {
            this.suitableforpondsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string includingcoversheet {
        get {
            return this.includingcoversheetField;
        }
        set {
            this.includingcoversheetField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string reach {
        get {
            return this.reachField;
        }
        set {
            this.reachField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string automaticleveling {
        get {
            return this.automaticlevelingField;
        }
        set {
            this.automaticlevelingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindoflevel {
        get {
            return this.kindoflevelField;
        }
        set {
            this.kindoflevelField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitablefortypeoflawntool {
        get {
            return this.suitablefortypeoflawntoolField;
        }
        set {
            this.suitablefortypeoflawntoolField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofcuttingaccessory {
        get {
            return this.typeofcuttingaccessoryField;
        }
        set {
            this.typeofcuttingaccessoryField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeoftrap {
        get {
            return this.typeoftrapField;
        }
        set {
            this.typeoftrapField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitableforbeach {
        get {
            return this.suitableforbeachField;
        }
        set {
            this.suitableforbeachField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeoftrolley {
        get {
            return this.typeoftrolleyField;
        }
        set {
            this.typeoftrolleyField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string numberfondueforks {
        get {
            return this.numberfondueforksField;
        }
        set {
            this.numberfondueforksField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitablefortypefondue {
        get {
            return this.suitablefortypefondueField;
        }
        set {
            this.suitablefortypefondueField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofprankgadget {
        get {
            return this.kindofprankgadgetField;
        }
        set {
            this.kindofprankgadgetField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string includingmounting {
        get {
            return this.includingmountingField;
        }
        set {
            this.includingmountingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string includingwateringsystem {
        get {
            return this.includingwateringsystemField;
        }
        set {
            this.includingwateringsystemField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string stemholediameter {
        get {
            return this.stemholediameterField;
        }
        set {
            this.stemholediameterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitablefordiameterparasolpole {
        get {
            return this.suitablefordiameterparasolpoleField;
        }
        set {
            this.suitablefordiameterparasolpoleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofrotatingdryer {
        get {
            return this.typeofrotatingdryerField;
        }
        set {
            this.typeofrotatingdryerField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string includinggroundanchor {
        get {
            return this.includinggroundanchorField;
        }
        set {
            this.includinggroundanchorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string deliverymethod {
        get {
            return this.deliverymethodField;
        }
        set {
            this.deliverymethodField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitablefordiameterhose {
        get {
            return this.suitablefordiameterhoseField;
        }
        set {
            this.suitablefordiameterhoseField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ringsize {
        get {
            return this.ringsizeField;
        }
        set {
            this.ringsizeField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typechisel {
        get {
            return this.typechiselField;
        }
        set {
            this.typechiselField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string conductorcrosssection {
        get {
            return this.conductorcrosssectionField;
        }
        set {
            this.conductorcrosssectionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string plugadapter {
        get {
            return this.plugadapterField;
        }
        set {
            this.plugadapterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string numberofoutlets {
        get {
            return this.numberofoutletsField;
        }
        set {
            this.numberofoutletsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofsaw {
        get {
            return this.kindofsawField;
        }
        set {
            this.kindofsawField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string bladewidth {
        get {
            return this.bladewidthField;
        }
        set {
            this.bladewidthField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string sawbladelength {
        get {
            return this.sawbladelengthField;
        }
        set {
            this.sawbladelengthField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string adjustablelighting {
        get {
            return this.adjustablelightingField;
        }
        set {
            this.adjustablelightingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string silentmouse {
        get {
            return this.silentmouseField;
        }
        set {
            this.silentmouseField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string worksonglass {
        get {
            return this.worksonglassField;
        }
        set {
            this.worksonglassField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string horizontalscrolling {
        get {
            return this.horizontalscrollingField;
        }
        set {
            this.horizontalscrollingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeoflighting {
        get {
            return this.typeoflightingField;
        }
        set {
            this.typeoflightingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofgardenhose {
        get {
            return this.typeofgardenhoseField;
        }
        set {
            this.typeofgardenhoseField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string steplessregulation {
        get {
            return this.steplessregulationField;
        }
        set {
            this.steplessregulationField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string minimumtemperature {
        get {
            return this.minimumtemperatureField;
        }
        set {
            this.minimumtemperatureField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofsolderingtip {
        get {
            return this.typeofsolderingtipField;
        }
        set {
            this.typeofsolderingtipField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string batterylevelindicator {
        get {
            return this.batterylevelindicatorField;
        }
        set {
            this.batterylevelindicatorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ergonomicallydesigned {
        get {
            return this.ergonomicallydesignedField;
        }
        set {
            this.ergonomicallydesignedField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string dimmer {
        get {
            return this.dimmerField;
        }
        set {
            this.dimmerField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string supplymeterincluded {
        get {
            return this.supplymeterincludedField;
        }
        set {
            this.supplymeterincludedField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofpowerplug {
        get {
            return this.kindofpowerplugField;
        }
        set {
            this.kindofpowerplugField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string timeschedulecanbeset {
        get {
            return this.timeschedulecanbesetField;
        }
        set {
            this.timeschedulecanbesetField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofhammar {
        get {
            return this.kindofhammarField;
        }
        set {
            this.kindofhammarField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string playingmicrophoneoptions {
        get {
            return this.playingmicrophoneoptionsField;
        }
        set {
            this.playingmicrophoneoptionsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofgardensprinkler {
        get {
            return this.kindofgardensprinklerField;
        }
        set {
            this.kindofgardensprinklerField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string includinghandles {
        get {
            return this.includinghandlesField;
        }
        set {
            this.includinghandlesField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string withremovablebowl {
        get {
            return this.withremovablebowlField;
        }
        set {
            this.withremovablebowlField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string weighingaccuracy {
        get {
            return this.weighingaccuracyField;
        }
        set {
            this.weighingaccuracyField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumcapacity {
        get {
            return this.maximumcapacityField;
        }
        set {
            this.maximumcapacityField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string scalefunction {
        get {
            return this.scalefunctionField;
        }
        set {
            this.scalefunctionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string linkablewithanotherdevice {
        get {
            return this.linkablewithanotherdeviceField;
        }
        set {
            this.linkablewithanotherdeviceField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string bodyanalysismeasurementvia {
        get {
            return this.bodyanalysismeasurementviaField;
        }
        set {
            this.bodyanalysismeasurementviaField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumnumberofpeopletoremember {
        get {
            return this.maximumnumberofpeopletorememberField;
        }
        set {
            this.maximumnumberofpeopletorememberField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string withathleteprogram {
        get {
            return this.withathleteprogramField;
        }
        set {
            this.withathleteprogramField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string voicefunction {
        get {
            return this.voicefunctionField;
        }
        set {
            this.voicefunctionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string overloadindicator {
        get {
            return this.overloadindicatorField;
        }
        set {
            this.overloadindicatorField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string individualrecognition {
        get {
            return this.individualrecognitionField;
        }
        set {
            this.individualrecognitionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string weighingunits {
        get {
            return this.weighingunitsField;
        }
        set {
            this.weighingunitsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofwallsocket {
        get {
            return this.kindofwallsocketField;
        }
        set {
            this.kindofwallsocketField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typemilkfrother {
        get {
            return this.typemilkfrotherField;
        }
        set {
            this.typemilkfrotherField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string reheatfunction {
        get {
            return this.reheatfunctionField;
        }
        set {
            this.reheatfunctionField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hiddenheatingelement {
        get {
            return this.hiddenheatingelementField;
        }
        set {
            this.hiddenheatingelementField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string automaticcookingprograms {
        get {
            return this.automaticcookingprogramsField;
        }
        set {
            this.automaticcookingprogramsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string metricorimperialstandard {
        get {
            return this.metricorimperialstandardField;
        }
        set {
            this.metricorimperialstandardField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maximumadjustableheight {
        get {
            return this.maximumadjustableheightField;
        }
        set {
            this.maximumadjustableheightField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindofgardenstatue {
        get {
            return this.kindofgardenstatueField;
        }
        set {
            this.kindofgardenstatueField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeswitch {
        get {
            return this.typeswitchField;
        }
        set {
            this.typeswitchField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string suitableforgaming {
        get {
            return this.suitableforgamingField;
        }
        set {
            this.suitableforgamingField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string chiselsuitablefor {
        get {
            return this.chiselsuitableforField;
        }
        set {
            this.chiselsuitableforField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string kindoftrowel {
        get {
            return this.kindoftrowelField;
        }
        set {
            this.kindoftrowelField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string numberofpositions {
        get {
            return this.numberofpositionsField;
        }
        set {
            this.numberofpositionsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeofjointingtools {
        get {
            return this.typeofjointingtoolsField;
        }
        set {
            this.typeofjointingtoolsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string tripodheadincluded {
        get {
            return this.tripodheadincludedField;
        }
        set {
            this.tripodheadincludedField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string typeoftripod {
        get {
            return this.typeoftripodField;
        }
        set {
            this.typeoftripodField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string continuousorpulseaction {
        get {
            return this.continuousorpulseactionField;
        }
        set {
            this.continuousorpulseactionField = value;
        }
    }
}
}
