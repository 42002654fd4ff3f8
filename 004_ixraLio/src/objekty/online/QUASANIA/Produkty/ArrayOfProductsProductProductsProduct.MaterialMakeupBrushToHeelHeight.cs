/*
 * Maps a long list of optional product attribute elements in the product XML onto string
 * properties of the product class. Each property is a plain get/set pair over its own backing
 * field. XmlSerializer uses the XmlElement attributes for both directions: when reading, the text
 * of each matching child element is stored unchanged; when writing, each non-null value becomes an
 * element again. No value is parsed, so counts, sizes, percentages and yes/no flags all stay text.
 * Most element names equal the property name; the few XML names that contain hyphens, which C#
 * identifiers cannot hold, are given explicitly.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.QUASANIA.Produkty;

public partial class ArrayOfProductsProductProductsProduct
{
	/// <summary>
	/// Form = Unqualified makes XmlSerializer read and write this element without a namespace,
	/// whatever namespace the enclosing element uses. With no name argument, the element name is
	/// the property name, so the input must contain &lt;materialmakeupbrush&gt; in exactly this
	/// lower-case spelling.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string materialmakeupbrush
	{
		get
		{
			// Returns null when the element never appeared in the input, because the string field
			// keeps its default. An element that is present but empty gives an empty string
			// instead, so callers must tell null and "" apart if that difference matters.
			return materialmakeupbrushField;
		}
		set
		{
			// Stores the incoming text exactly as given, with no trimming, case change or check
			// against a list of allowed values. Leading or trailing whitespace in the XML text
			// therefore reaches callers unchanged.
			materialmakeupbrushField = value;
		}
	}

	/// <summary>
	/// When this property is null, XmlSerializer writes no element for it, so an element that was
	/// absent on reading stays absent after a round trip. An empty string is written as an empty
	/// element, which reads back as "" and not null.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typebrushcutting
	{
		get
		{
			return typebrushcuttingField;
		}
		set
		{
			typebrushcuttingField = value;
		}
	}

	/// <summary>
	/// The XML name contains a hyphen, so it is passed explicitly: &lt;typemake-upbrush&gt; fills
	/// this property. Renaming the property leaves the XML untouched, but editing the string stops
	/// existing documents from binding here.
	/// </summary>
	[XmlElement("typemake-upbrush", Form = XmlSchemaForm.Unqualified)]
	public string typemakeupbrush
	{
		get
		{
			return typemakeupbrushField;
		}
		set
		{
			typemakeupbrushField = value;
		}
	}

	/// <summary>
	/// The capacity is kept as raw text, so a value such as "50 ml" loads whole. Any number or unit
	/// has to be split out by the code that reads the property.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string capacityperdispenser
	{
		get
		{
			return capacityperdispenserField;
		}
		set
		{
			capacityperdispenserField = value;
		}
	}

	/// <summary>
	/// No scale is enforced on this level. "3" and "strong" both load, and comparing two values
	/// compares text, not strength.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string holdlevel
	{
		get
		{
			return holdlevelField;
		}
		set
		{
			holdlevelField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string substanceofshavingagent
	{
		get
		{
			return substanceofshavingagentField;
		}
		set
		{
			substanceofshavingagentField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string functioning
	{
		get
		{
			return functioningField;
		}
		set
		{
			functioningField = value;
		}
	}

	/// <summary>
	/// This yes/no style attribute stays a string. "yes", "Yes" and "true" all load as different
	/// values, and none of them is turned into a bool.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string forface
	{
		get
		{
			return forfaceField;
		}
		set
		{
			forfaceField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string effecteyepencil
	{
		get
		{
			return effecteyepencilField;
		}
		set
		{
			effecteyepencilField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string effectconcealer
	{
		get
		{
			return effectconcealerField;
		}
		set
		{
			effectconcealerField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofeyelashproduct
	{
		get
		{
			return typeofeyelashproductField;
		}
		set
		{
			typeofeyelashproductField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofeyebrowgel
	{
		get
		{
			return typeofeyebrowgelField;
		}
		set
		{
			typeofeyebrowgelField = value;
		}
	}

	/// <summary>
	/// Setting one property never touches another. A single product can therefore carry eyebrow,
	/// toothbrush and cookware attributes at the same time, and nothing here checks that they fit
	/// the product's category.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeeyebrowpencildispenser
	{
		get
		{
			return typeeyebrowpencildispenserField;
		}
		set
		{
			typeeyebrowpencildispenserField = value;
		}
	}

	/// <summary>
	/// This flag is text, not a bool. XmlSerializer does not check it against xs:boolean, so any
	/// wording in the element is accepted.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string withmagnifyingeffect
	{
		get
		{
			return withmagnifyingeffectField;
		}
		set
		{
			withmagnifyingeffectField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string dimmablelight
	{
		get
		{
			return dimmablelightField;
		}
		set
		{
			dimmablelightField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeoffixingmirror
	{
		get
		{
			return typeoffixingmirrorField;
		}
		set
		{
			typeoffixingmirrorField = value;
		}
	}

	/// <summary>
	/// The element name and the property name are the same here. Renaming this property would also
	/// rename the XML element it binds to, and existing documents would silently stop filling it.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string lampsincluded
	{
		get
		{
			return lampsincludedField;
		}
		set
		{
			lampsincludedField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string materialeyebrowbrush
	{
		get
		{
			return materialeyebrowbrushField;
		}
		set
		{
			materialeyebrowbrushField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofeyebrowtool
	{
		get
		{
			return typeofeyebrowtoolField;
		}
		set
		{
			typeofeyebrowtoolField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string effectmascara
	{
		get
		{
			return effectmascaraField;
		}
		set
		{
			effectmascaraField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string mascaraprimer
	{
		get
		{
			return mascaraprimerField;
		}
		set
		{
			mascaraprimerField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofmascarabrush
	{
		get
		{
			return typeofmascarabrushField;
		}
		set
		{
			typeofmascarabrushField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string eyebrowpalette
	{
		get
		{
			return eyebrowpaletteField;
		}
		set
		{
			eyebrowpaletteField = value;
		}
	}

	/// <summary>
	/// XmlSerializer binds an element only by its exact name. &lt;effect&gt; fills this generic
	/// property alone and never feeds effectmascara, effectconcealer or the other specific effect
	/// properties.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string effect
	{
		get
		{
			return effectField;
		}
		set
		{
			effectField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string primereffect
	{
		get
		{
			return primereffectField;
		}
		set
		{
			primereffectField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string eyelinereffect
	{
		get
		{
			return eyelinereffectField;
		}
		set
		{
			eyelinereffectField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofeyeliner
	{
		get
		{
			return typeofeyelinerField;
		}
		set
		{
			typeofeyelinerField = value;
		}
	}

	/// <summary>
	/// The hyphenated XML name &lt;quick-drying&gt; is mapped explicitly onto a property whose name
	/// has no hyphen.
	/// </summary>
	[XmlElement("quick-drying", Form = XmlSchemaForm.Unqualified)]
	public string quickdrying
	{
		get
		{
			return quickdryingField;
		}
		set
		{
			quickdryingField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofnailpolish
	{
		get
		{
			return typeofnailpolishField;
		}
		set
		{
			typeofnailpolishField = value;
		}
	}

	/// <summary>
	/// &lt;oxygen-permeable&gt; is bound through the explicit name. A document that spells it
	/// without the hyphen leaves this property null.
	/// </summary>
	[XmlElement("oxygen-permeable", Form = XmlSchemaForm.Unqualified)]
	public string oxygenpermeable
	{
		get
		{
			return oxygenpermeableField;
		}
		set
		{
			oxygenpermeableField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string ringtype
	{
		get
		{
			return ringtypeField;
		}
		set
		{
			ringtypeField = value;
		}
	}

	/// <summary>
	/// A ring size such as "54" or "7" stays a string. No unit or sizing system is applied, so
	/// sizes from different systems cannot be told apart here.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string ringsizejewelry
	{
		get
		{
			return ringsizejewelryField;
		}
		set
		{
			ringsizejewelryField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string colorstonepiercing
	{
		get
		{
			return colorstonepiercingField;
		}
		set
		{
			colorstonepiercingField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofjewelryholder
	{
		get
		{
			return typeofjewelryholderField;
		}
		set
		{
			typeofjewelryholderField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofprotection
	{
		get
		{
			return typeofprotectionField;
		}
		set
		{
			typeofprotectionField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string filterincluded
	{
		get
		{
			return filterincludedField;
		}
		set
		{
			filterincludedField = value;
		}
	}

	/// <summary>
	/// A count held as text means non-numeric content such as "two" does not make deserialization
	/// fail. Converting to a number, and handling that failure, is left to the consumer.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string numberoflayers
	{
		get
		{
			return numberoflayersField;
		}
		set
		{
			numberoflayersField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string dispensernailpolishremover
	{
		get
		{
			return dispensernailpolishremoverField;
		}
		set
		{
			dispensernailpolishremoverField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string suitableforartificialnails
	{
		get
		{
			return suitableforartificialnailsField;
		}
		set
		{
			suitableforartificialnailsField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string withacetone
	{
		get
		{
			return withacetoneField;
		}
		set
		{
			withacetoneField = value;
		}
	}

	/// <summary>
	/// The percentage is text, so "70%" and "70,5" both load. Sorting these values compares
	/// strings: "9" sorts after "70".
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string percentageofacetonec3h6o
	{
		get
		{
			return percentageofacetonec3h6oField;
		}
		set
		{
			percentageofacetonec3h6oField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofnailpolishremover
	{
		get
		{
			return typeofnailpolishremoverField;
		}
		set
		{
			typeofnailpolishremoverField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string effectnailpolish
	{
		get
		{
			return effectnailpolishField;
		}
		set
		{
			effectnailpolishField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofgelvarnish
	{
		get
		{
			return typeofgelvarnishField;
		}
		set
		{
			typeofgelvarnishField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string starterkit
	{
		get
		{
			return starterkitField;
		}
		set
		{
			starterkitField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string withfluoride
	{
		get
		{
			return withfluorideField;
		}
		set
		{
			withfluorideField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string achievableeffect
	{
		get
		{
			return achievableeffectField;
		}
		set
		{
			achievableeffectField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string withmenthol
	{
		get
		{
			return withmentholField;
		}
		set
		{
			withmentholField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string materialinnerlining
	{
		get
		{
			return materialinnerliningField;
		}
		set
		{
			materialinnerliningField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string refilling
	{
		get
		{
			return refillingField;
		}
		set
		{
			refillingField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string eyebroworeyelashpaint
	{
		get
		{
			return eyebroworeyelashpaintField;
		}
		set
		{
			eyebroworeyelashpaintField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofbathtoy
	{
		get
		{
			return typeofbathtoyField;
		}
		set
		{
			typeofbathtoyField = value;
		}
	}

	/// <summary>
	/// The element name uses "make-up" with a hyphen, unlike the property name, so the explicit
	/// name is what links &lt;materialmake-upsponge&gt; to this field.
	/// </summary>
	[XmlElement("materialmake-upsponge", Form = XmlSchemaForm.Unqualified)]
	public string materialmakeupsponge
	{
		get
		{
			return materialmakeupspongeField;
		}
		set
		{
			materialmakeupspongeField = value;
		}
	}

	/// <summary>
	/// Same hyphen mapping as the sponge material. &lt;shapemake-upsponge&gt; fills this property,
	/// and a hyphen-free spelling in the input would not.
	/// </summary>
	[XmlElement("shapemake-upsponge", Form = XmlSchemaForm.Unqualified)]
	public string shapemakeupsponge
	{
		get
		{
			return shapemakeupspongeField;
		}
		set
		{
			shapemakeupspongeField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string substancebathingagent
	{
		get
		{
			return substancebathingagentField;
		}
		set
		{
			substancebathingagentField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string powertypeoftoothbrush
	{
		get
		{
			return powertypeoftoothbrushField;
		}
		set
		{
			powertypeoftoothbrushField = value;
		}
	}

	/// <summary>
	/// &lt;smart&gt; and &lt;smartfeatures&gt; are separate elements with separate fields. A
	/// document can set either, both or neither, and neither value is derived from the other.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string smart
	{
		get
		{
			return smartField;
		}
		set
		{
			smartField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includedtoothbrushaccessories
	{
		get
		{
			return includedtoothbrushaccessoriesField;
		}
		set
		{
			includedtoothbrushaccessoriesField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includingflosser
	{
		get
		{
			return includingflosserField;
		}
		set
		{
			includingflosserField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string kindofcharger
	{
		get
		{
			return kindofchargerField;
		}
		set
		{
			kindofchargerField = value;
		}
	}

	/// <summary>
	/// The brush count is a string. An empty element gives "", and a value like "2+1" loads as is.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string numberofbrushesincluded
	{
		get
		{
			return numberofbrushesincludedField;
		}
		set
		{
			numberofbrushesincludedField = value;
		}
	}

	/// <summary>
	/// The handle count is independent of the brush count. No relation such as handles being no
	/// more than brushes is enforced.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string numberofhandlesincluded
	{
		get
		{
			return numberofhandlesincludedField;
		}
		set
		{
			numberofhandlesincludedField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string brushsensortoothbrush
	{
		get
		{
			return brushsensortoothbrushField;
		}
		set
		{
			brushsensortoothbrushField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeoftoothbrushtechnique
	{
		get
		{
			return typeoftoothbrushtechniqueField;
		}
		set
		{
			typeoftoothbrushtechniqueField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string smartfeatures
	{
		get
		{
			return smartfeaturesField;
		}
		set
		{
			smartfeaturesField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeoftimer
	{
		get
		{
			return typeoftimerField;
		}
		set
		{
			typeoftimerField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeoforganizer
	{
		get
		{
			return typeoforganizerField;
		}
		set
		{
			typeoforganizerField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string kindofcomb
	{
		get
		{
			return kindofcombField;
		}
		set
		{
			kindofcombField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typehaircolor
	{
		get
		{
			return typehaircolorField;
		}
		set
		{
			typehaircolorField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string substancehairdye
	{
		get
		{
			return substancehairdyeField;
		}
		set
		{
			substancehairdyeField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includesinnerpocket
	{
		get
		{
			return includesinnerpocketField;
		}
		set
		{
			includesinnerpocketField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeshoulderstrap
	{
		get
		{
			return typeshoulderstrapField;
		}
		set
		{
			typeshoulderstrapField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofbag
	{
		get
		{
			return typeofbagField;
		}
		set
		{
			typeofbagField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typelockingmechanism
	{
		get
		{
			return typelockingmechanismField;
		}
		set
		{
			typelockingmechanismField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string numberoftanks
	{
		get
		{
			return numberoftanksField;
		}
		set
		{
			numberoftanksField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string manualorautomatic
	{
		get
		{
			return manualorautomaticField;
		}
		set
		{
			manualorautomaticField = value;
		}
	}

	/// <summary>
	/// The blade total is stored as given. It is not checked against includingseparateblades, so
	/// the two can disagree.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string totalnumberofrazorblades
	{
		get
		{
			return totalnumberofrazorbladesField;
		}
		set
		{
			totalnumberofrazorbladesField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includingseparateblades
	{
		get
		{
			return includingseparatebladesField;
		}
		set
		{
			includingseparatebladesField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofrazor
	{
		get
		{
			return typeofrazorField;
		}
		set
		{
			typeofrazorField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofcandle
	{
		get
		{
			return typeofcandleField;
		}
		set
		{
			typeofcandleField = value;
		}
	}

	/// <summary>
	/// &lt;automaticswitch-off&gt; is bound by its explicit hyphenated name. Serialization writes
	/// the hyphenated form back, so output matches the input spelling.
	/// </summary>
	[XmlElement("automaticswitch-off", Form = XmlSchemaForm.Unqualified)]
	public string automaticswitchoff
	{
		get
		{
			return automaticswitchoffField;
		}
		set
		{
			automaticswitchoffField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string overheatprotection
	{
		get
		{
			return overheatprotectionField;
		}
		set
		{
			overheatprotectionField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofselfcaremedicine
	{
		get
		{
			return typeofselfcaremedicineField;
		}
		set
		{
			typeofselfcaremedicineField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string memoryfunction
	{
		get
		{
			return memoryfunctionField;
		}
		set
		{
			memoryfunctionField = value;
		}
	}

	/// <summary>
	/// The dosage is free text with no unit parsing. "2 per day" and "500 mg" both load unchanged.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string maximumdosage
	{
		get
		{
			return maximumdosageField;
		}
		set
		{
			maximumdosageField = value;
		}
	}

	/// <summary>
	/// Kept as a string, so an identifier with leading zeros such as "0123" survives intact, which
	/// a numeric type would not preserve.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string rvgnumber
	{
		get
		{
			return rvgnumberField;
		}
		set
		{
			rvgnumberField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string kindofscissors
	{
		get
		{
			return kindofscissorsField;
		}
		set
		{
			kindofscissorsField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string kindofhairaccessory
	{
		get
		{
			return kindofhairaccessoryField;
		}
		set
		{
			kindofhairaccessoryField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string withmirrorormirrorcabinet
	{
		get
		{
			return withmirrorormirrorcabinetField;
		}
		set
		{
			withmirrorormirrorcabinetField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string integratedshelf
	{
		get
		{
			return integratedshelfField;
		}
		set
		{
			integratedshelfField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string withmotionsensor
	{
		get
		{
			return withmotionsensorField;
		}
		set
		{
			withmotionsensorField = value;
		}
	}

	/// <summary>
	/// The battery code stays text, so mixed codes of letters and digits load without conversion.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string batterycode
	{
		get
		{
			return batterycodeField;
		}
		set
		{
			batterycodeField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string kindofdrill
	{
		get
		{
			return kindofdrillField;
		}
		set
		{
			kindofdrillField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string electric
	{
		get
		{
			return electricField;
		}
		set
		{
			electricField = value;
		}
	}

	/// <summary>
	/// The length is text, so the unit, if any, stays inside the value. "15 m" and "15" are
	/// different strings to any comparison.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string hoselength
	{
		get
		{
			return hoselengthField;
		}
		set
		{
			hoselengthField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string weatherproof
	{
		get
		{
			return weatherproofField;
		}
		set
		{
			weatherproofField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string barbecueaccessory
	{
		get
		{
			return barbecueaccessoryField;
		}
		set
		{
			barbecueaccessoryField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string firelighter
	{
		get
		{
			return firelighterField;
		}
		set
		{
			firelighterField = value;
		}
	}

	/// <summary>
	/// As with the acetone percentage, no numeric or range check applies. A value above 100 would
	/// load without complaint.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string percentageofhexaminec6h12n4
	{
		get
		{
			return percentageofhexaminec6h12n4Field;
		}
		set
		{
			percentageofhexaminec6h12n4Field = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeoffork
	{
		get
		{
			return typeofforkField;
		}
		set
		{
			typeofforkField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includingcover
	{
		get
		{
			return includingcoverField;
		}
		set
		{
			includingcoverField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofbroom
	{
		get
		{
			return typeofbroomField;
		}
		set
		{
			typeofbroomField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string batterytechnology
	{
		get
		{
			return batterytechnologyField;
		}
		set
		{
			batterytechnologyField = value;
		}
	}

	/// <summary>
	/// Even though the name suggests centimetres, the value is not parsed. "12.5" and "12,5" both
	/// load and stay different strings.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string diametercm
	{
		get
		{
			return diametercmField;
		}
		set
		{
			diametercmField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofheatsource
	{
		get
		{
			return typeofheatsourceField;
		}
		set
		{
			typeofheatsourceField = value;
		}
	}

	/// <summary>
	/// The XML spells this &lt;non-stickcoating&gt; with a hyphen. The explicit name maps it onto
	/// the hyphen-free property.
	/// </summary>
	[XmlElement("non-stickcoating", Form = XmlSchemaForm.Unqualified)]
	public string nonstickcoating
	{
		get
		{
			return nonstickcoatingField;
		}
		set
		{
			nonstickcoatingField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string numberofpans
	{
		get
		{
			return numberofpansField;
		}
		set
		{
			numberofpansField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofcookware
	{
		get
		{
			return typeofcookwareField;
		}
		set
		{
			typeofcookwareField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string suitablefortypeheatsource
	{
		get
		{
			return suitablefortypeheatsourceField;
		}
		set
		{
			suitablefortypeheatsourceField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string peelertype
	{
		get
		{
			return peelertypeField;
		}
		set
		{
			peelertypeField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string cuttertype
	{
		get
		{
			return cuttertypeField;
		}
		set
		{
			cuttertypeField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofspoon
	{
		get
		{
			return typeofspoonField;
		}
		set
		{
			typeofspoonField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string bluetooth
	{
		get
		{
			return bluetoothField;
		}
		set
		{
			bluetoothField = value;
		}
	}

	/// <summary>
	/// &lt;suitablefornon-stick&gt; binds here only through the explicit name. This attribute and
	/// nonstickcoating are independent values.
	/// </summary>
	[XmlElement("suitablefornon-stick", Form = XmlSchemaForm.Unqualified)]
	public string suitablefornonstick
	{
		get
		{
			return suitablefornonstickField;
		}
		set
		{
			suitablefornonstickField = value;
		}
	}

	/// <summary>
	/// set is a contextual keyword in C#, so it is a legal property name. The set accessor below is
	/// the accessor keyword, not a reference to this property. The element name is &lt;set&gt;.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string set
	{
		get
		{
			return setField;
		}
		set
		{
			setField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofspatula
	{
		get
		{
			return typeofspatulaField;
		}
		set
		{
			typeofspatulaField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string flexible
	{
		get
		{
			return flexibleField;
		}
		set
		{
			flexibleField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includingslot
	{
		get
		{
			return includingslotField;
		}
		set
		{
			includingslotField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string typeofbarbecuetool
	{
		get
		{
			return typeofbarbecuetoolField;
		}
		set
		{
			typeofbarbecuetoolField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string includinghandle
	{
		get
		{
			return includinghandleField;
		}
		set
		{
			includinghandleField = value;
		}
	}

	/// <summary>
	/// The theme is stored as plain text. No list of allowed themes is applied here.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string partytheme
	{
		get
		{
			return partythemeField;
		}
		set
		{
			partythemeField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string liningslipper
	{
		get
		{
			return liningslipperField;
		}
		set
		{
			liningslipperField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string slippermodel
	{
		get
		{
			return slippermodelField;
		}
		set
		{
			slippermodelField = value;
		}
	}

	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string shoeoccasion
	{
		get
		{
			return shoeoccasionField;
		}
		set
		{
			shoeoccasionField = value;
		}
	}

	/// <summary>
	/// The heel height is text, so any unit in the value stays embedded. Like every property above,
	/// it is null when the element is absent and written back only when non-null.
	/// </summary>
	[XmlElement(Form = XmlSchemaForm.Unqualified)]
	public string heelheight
	{
		get
		{
			return heelheightField;
		}
		set
		{
			heelheightField = value;
		}
	}
}
