namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko {
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsProduct {
        
        private string additivetypeField;
        
        private string adjustableField;
        
        private string adjustablebackField;
        
        private string adjustablebeltheightField;
        
        private string adjustableheadrestField;
        
        private string adjustableshoulderstrapField;
        
        private string adjustmentpossibilitiesField;
        
        private string ageField;
        
        private string agegroupField;
        
        private string airtightField;
        
        private string antibacterialField;
        
        private string antislipField;
        
        private string applicationField;
        
        private string bandheightField;
        
        private string bandwidthField;
        
        private string batteriesincludedField;
        
        private string batteriesrequiredField;
        
        private string batterymodelField;
        
        private string batterytypeField;
        
        private string brandField;
        
        private string cablelengthField;
        
        private string carbrandField;
        
        private string carseatcodeField;
        
        private string categoryField;
        
        private string cemarkingField;
        
        private string chargingviausbField;
        
        private string cleaningproductsuitableformaterialField;
        
        private string clothingsizeField;
        
        private string coatremovableField;
        
        private string colourField;
        
        private string colourtemperatureField;
        
        private string connectionvoltageField;
        
        private string consumer_priceField;
        
        private string controlviamobileappField;
        
        private string cordlengthinmetersField;
        
        private string depthincmField;
        
        private string descriptionField;
        
        private string diameterincmField;
        
        private string dishwasherproofField;
        
        private string disposableField;
        
        private string distancebetweenlightfixturesField;
        
        private string doublesidedField;
        
        private string dryingtimeField;
        
        private string eanField;
        
        private string energylevelField;
        
        private string especiallyforcarField;
        
        private string figureField;
        
        private string fingerprintproofField;
        
        private string fireretardantField;
        
        private string firstconnectionField;
        
        private string fittingField;
        
        private string flashfunctionField;
        
        private string foldableField;
        
        private string frontorrearField;
        
        private string fueltypeField;
        
        private string genderField;
        
        private string gluetypeField;
        
        private string handletypeField;
        
        private string hangingmethodField;
        
        private string hazardstatementsField;
        
        private string heightincmField;
        
        private string icescrapertypeField;
        
        private string image_1Field;
        
        private string image_2Field;
        
        private string image_3Field;
        
        private string image_4Field;
        
        private string image_5Field;
        
        private string image_6Field;
        
        private string includingcableField;
        
        private string includingdecorationField;
        
        private string includingheatingoptionField;
        
        private string includinglidField;
        
        private string includinglightbulbField;
        
        private string includingmicrofibreclothField;
        
        private string includingpedalField;
        
        private string includingwasherField;
        
        private string indoororoutdoorField;
        
        private string inflatableField;
        
        private string isofixField;
        
        private string kindofflashlightField;
        
        private string kindoftapeField;
        
        private string knowncharactersField;
        
        private string languagepackagingField;
        
        private string lengthcorduntilstartlightbulbsField;
        
        private string lengthincmField;
        
        private string levelofenergyconsumption2021Field;
        
        private string lightingcontrolField;
        
        private string lightprotectionclassField;
        
        private string lumenField;
        
        private string lumenperbulbField;
        
        private string manuallanguageField;
        
        private string manufacturerswarrantyField;
        
        private string materialField;
        
        private string materialcoverField;
        
        private string maxcarryingcapacityField;
        
        private string maximumlengthchildField;
        
        private string maximumscreensizeField;
        
        private string maxloadcapacityField;
        
        private string maxrecommendedweightField;
        
        
        private string minimumlengthchildField;
        
        private string minimumscreensizephoneField;
        
        private string minrecommendedweightchildField;
        
        private string mipsField;
        
        private string nameField;
        
        private string numberofbikesField;
        
        private string numberofcablewiresField;
        
        private string numberofchairsField;
        
        private string numberofcompartmentsField;
        
        private string numberofconsumerunitsField;
        
        private string numberoflightpointsField;
        
        private string numberofoutputsField;
        
        private string numberofpiecesinpackageField;
        
        private string numberofpolesplugsField;
        
        private string numberpiecesinpackageField;
        
        private string percentageofhydrogenperoxideField;
        
        private string phonemodelField;

        private string placingphoneholderField;

        private string powerconnectionField;

        private string powerplugField;

        private string powersourceusedField;

        private string powersupplyField;

        private string powerwattField;

        private string precautionarymeasuresField;

        private string precautionarystatementField;

        private string priceField;

        private string product_familyField;

        private string product_groupField;

        private string productlanguageField;

        private string qicertifiedField;

        private string quickchargefunctionField;

        private string rechargeableField;

        private string reflectiveField;

        private string replaceablelampField;

        private string rimsizeField;

        private string screwsizeField;

        private string seasonalcollectionField;

        private string seasonalyearField;

        private string secondconnectionField;

        private string selftailoringField;

        private string separableinnerbucketField;

        private string shapeField;

        private string shipping_sizeField;

        private string sideprotectionField;

        private string signalingwordField;

        private string sizeField;

        private string size_familyField;

        private string skuField;

        private string sleepfunctionField;

        private string spongetypeField;

        private string stemlengthField;

        private string stitchsizeField;

        private string stockField;

        private string subcategoryField;

        private string substancepolishField;

        private string suitableforbarbecueField;

        private string suitableforbrandsField;

        private string suitableforcarField;

        private string suitableforcarmodelField;

        private string suitablefordeviceField;

        private string suitablefordoorwidthField;

        private string suitableformaterialField;

        private string suitablefortypeofdeviceField;

        private string suitablefortypeofroomField;

        private string suitableforwindoworfloorField;

        private string targetaudienceField;

        private string thicknessField;

        private string touseforField;

        private string typekneeprotectionField;

        private string typeofairfreshenerField;

        private string typeofbicycleField;

        private string typeofcarcleaningproductField;

        private string typeofcarlampField;

        private string typeofcarpaintrepairField;

        private string typeofcleaningclothField;

        private string typeofclosureField;

        private string typeofcoatingField;

        private string typeofkitField;

        private string typeoflightsourceField;

        private string typeofmaintenanceproductField;

        private string typeofmodelField;

        private string typeofrimcleanerField;

        private string typeofwastebinsystemField;

        private string typestrapsField;

        private string useintypecarField;

        private string videoField;

        private string viewdirectionchildField;

        private string viscosityField;

        private string voltageField;

        private string volumeField;

        private string volumeinmlField;

        private string warninglabelField;

        private string warrantycertificatelanguageField;

        private string warrantyvaliditytimeField;

        private string washableField;

        private string watchbatterytypeField;

        private string wattageperlightpointField;

        private string weightingramsField;

        private string weightinkgField;

        private string wheelmountingField;

        private string wheelsizeField;

        private string widthincmField;

        private string wirelesschargingField;

        private string withdimmingField;

        private string withhandleField;

        private string withratchetField;

        private string withseatbeltsystemField;

        private string withstemField;

        private string withwheelsField;

        private string agendatermField;

        private string agendayearField;

        private string apprequiredforfullfunctionalityField;

        private string appworksonoperatingsystemField;

        private string avireadinglevelField;

        private string bindingblocnoteField;

        private string bindingmethodField;

        private string bluetoothrequiredField;

        private string bookthemeField;

        private string calendartypeField;

        private string calenderthemeField;

        private string caseclosureField;

        private string compatibletoconnectField;

        private string connectsindependentlytointernetField;

        private string eroticproductField;

        private string formatpuzzlebookField;

        private string hangableField;

        private string kindofconstructiontoyField;

        private string kindofpuzzleField;

        private string kitchenField;

        private string languageField;

        private string languagegameField;

        private string mobiledataconnectionpossibleField;

        private string monthofreleaseField;

        private string numberofpagesField;

        private string numberofpartsField;

        private string numberofpiecesField;

        private string numberofpiecespuzzleField;

        private string numberofplayersField;

        private string paidservicesrequiredField;

        private string papersizeField;

        private string partyoccasionField;

        private string periodicdivisionField;

        private string printField;

        private string publicationyearField;

        private string puzzlethemeField;

        private string sharinguserdatarequiredField;

        private string sitonsuitcaseField;

        private string soundfeatureField;

        private string supportwithupdatesField;

        private string themeField;

        private string toysthemeField;

        private string typeofeditionpuzzlebookField;

        private string typeofinstrumentField;

        private string typeofnotebookField;

        private string typeofpuzzleField;

        private string wifirequiredField;

        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        
        










































































































































































        private string typebagField;

        private string withshoecompartmentField;

        private string carrierattachmentField;

        private string includingglueField;

        private string includingpaintField;

        private string versionofproductField;

        private string seasonField;

        private string typeofassemblystandField;

        private string withclipclosureField;

        private string withtelescopichandleField;

        private string includestoolsField;

        private string nestableField;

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

        private string typeofchainguardsField;

        private string optionsforclothingField;

        private string culinarythemeField;

        private string strengthField;

        private string frameformField;

        private string typelensField;

        private string lenswidthField;

        private string frametypeField;

        private string materialframeField;

        private string materiallensesField;

        private string withbluefilterField;

        private string lensheightField;

        private string nosebridgeField;

        private string leglengthField;

        private string widthframeField;

        private string uvprotectionField;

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

        private string shapefoamrollerField;

        private string hardnessField;

        private string suitableforbodypartField;

        private string kindofbandaidField;

        private string includingfasteningstrapField;

        private string preformedbodyshapeField;

        private string typeofrecoverypillowField;

        private string recessfortailboneField;

        private string removablecoverField;

        private string contraindicationsdonotusewithField;

        private string dosageField;

        private string indicationsworksagainstField;

        private string activesubstancesField;

        private string safeforuseduringbreastfeedingField;

        private string safetouseduringpregnancyField;

        private string antiwhitestripesField;

        private string suitableforwintersportsField;

        private string withbronzerField;

        private string substanceofsunscreenField;

        private string kindofdispenserField;

        private string sunscreenforskintypeField;

        private string sunscreenforbodypartField;

        private string sweatproofField;

        private string phneutralField;

        private string hypoallergenicField;

        private string antiwrinkleField;

        private string withspfField;

        private string especiallyforchildrenField;

        private string spffactorField;

        private string splashscreencarryingmethodField;

        private string numberofboxesperdayField;

        private string pillboxlayoutField;

        private string pillsplitterField;

        private string standsideField;

        private string lengthornamentField;

        private string typeofprocessingField;

        private string gemField;

        private string gemcolourField;

        private string typeofearringField;

        private string includeswallbracketField;

        private string numberofdispensersField;

        private string suitableforskintypeField;

        private string componentField;

        private string typeofessentialoilField;

        private string includingconditionerField;

        private string parabenfreeField;

        private string siliconfreeField;

        private string sulfatefreeField;

        private string batteryindicatorField;

        private string usableduringchargingField;

        private string rinsableField;

        private string powertypefacialbrushField;

        private string facebrushaccessoriesField;

        private string numberofspeedsField;

        private string suitableforfacepartField;

        private string facialcleaningbrushoptionField;

        private string batteryoperatedField;

        private string skintypeField;

        private string dockingstationField;

        private string timerField;

        private string chargingtimeField;

        private string suitableformilkteethField;

        private string reusableField;

        private string structureField;

        private string massagedeviceforbodypartField;

        private string typeofmassageField;

        private string typeofmassagedeviceField;

        private string numberofheatsettingsField;

        private string remotecontrolField;

        private string heightadjustableField;

        private string typeofmassageaccessoryField;

        private string heatfunctionField;

        private string ethereumField;

        private string substancemassageproductField;

        private string refillableField;

        private string aftersunforskintypeField;

        private string substanceaftersunField;

        private string substancemaskserumField;

        private string alcoholfreeField;

        private string skinneedsField;

        private string hyaluronicacidField;

        private string salicylicacidField;

        private string reducesporesField;

        private string firmingField;

        private string dermatologicallytestedField;

        private string oilfreeField;

        private string substanceshowerdetergentField;

        private string typeofshampooField;

        private string suitablefortypeofhairField;

        private string haircoloreyebrowsField;

        private string targetgroupcareField;

        private string typeofnailtreatmentField;

        private string dispensertypeField;

        private string substanceField;

        private string mattfinishField;

        private string longlastingcoloreffectField;

        private string veganField;

        private string creamsuitableforField;

        private string exfoliatingField;

        private string typeofcreamdispenserField;

        private string fragranceaddedField;

        private string percentageofethanolField;

        private string jewelrythicknessField;

        private string bracelettypeField;

        private string typeoflinkField;

        private string typeofgemField;

        private string typeoffacemaskField;

        private string skinproblemField;

        private string substancefacialcleanserField;

        private string typeoffacialcleanserField;

        private string leaveinconditionerField;

        private string kindofconditionerField;

        private string eyecreamsuitableforField;

        private string kindofeyecreamdispenserField;

        private string volumeinlitersField;

        private string antiperspirantField;

        private string deodorantdispenserField;

        private string substanceofselftannerField;

        private string colorintensityField;

        private string forbodypartField;

        private string haircolorField;

        private string fragrancetypeField;

        private string limitededitionField;

        private string skincareField;

        private string colorcodeField;

        private string skincolorField;

        private string effecthighlighterField;

        private string makeupsubstanceField;

        private string lengthlashesField;

        private string materialoffakeeyelashField;

        private string fakelashproducttypeField;

        private string typeeyelashField;

        private string effectliplinerField;

        private string typeofdispenserField;

        private string skinundertoneField;

        private string makeupcoverageField;

        private string effectmakeupField;

        private string typeofeyebrowpencilField;

        private string effectlipstickField;

        private string substancelipstickField;

        private string typeoflipstickField;

        private string effecteyeshadowField;

        private string typeofeyeshadowField;

        private string numberofcoloursField;

        private string containsfragrancesgiftField;

        private string typeofperfumeField;

        private string materialmakeupbrushField;

        private string typebrushcuttingField;

        private string typemakeupbrushField;

        private string capacityperdispenserField;

        private string holdlevelField;

        private string substanceofshavingagentField;

        private string functioningField;

        private string forfaceField;

        private string effecteyepencilField;

        private string effectconcealerField;

        private string typeofeyelashproductField;

        private string typeofeyebrowgelField;

        private string typeeyebrowpencildispenserField;

        private string withmagnifyingeffectField;

        private string dimmablelightField;

        private string typeoffixingmirrorField;

        private string lampsincludedField;

        private string materialeyebrowbrushField;

        private string typeofeyebrowtoolField;

        private string effectmascaraField;

        private string mascaraprimerField;

        private string typeofmascarabrushField;

        private string eyebrowpaletteField;

        private string effectField;

        private string primereffectField;

        private string eyelinereffectField;

        private string typeofeyelinerField;

        private string quickdryingField;

        private string typeofnailpolishField;

        private string oxygenpermeableField;

        private string ringtypeField;

        private string ringsizejewelryField;

        private string colorstonepiercingField;

        private string typeofjewelryholderField;

        private string typeofprotectionField;

        private string filterincludedField;

        private string numberoflayersField;

        private string dispensernailpolishremoverField;

        private string suitableforartificialnailsField;

        private string withacetoneField;

        private string percentageofacetonec3h6oField;

        private string typeofnailpolishremoverField;

        private string effectnailpolishField;

        private string typeofgelvarnishField;

        private string starterkitField;

        private string withfluorideField;

        private string achievableeffectField;

        private string withmentholField;

        private string materialinnerliningField;

        private string refillingField;

        private string eyebroworeyelashpaintField;

        private string typeofbathtoyField;

        private string animalField;

        private string materialmakeupspongeField;

        private string shapemakeupspongeField;

        private string substancebathingagentField;

        private string powertypeoftoothbrushField;

        private string smartField;

        private string includedtoothbrushaccessoriesField;

        private string includingflosserField;

        private string kindofchargerField;

        private string numberofbrushesincludedField;

        private string numberofhandlesincludedField;

        private string brushsensortoothbrushField;

        private string typeoftoothbrushtechniqueField;

        private string smartfeaturesField;

        private string typeoftimerField;

        private string materialhandleorhandlesField;

        private string typeoflidField;

        private string stackableField;

        private string suitableformouthmaskField;

        private string suitableforchristmasbaublesField;

        private string depthField;

        private string typestorageunitField;

        private string watertightField;

        private string typeoforganizerField;

        private string kindofcombField;

        private string typehaircolorField;

        private string substancehairdyeField;

        private string includesinnerpocketField;

        private string typeshoulderstrapField;

        private string typeofbagField;

        private string typelockingmechanismField;

        private string numberoftanksField;

        private string manualorautomaticField;

        private string placementField;

        private string styleField;

        private string totalnumberofrazorbladesField;

        private string includingseparatebladesField;

        private string typeofrazorField;

        private string typeofcandleField;

        private string automaticswitchoffField;

        private string overheatprotectionField;

        private string typeofselfcaremedicineField;

        private string typeofcandleholderField;

        private string memoryfunctionField;

        private string maximumdosageField;

        private string rvgnumberField;

        private string kindofscissorsField;

        private string kindofhairaccessoryField;

        private string withmirrorormirrorcabinetField;

        private string integratedshelfField;

        private string withmotionsensorField;

        private string typeofjugField;

        private string bathroomaccessoryField;

        private string batterycodeField;

        private string kindofdrillField;

        private string electricField;

        private string comfortersizeField;

        private string dimensionsField;

        private string hoselengthField;

        private string ironfreeField;

        private string suitablefordryerField;

        private string widthpillowcaseField;

        private string numberofpillowcasesField;

        private string washinginstructionsField;

        private string typeoftuckinstripField;

        private string typeofpowersupplyField;

        private string weatherproofField;

        private string barbecueaccessoryField;

        private string firelighterField;

        private string percentageofhexaminec6h12n4Field;

        private string typeofforkField;

        private string includingcoverField;

        private string batterytechnologyField;

        private string diametercmField;

        private string typeofheatsourceField;

        private string nonstickcoatingField;

        private string numberofpansField;

        private string typeofcookwareField;

        private string suitablefortypeheatsourceField;

        private string typeofwallstickerField;

        private string peelertypeField;

        private string cuttertypeField;

        private string typeofspoonField;

        private string fragileField;

        private string bluetoothField;

        private string suitablefornonstickField;

        private string setField;

        private string typeofspatulaField;

        private string flexibleField;

        private string includingslotField;

        private string typeofbarbecuetoolField;

        private string includinghandleField;

        private string partythemeField;

        private string includinglampField;

        private string liningslipperField;

        private string slippermodelField;

        private string shoeoccasionField;

        private string optionsforshoesField;

        private string heelheightField;

        private string materialinsoleField;

        private string materialsolefootwearField;

        private string materialliningField;

        private string colourinnerliningField;

        private string colouroutsidesoleField;

        private string kindofbabyroomaccessoryField;

        private string weighingmeasuringField;

        private string kindofworkglovesField;

        private string typeofpetField;

        private string barbecuetypeField;

        private string indicatorField;

        private string barbecueoptionsField;

        private string includinggrilleField;

        private string includingthermometerField;

        private string includingsideburnerField;

        private string numberofburnersField;

        private string suitableforlocationField;

        private string includingsideshelfField;

        private string kindofcharcoalbarbecueField;

        private string includingundercarriageField;

        private string includinghoseField;

        private string includingremovableashpanField;

        private string diametergrillingsurfaceField;

        private string elementsbarbecueutensilsField;

        private string numberofpersonsField;

        private string laundryaccessoryField;

        private string suspensionmethodbathroomField;

        private string typebathroomrackField;

        private string numberoffloorsField;

        private string storagetypeField;

        private string typeofcoatrackField;

        private string numberofrodsField;

        private string colourlightField;

        private string walldecorationField;

        private string typeofmirrorField;

        private string pileheightField;

        private string especiallyfornuseryField;

        private string pileField;

        private string customrugField;

        private string pestcontrolagainstField;

        private string withlampshadeField;

        private string numberofcolorslightField;

        private string typefloorlampField;

        private string withadjustablereadingarmField;

        private string wearingtypeField;

        private string withcollectorField;

        private string typeofleafpickupField;

        private string withnosewheelField;

        private string withshreddingfunctionField;

        private string typeofclockField;

        private string livingthemeField;

        private string silentclockworkField;

        private string hourindicationField;

        private string radiocontrolledtimeField;

        private string typeofwatersyringeField;

        private string typeofsculptureField;

        private string wateringpartField;

        private string typeofbarbecuecleaningField;

        private string growingsupplyField;

        private string typeofhairsField;

        private string dishwashingproductField;

        private string bendableField;

        private string typeoffloorField;

        private string suitableforgardencombisystemField;

        private string typeofcleaningagentField;

        private string photoformatField;

        private string numberofphotosField;

        private string typeofphotoframeField;

        private string photosizewidthField;

        private string photosizelengthField;

        private string includingpassepartoutField;

        private string shapephotoframeField;

        private string suitableforField;

        private string typeofbowlplateField;

        private string typeofsprinklerField;

        private string typeofkitchentextilesField;

        private string toiletaccessoryField;

        private string typeofdinnerknifeField;

        private string typeofkitchenknifeField;

        private string externaldimmerField;

        private string sensortypeField;

        private string bladediameterField;

        private string withvalveField;

        private string typeoftowelholderField;

        private string cigaretteaccessoryField;

        private string typeoffloorwipeField;

        private string moptypeField;

        private string typeoffloorwipersystemField;

        private string floorwipersetField;

        private string includingframeField;

        private string windowdecorationField;

        private string cabinettypeField;

        private string dooraccessoryField;

        private string bakingaccessoryField;

        private string stylecontainerField;

        private string typeofweedremoverField;

        private string insidedepthField;

        private string insidewidthField;

        private string typeofplateField;

        private string sawingtooltypeField;

        private string typeofstorageboxField;

        private string typeofwastebinField;

        private string numberjettypeshandshowerField;

        private string equippedwithledlightsField;

        private string typeshowerheadField;

        private string diameterhandshowerField;

        private string includessoapdishField;

        private string fixingbracketsadjustableinheightField;

        private string showerexecutionField;

        private string craneversionField;












































































































































































































































        private string typeofnumberrecognitionField;

        private string maximumnumberofhandsetsField;

        private string illuminateddisplayField;

        private string illuminatedkeysField;

        private string coolwallField;

        private string includescookbookField;

        private string temperaturesettingsField;

        private string warningsignalField;

        private string serviceField;

        private string waferformField;

        private string numberwafflesField;

        private string kindofcupormugField;

        private string typeofdeskField;

        private string optionsdeskField;

        private string typeofstatueorfigureField;

        private string introductionmonthField;

        private string cocktailaccessoryField;

        private string airfunctionField;

        private string lamppartField;

        private string itemsofclothingperhangerField;

        private string suitableforthetypeofclothingField;

        private string kindofhookField;

        private string criField;

        private string armrestheightField;

        private string elementstablewaresetField;

        private string overprintField;

        private string typeofsleeperField;

        private string comfortField;

        private string memorycardtypeField;

        private string memorycardcapacityField;

        private string adjustableinlengthField;

        private string occasionallyclickableseatField;

        private string materialtoiletseatField;

        private string withreducerField;

        private string toiletformField;

        private string universallyapplicableField;

        private string typeofweatherinstrumentField;

        private string scrollwheelField;

        private string mouseshapeField;

        private string mouseoperationField;

        private string suitableforoperatingsystemField;

        private string adjustablepositionsField;

        private string spaceforcomputerkeyboardField;

        private string antiradiationField;

        private string typeofcaseField;

        private string protectionsideField;

        private string icecrusherField;

        private string housingmaterialField;

        private string typefryerField;

        private string numberfryingbasketsField;

        private string antiodorField;

        private string maximumtemperatureField;

        private string fonduepantypeField;

        private string canmaterialField;

        private string formwaterductField;

        private string somesandwichesField;

        private string tostiformField;

        private string cooltouchhandleField;

        private string completedindicationField;

        private string removablefatcollectorField;

        private string antiadhesiveField;

        private string repairtypeField;

        private string mobileField;

        private string includingwindowsealingkitField;

        private string builtinordisplaceableField;

        private string conditioningtypeField;

        private string movableField;

        private string coolingcapacitybtuField;

        private string diameterdrainpipeField;

        private string airconditioningfilterField;

        private string adjustablethermostatField;

        private string maximumnoiseField;

        private string aircleaningfunctionField;

        private string suitablefornumberofcubicmetersField;

        private string domoticaplatformField;

        private string suitableforchristmastreeField;

        private string especiallyforchristmasField;

        private string pestcontrolField;

        private string typeofclingfilmbagsField;

        private string withpineconedecorationField;

        private string withsnowdecorationField;

        private string typeofhandlehandlesField;

        private string withdrawstringclosureField;

        private string headphoneforField;

        private string typeofinputoutputField;

        private string kindofmicrophoneField;

        private string noisecancellingField;

        private string dressuppropsField;

        private string typeoffinishField;

        private string includinglightingField;

        private string includinghangersField;

        private string extendableField;

        private string candleburntimeField;

        private string suitablefortypeofmattressField;

        private string introductionyearField;

        private string kindofchristmashangerField;

        private string thicknessofnibField;

        private string inkcolourField;

        private string suitableforchargingbatterymodelField;

        private string numberofchargeablebatteriesField;

        private string typedecorationsnowField;

        private string interactiveField;

        private string typechristmasvillageField;

        private string lightingField;

        private string antidripField;

        private string numberofcupsatatimeField;

        private string runson12voltField;

        private string warmingfunctionalityField;

        private string automaticdescalingField;

        private string removablewatertankField;

        private string anticalciumfilterField;

        private string typeofcoffeeField;

        private string adjustablecoffeequantityField;

        private string adjustablecoffeestrengthField;

        private string milkfrotherField;

        private string adjustablevolumeofwaterField;

        private string waterfilterField;

        private string waterlevelindicatorField;

        private string switchontimerField;

        private string cupwarmerField;

        private string aromacontrolField;

        private string adjustablegrindingdegreeField;

        private string coffeebeancontainerField;

        private string swingfilterField;

        private string latticeroofField;

        private string sunscreenField;

        private string withroofField;

        private string typeofoutdoorrunField;

        private string typeofrodentField;

        private string suitableforspacetoField;

        private string typealgaecontrolField;

        private string suitableforunderwaterField;

        private string pondmaintenanceField;

        private string lengthonrollField;

        private string typeshowerseatField;

        private string minimumlengthField;

        private string maximumlengthField;

        private string pondconstructionField;

        private string typeofstairField;

        private string productlengthfoldedinField;

        private string positioncornersofaField;

        private string withsleepfunctionField;

        private string seatingcomfortField;

        private string typeofsofaField;

        private string loungesettypeField;

        private string materialwallbarField;

        private string packsizeField;

        private string materialtentpolesField;

        private string maxworkingheigthField;

        private string typecakemakerField;

        private string placementofpatioheaterField;

        private string typeofblanketField;

        private string hdmioutputsField;

        private string numberopticaloutputsField;

        private string playingField;

        private string decoderformatField;

        private string includesamplifierField;

        private string smarttvField;

        private string typetoysmakeupField;

        private string cabledisconnectableField;

        private string dressingtableField;

        private string typeofthermosflaskField;

        private string doublewalledField;

        private string heelshapeField;

        private string hammocktypeField;

        private string greaserepellentField;

        private string fingersensitiveField;

        private string typeofworkglovesField;

        private string coldresistantField;

        private string abrasionresistantField;

        private string cutresistantField;

        private string heatresistantField;

        private string headphonejackField;

        private string typeofradioField;

        private string receptionofradioField;

        private string kindofnoseField;

        private string safetyclassField;

        private string shoeheightField;

        private string fullyreflectiveField;

        private string thermoField;

        private string includesradioreceptionField;

        private string helmetmountField;

        private string snrvalueField;

        private string includingmicrophoneField;

        private string controlaudioField;

        private string splashproofField;

        private string voicecontrolField;

        private string turnableearcupsField;

        private string pumpcapacityField;

        private string powderfreeField;

        private string europeanstandardField;

        private string latexfreeField;

        private string typeofuseField;

        private string biodegradableField;

        private string kindofpatiofurniturepillowField;

        private string withintegratedbatteryField;

        private string withscreenprotectorField;

        private string withwindowField;

        private string degreeoffallprotectionField;

        private string includingautowakefunctionField;

        private string coverprintField;

        private string heatingcapacityField;

        private string typerodField;

        private string withbatteryField;

        private string numberofbatteriesrequiredField;

        private string tubediameterField;

        private string withrainsuncoverField;

        private string thicknesssoleField;

        private string sleevelengthinmillimetersField;

        private string typetoiletaccessoryField;

        private string typeoflaundryField;

        private string numberofwashesField;

        private string kindofmailboxField;

        private string numberofpillowsField;

        private string lockbuttonField;

        private string typeofmeasuringtapeField;

        private string suitableforsandingmachineField;

        private string grainField;

        private string typeoffoilField;

        private string protectiveField;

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

        private string includesmixaccessoryField;

        private string turbofeatureField;

        private string materialstandField;

        private string includingdirectoutletField;

        private string removablestandField;

        private string storageaccessoriesField;

        private string jawwidthField;

        private string measuringrangeField;

        private string accuracyofmeasurementField;

        private string maximumcarryingcapacityField;

        private string tilethicknessField;

        private string maximumcuttingdepthField;

        private string dustextractionField;

        private string typemillingmachineField;

        private string batteryplatformField;

        private string typecarafeField;

        private string contentwatertankField;

        private string automaticwaterdosageField;

        private string suitableforcoffeesystemField;

        private string suitableforsoyoralmondmilkField;

        private string onetouchcoffeespecialtiesField;

        private string serveshotwaterField;

        private string descalingwarningField;

        private string standbytuningField;

        private string numberofprogramsField;

        private string lightweightField;

        private string ergonomichandleField;

        private string manualField;

        private string typewirelessheadsetconnectionField;

        private string kindofheadphoneField;

        private string typeofplayfigureField;

        private string colordisplayField;

        private string backlightField;

        private string typeofcalculatorField;

        private string suitableforexamField;

        private string withintegratedprinterField;

        private string withhoodField;

        private string playgroundequipmentpartsField;

        private string suitableforoutdoorField;

        private string torchtypeField;

        private string collapsiblechairsField;

        private string ponddecorationField;

        private string lengthironingboardField;

        private string irontypeField;

        private string optionsironingboardField;

        private string widthironingboardField;

        private string flashlightfunctionField;

        private string kindofseedField;

        private string seedtimeField;

        private string palmrestField;

        private string typemousepadField;

        private string typeofbeakerField;

        private string includinginstallationField;

        private string stackablechairsField;

        private string materialsharpeningsectionField;

        private string typeofknifesharpenerField;

        private string numberoffunctionsField;

        private string camerafilterdiameterField;

        private string kindofcamerafilterField;

        private string suitableforcameratypeField;

        private string suitableforlightboxField;

        private string guidenumberflashField;

        private string typeofflashField;

        private string dynamicorcapacitorField;

        private string typeprofessionalmicrophoneField;

        private string techniquestudiolampField;

        private string typeofwindshieldField;

        private string camerabagmodelField;

        private string maximumnumberofpagesField;

        private string sizehandluggageField;

        private string hardcaseorsoftcaseField;

        private string thenumberofwheelsField;

        private string typeofwheelsField;

        private string includinglockField;

        private string typeofsuitcaseField;

        private string typeofsettinglampField;

        private string studiobackgroundtypeField;

        private string usestudiolampField;

        private string substitstructurelightingtypeField;

        private string suitablefornumberoflensesField;

        private string emarkField;

        private string mountinglengthField;

        private string mountingwidthField;

        private string carryingcapacityField;

        private string kindofchildrencutleryField;

        private string blanketsizeField;

        private string widthsleeperField;

        private string numberofproductsperpackageField;

        private string kindofhobbyField;

        private string withprotectiveinnerlayerField;

        private string qualitylabelField;

        private string sportsskippingropeField;

        private string suitablefornumberofcardsField;

        private string suitablefortypeofstaplerField;

        private string inkrefilltypeField;

        private string rangegaugeField;

        private string withselfadhesivestripField;

        private string typeofservingbowlField;

        private string numberofgrindingholesField;

        private string pencilsharpenersuitableforField;

        private string withcoverField;

        private string withpencilholderField;

        private string includingsunroofField;

        private string typechristmasgarlandField;

        private string pendulumlengthField;

        private string kindofchalkField;

        private string numberbuttonsField;

        private string gametypeField;

        private string gameeditionField;

        private string numberofperforationholesField;

        private string penciltipthicknessinmmField;

        private string typeledstripaccessoryField;

        private string withdinnertrayField;

        private string includingseatreducerField;

        private string heightadjustablebottomField;

        private string arisefunctionField;

        private string typetoiletbrushField;

        private string includingumbrellaField;

        private string includingseatField;

        private string numberofsteamdishesField;

        private string labelonbackField;

        private string mountingdepthField;

        private string minworkingheightField;

        private string maxworkingheightField;

        private string mainmaterialField;

        private string submaterialField;

        private string openorclosedclosetField;

        private string kindofdoorField;

        private string includesdrawersField;

        private string includinglegsField;

        private string numberoflightbulbsField;

        private string numberofbranchesField;

        private string typeofinsertioncoverField;

        private string includesfoldingbracketField;

        private string includingstabilitybeamField;

        private string includingtoprollersField;

        private string maximumstandingheightField;

        private string kindofladderField;

        private string typeblenderField;

        private string bladesshavingField;

        private string materialjarField;

        private string cuisinemachineField;

        private string numberoffaucetholesField;

        private string withoverflowField;

        private string typeofcocktailglassField;

        private string handblownField;

        private string typeofwineglassField;

        private string materialheelsurfaceField;

        private string typingspeedField;

        private string typeofplaysetsField;

        private string remotecontroltypeField;

        private string wirelesscameracouplingField;

        private string swivelheadtowardsField;

        private string tripodsocketField;

        private string numberofshuttersField;

        private string typeoftabletextilesField;

        private string typeofchristmasdecorationField;

        private string suitablefortypecountryField;

        private string funpillowsField;

        private string lengthofdryField;

        private string includinghookforclotheshangersField;

        private string afassistlightField;

        private string golfshafttypeField;

        private string includinghockerField;

        private string diameterpantopsideField;

        private string kindofpanField;

        private string numberofeggsField;

        private string adjustableboilednessField;

        private string tostiterminalField;

        private string toastliftField;

        private string defrostfunctionField;

        private string suitableformanychipsField;

        private string includingteafilterField;

        private string includingknifeblockField;

        private string softstartField;

        private string readdisplayField;

        private string lightdirectionField;

        private string suitablefortypeofbottlesField;

        private string includedaccessoriesField;

        private string removableplatesField;


        private string typeofdrinkingbagaccessoryField;

        private string sleepingbaglengthField;

        private string sleepingbagwidthField;

        private string maximumbodyheightField;

        private string sleepingbagtypeField;

        private string linkableField;

        private string positionofzipperField;

        private string usemosquitonetField;

        private string typeofcampingchairField;

        private string includingheadrestField;

        private string optionsforsportshoesField;

        private string modelclothingField;

        private string clothinglengthindicationField;

        private string removablesoleField;

        private string thermolengthtrousersField;

        private string fitthermalpantsField;

        private string operatingtemperatureField;

        private string hardwarecolorField;

        private string builtinpumpField;

        private string seasonalindicationField;

        private string collarshapeField;

        private string materialouterfabricField;

        private string blackoutField;

        private string typevestField;

        private string jeanswaistsizeField;

        private string includingneedletoinflateballsField;

        private string dampingpointField;

        private string shoewidthField;

        private string bootheightField;

        private string kindofrainbootsField;

        private string shaftheightField;

        private string shaftwidthField;

        private string selfinflatingField;

        private string dampingField;

        private string sizemenField;

        private string walkingpatternshoeField;

        private string modelshoeField;

        private string shoecategoryField;

        private string jeanslengthsizeField;

        private string sleepingbagweightField;

        private string comforttemperatureField;

        private string withstretchField;

        private string kindofpocketsField;

        private string sizechildrenField;

        private string sizeadultsunisexField;

        private string sizewomenField;

        private string withliningField;

        private string fabricconstructionField;

        private string pfasfreeField;

        private string includingshelfsField;

        private string includingbackwallField;

        private string materialclothField;

        private string kindofumbrellaField;

        private string foldablehandleField;

        private string opensautomaticallyField;

        private string typeprofileField;

        private string typeofinsulationField;

        private string optionsclosetField;

        private string heightfoldedField;

        private string widthfoldedField;

        private string collapseddepthField;

        private string includingropesField;

        private string includingpegsField;

        private string seamsField;

        private string optionsforsocksField;

        private string typeofcollarField;

        private string typesockField;

        private string giftsetField;

        private string shaftlengthField;

        private string material3Field;

        private string percentagematerial3Field;

        private string amountofclosedsidesField;

        private string usagepartytentField;

        private string typeofpartytentField;

        private string dustproofField;

        private string coatingtypeField;

        private string typebinocularsField;

        private string typebinocularsglassField;

        private string magnificationbinocularsField;

        private string nightmodeField;

        private string foldableeyepieceField;

        private string opticaldesignField;

        private string twilightfactorField;

        private string theaterbinocularsField;

        private string glassprismField;

        private string includesdioptercorrectionField;

        private string illuminationField;

        private string materialbodyField;

        private string gasfilledField;

        private string exitpupilField;

        private string phasecoatingField;

        private string magnificationField;

        private string focussystemField;

        private string diameterlensField;

        private string applicationbinocularsField;

        private string closestfocusingdistanceField;

        private string numberofeyepiecesField;

        private string includingdigitalcompassField;

        private string withlcdscreenField;

        private string minimummagnificationField;

        private string lensdiameterField;

        private string suitablefortypeofobservationField;

        private string numberofsuppliedeyepiecesField;

        private string typeoftelescopeField;

        private string tablemodelField;

        private string typeoftelescopemountField;

        private string usersegmentField;

        private string focallengthField;

        private string apertureratioField;

        private string telescopeoptionsField;

        private string occasionfashionField;

        private string withdetachablehoodField;

        private string popupField;

        private string numberoflensesincludedField;

        private string includingcrosstableField;

        private string abilitytoconnectcameraField;

        private string applicationmicroscopeField;

        private string typemicroscopeField;

        private string typeoftelescopeaccessoireField;

        private string diameterapertureField;

        private string typeofmicroscopeaccessoireField;

        private string optionssocksField;

        private string moistureabsorbentField;

        private string medicalField;

        private string withheelsField;

        private string heeltypeField;

        private string typeofsandalsField;

        private string shapeshoenoseField;

        private string kindofcoolingtechniqueField;

        private string kindofcoolboxField;

        private string solarenergyField;

        private string withventopeningsField;

        private string stretchField;

        private string materialouterlayergloveField;

        private string typeofskiglovesField;

        private string insoletypeField;

        private string kindofpantsField;

        private string fitwintercoatField;

        private string closurewintercoatField;

        private string materialouterlayerskijacketField;

        private string liningwintercoatField;

        private string skipassholderField;

        private string withinnersleeveField;

        private string withthumbholeField;

        private string snowcatcherField;

        private string detachablehoodField;

        private string typewintercoatField;

        private string levelField;

        private string stuffingmaterialclothingField;

        private string technologyField;

        private string typeofsleeveField;

        private string forprofessionaluseField;

        private string steeltypeField;

        private string bladeshapeField;

        private string bladethicknessField;

        private string hardnesssteelField;

        private string heightbladeField;

        private string lengthbladeField;

        private string cutField;

        private string typeofcutField;

        private string includingsheathField;

        private string lengthknifehandleField;

        private string materialknifehandleField;

        private string materialbladeField;

        private string materialflightsField;

        private string byfootField;

        private string headcircumferenceskihelmField;

        private string includingaudioconnectionField;

        private string typehatField;

        private string agpsField;

        private string numberofcardslotsField;

        private string dualsimField;

        private string flashField;

        private string includingfrontcameraField;

        private string includingemergencybuttonField;

        private string includingsimField;

        private string communicationstandardField;

        private string operatingsystemField;

        private string storagecapacityField;

        private string unlockedField;

        private string typesimField;

        private string typehandlingField;

        private string wifiField;

        private string cameraField;

        private string shockresitanceField;

        private string waistheightField;

        private string typesweaterField;

        private string volumeofpackField;

        private string typeofsoleField;

        private string typeofgloveField;

        private string rotatable360degreesField;

        private string includingpicturebuttonField;

        private string withwriststrapField;

        private string maximumadjustablelengthField;

        private string fitmenField;

        private string fitwomenField;

        private string withvacuumsuctionField;

        private string kindofcoolboxconnectionField;

        private string kindofshirtField;

        private string kindofbeltField;

        private string beltwidthField;

        private string cuffsizeField;

        private string suitablefortypeofknifeField;

        private string runningjacketmaterialField;

        private string withdetachablestrapField;

        private string withrfidtechnologyField;

        private string modelwalletField;

        private string materialtentField;

        private string withremovablesidesField;

        private string materialgogglesField;

        private string materialparasolecanvasField;

        private string materialparasolepoleField;

        private string optionsparasolepoleField;

        private string withcompartmentsField;

        private string ledindicatorField;

        private string backventilationField;

        private string adjustablebackpieceField;

        private string includingstoragecaseField;

        private string includingdustcapField;

        private string withfineandcoarseadjustmentField;

        private string suppliedmicroscopeaccessoriesField;

        private string digitalField;

        private string typeofbedField;

        private string typeofmattressField;

        private string optionsbedField;

        private string includingmattressField;

        private string maximumbedheightField;

        private string typeofexternalmemoryField;

        private string numberofmegapixelsField;

        private string videoresolutionField;

        private string thicknessresistancebandField;

        private string suitableforgoproaccessoriesField;

        private string microphoneconnectionField;

        private string vloggingcameraField;

        private string rotatablescreenField;

        private string numberofscreensField;

        private string slowmotionField;

        private string removablebatteryField;

        private string photofeatureField;

        private string timelapsefunctionField;

        private string imagestabilizationField;

        private string kindofjacketField;

        private string pantsoptionsField;

        private string lcddisplayField;

        private string deliveredasField;

        private string kindofnumberField;

        private string kindofletterField;

        private string kindofballoonField;

        private string includingponyField;

        private string hairwigField;

        private string hairlengthField;

        private string hairmodelField;

        private string kindofdressupheadgearField;

        private string kindofdressupclothingField;

        private string dressupasField;

        private string typeofchristmasaccessoryField;

        private string withstuffingField;

        private string kindofmakeupField;

        private string typeofchristmasclothesField;

        private string typeofhandoutgiftField;

        private string drinkingstrawoptionsField;

        private string suitableforboatField;

        private string countriesField;

        private string typeofgiftboxField;

        private string agethemeField;

        private string numberofmetersperroleField;

        private string handlesField;

        private string applicationinflatablefigureapplicationField;

        private string kindofinflationfigureField;

        private string typelightcurtainField;

        private string typeofmarkertapeField;

        private string typeofconstructionpaperField;

        private string includedfiguresField;

        private string typeofnativitysceneField;

        private string typeofdmxconnectionField;

        private string dmxField;

        private string directionofsmokeField;

        private string typeofsmokemachineField;

        private string warmuptimeField;

        private string moneyboxfeaturesField;

        private string moneyboxthemeField;

        private string typeofnaildecoratingtoolField;

        private string suitablefornumberofballoonsField;

        private string materialsportleggingsField;

        private string toysoftheyearField;

        private string kindofhobbydecorationobjectField;

        private string lifestageanimalField;

        private string sizehaltersField;

        private string kindofhorseblanketField;

        private string suitableforrunningField;

        private string antipullField;

        private string sizeofanimalbreedField;

        private string minimumadjustablelengthField;

        private string collartypeField;

        private string typeofleashField;

        private string typeofanimaltoysField;

        private string antigobbleField;

        private string designcatField;

        private string biglitterboxField;

        private string withsieveField;

        private string typeoflitterboxField;

        private string selfcleaningField;

        private string suitableforbenchField;

        private string numberofproductsinconsumerunitField;

        private string typeofveterinarymedicinalproductField;

        private string withhouseField;

        private string includeshammockField;

        private string numberofsleepingplacesField;

        private string removablepillowField;

        private string placementdoorField;

        private string optionsbencheField;

        private string numberofdoorsField;

        private string suitableforsaltwaterField;

        private string typeofaquariumdecorationField;

        private string sinkingorfloatingfoodField;

        private string suitableforsizefishField;

        private string specialnutritionalField;

        private string typeofwaterField;

        private string typeofaerationField;

        private string suitableforaquariumsizeField;

        private string numberoflitersperhourField;

        private string typeofcoatconditionerField;

        private string suitablefortypeofanimalhairField;

        private string typeofinsidecageField;

        private string iataField;

        private string animalchestsizeField;

        private string adjustablecombsField;

        private string typeofcorrectionField;

        private string includingbunnypenField;

        private string typeoffiltermaterialField;

        private string typeoffiltrationField;

        private string typeofpetclothingField;

        private string suitablefornumberoflitersField;

        private string typeofgroundcoverField;

        private string closingcatflapField;

        private string typeofanimalmatField;

        private string typeofaquariumField;

        private string completeaquariumsetField;

        private string includingaquariumfurnitureField;

        private string aquariumaccessoriesField;

        private string clumpformingField;

        private string removableinteriorField;

        private string typeoftoilettrainingField;

        private string dogweightField;

        private string weightcatField;

        private string typeofantifleaandtickField;

        private string kindofantiflyandinsectField;

        private string surfacerabbithutchField;

        private string mountingonatypeofmaterialField;

        private string suitableforpondfishField;

        private string typeofbirdField;

        private string typeofoutdoorbirdfoodField;

        private string applicationsnackField;

        private string typeanimalssnackField;

        private string tasteanimalfeedField;

        private string typeofreptileField;

        private string frozenfoodField;

        private string grainfreeField;

        private string typeanimalsupplementField;

        private string typeofaquariummeterField;

        private string typeofantistressagentField;

        private string withtasteField;

        private string controloftypeofwormField;

        private string typeofpumpField;

        private string featuresfeedField;

        private string typeofhoofcareField;

        private string typeofsaddleField;

        private string sizehorseblanketField;

        private string plushrearprotectionstripField;

        private string shuttlespeedField;

        private string numberofshuttlesField;

        private string typeofshuttleField;

        private string modelsportsclothingField;

        private string typeofmartialartField;

        private string boxinggloveweightsizeField;

        private string kindofcombatsportgloveField;

        private string typeofdartpointField;

        private string kindofdartboardField;

        private string weightdartarrowField;

        private string materialdartField;

        private string includingballsField;

        private string rubberthicknessbatField;

        private string shaftmaterialField;

        private string diameterofwheelsField;

        private string abecspecificationField;

        private string typeofskatesField;

        private string wheelhardnessField;

        private string typeofinlineskateshoeField;

        private string closingskatesField;

        private string typerollerskateField;

        private string groundField;

        private string sticklengthField;

        private string numberofballsField;

        private string stretchedField;

        private string typeofplayerField;

        private string flexibilityracketField;

        private string shapeofheadField;

        private string balanceclassField;

        private string maximumresistancebandField;

        private string typeresistancebandField;

        private string curvatureField;

        private string typeskatingField;

        private string skatematerialField;

        private string kindofscarfField;

        private string kindofglovesField;

        private string ventilationField;

        private string removableearpadsField;

        private string includinggogglesField;

        private string includingsightField;

        private string helmetconstructionField;

        private string materialskisocksField;

        private string optionsskisocksField;

        private string supportField;

        private string batincludedField;

        private string typeoffasteningField;

        private string typeboardmemberField;

        private string typeskatepartField;

        private string gymnasticsmatField;

        private string typeoffitnessmatField;

        private string adjustableweightField;

        private string bodypartField;

        private string bodysideField;

        private string useorapplicationField;

        private string patellastrapField;















































































































































































































































        private string kindofyarnField;

        private string modelrailroadingcontrollerField;

        private string typerailwaypowersystemField;

        private string scalemodelrailroadField;

        private string typepaintField;

        private string ropelengthField;

        private string typeswingField;

        private string swingseattypeField;

        private string adjustablebottomheightField;

        private string typeoutdoortoyvehicleaccessoryField;

        private string suitableforoutdoortypetoyvehicleField;

        private string coolingfunctionField;

        private string modelrailwayeraField;

        private string kindoffidgetField;

        private string equippedwithledlightingField;

        private string typesingleboardcomputerField;

        private string openingmechanismField;

        private string includingchangingtableField;

        private string includingmagnetField;

        private string includingpickuphookField;

        private string includingnumberoffurnitureField;

        private string fishingrodtypeField;

        private string kindoffishField;

        private string externalmemoryslotField;

        private string typeofscreenField;

        private string typeofvrglassesField;

        private string integratedspeakersField;

        private string gameplatformField;

        private string autofollowField;

        private string altitudeholdField;

        private string noflyzoneField;

        private string obstacleavoidanceField;

        private string presettricksField;

        private string throwandgoField;

        private string includingnumberofdollsField;

        private string rangestepField;

        private string numberofchargesField;

        private string needlethicknessField;

        private string typeofbroomField;

        private string numberofusbcportsField;

        private string targetmaterialField;

        private string typeclosuretrampolinenetField;

        private string paintedorunpaintedField;

        private string numberofusb20portsField;

        private string numberofrcaconnectionsField;

        private string totaloutputpowerField;

        private string tricycleoptionsField;

        private string convertibleField;

        private string kindofentertainmentmachineField;

        private string kindofplaysetdecorationField;

        private string themeschoolsuppliesField;

        private string numberofusb30portsusb31gen1typeaField;

        private string numberofusb31portsField;

        private string modelmakingscaleField;

        private string suitableforkindofdrinkField;

        private string liningField;

        private string sledoptionsField;

        private string typesledField;

        private string suitableformattressoflengthField;

        private string numberofminifiguresField;

    }
}
