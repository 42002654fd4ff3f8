/*
 * Maps the child elements of one product record onto plain string properties of the partial class
 * ArrayOfProductsProductProductsProduct, so that System.Xml.Serialization.XmlSerializer can read
 * and write them. Every property is a pass-through: the getter returns its backing field and the
 * setter stores the value it is given, with no parsing, trimming or checks. Each element is
 * unqualified and takes the property name as its element name, except where the attribute supplies
 * a hyphenated name. XML text flows straight into these fields, and any typing or validation is
 * left to the code that reads the properties.
 */
namespace ixraLio.objekty.online.QUASANIA.Produkty
{

    public partial class ArrayOfProductsProductProductsProduct
    {

        /// <summary>
        /// Holds the first material's share as the raw element text, for example "80". No percent
        /// sign is stripped and no number is parsed here, so a caller that wants to do arithmetic
        /// must convert the string first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string percentagematerial1
        {
            get
            {
                // Returns null when the input had no percentagematerial1 element, because
                // XmlSerializer then leaves the field at its default. An empty element gives an
                // empty string instead, so a check for "has a value" must test for both.
                return this.percentagematerial1Field;
            }
            set
            {
                // Stores any value, including null, without a check. On output, XmlSerializer
                // skips a null string property entirely rather than writing an empty element, so
                // null and "" serialize differently.
                this.percentagematerial1Field = value;
            }
        }

        /// <summary>
        /// No name argument is given, so the element name is the property name, thicknesssole.
        /// Renaming the property renames the element, and existing XML would then leave it null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string thicknesssole
        {
            get
            {
                return this.thicknesssoleField;
            }
            set
            {
                this.thicknesssoleField = value;
            }
        }

        /// <summary>
        /// With the unqualified form, the serializer matches this element by local name in no
        /// namespace. A seams element that carries a namespace does not bind here, and the property
        /// stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seams
        {
            get
            {
                // Returns the stored text unchanged. Any spaces around the value in the XML are
                // kept unless the caller trims them.
                return this.seamsField;
            }
            set
            {
                this.seamsField = value;
            }
        }

        /// <summary>
        /// One string holds whatever the element contains. If several options are written in one
        /// element, they stay one value, because nothing here splits on separators.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsforsocks
        {
            get
            {
                return this.optionsforsocksField;
            }
            set
            {
                this.optionsforsocksField = value;
            }
        }

        /// <summary>
        /// Binds only the typeofcollar element. Text placed under collarshape fills a different
        /// property, so the two are never merged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcollar
        {
            get
            {
                return this.typeofcollarField;
            }
            set
            {
                this.typeofcollarField = value;
            }
        }

        /// <summary>
        /// Maps typesock exactly; XML element names are case-sensitive, so an element spelled
        /// TypeSock would not bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typesock
        {
            get
            {
                return this.typesockField;
            }
            set
            {
                this.typesockField = value;
            }
        }

        /// <summary>
        /// Read as raw text rather than bool. A bool property would make XmlSerializer throw on any
        /// text outside the XML Schema boolean forms true, false, 1 and 0; as a string, every token
        /// is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string giftset
        {
            get
            {
                // Because the value stays a string, comparing it against a yes/no meaning needs
                // the exact text the feed used, including its letter case.
                return this.giftsetField;
            }
            set
            {
                this.giftsetField = value;
            }
        }

        /// <summary>
        /// A length held as text, so a value with a unit attached passes through whole; no unit is
        /// split off or converted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shaftlength
        {
            get
            {
                return this.shaftlengthField;
            }
            set
            {
                this.shaftlengthField = value;
            }
        }

        /// <summary>
        /// Free text for the scarf kind. The setter accepts any string, so the allowed values
        /// depend on the producer of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofscarf
        {
            get
            {
                return this.kindofscarfField;
            }
            set
            {
                this.kindofscarfField = value;
            }
        }

        /// <summary>
        /// Linked to percentagematerial2 by name only. Nothing ties the two together, so either can
        /// be set while the other stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string material2
        {
            get
            {
                return this.material2Field;
            }
            set
            {
                this.material2Field = value;
            }
        }

        /// <summary>
        /// With percentagematerial1 set to "60" and this set to "40", the class simply stores two
        /// strings. It never checks that the shares add up to 100, nor that material2 is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string percentagematerial2
        {
            get
            {
                return this.percentagematerial2Field;
            }
            set
            {
                this.percentagematerial2Field = value;
            }
        }

        /// <summary>
        /// Clothing options are kept as one string, so a list written into the element is stored as
        /// it stands.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsforclothing
        {
            get
            {
                return this.optionsforclothingField;
            }
            set
            {
                this.optionsforclothingField = value;
            }
        }

        /// <summary>
        /// Men's sizes have their own element. A size written under sizewomen or sizeadultsunisex
        /// does not appear here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizemen
        {
            get
            {
                // Returns null for products that carry no sizemen element, which is the usual case
                // for items that are not men's clothing.
                return this.sizemenField;
            }
            set
            {
                this.sizemenField = value;
            }
        }

        /// <summary>
        /// Binds the element kindofpockets by its local name; the value is not restricted to any
        /// set of words.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofpockets
        {
            get
            {
                return this.kindofpocketsField;
            }
            set
            {
                this.kindofpocketsField = value;
            }
        }

        /// <summary>
        /// Children's size as text, so a range such as "98-104" is stored exactly as written and is
        /// not split into two numbers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizechildren
        {
            get
            {
                return this.sizechildrenField;
            }
            set
            {
                this.sizechildrenField = value;
            }
        }

        /// <summary>
        /// Unisex adult size has a separate element from sizemen and sizewomen, and the three are
        /// never combined or checked against each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizeadultsunisex
        {
            get
            {
                return this.sizeadultsunisexField;
            }
            set
            {
                this.sizeadultsunisexField = value;
            }
        }

        /// <summary>
        /// Women's size as raw text. A numeric size and a letter size both fit, because no parsing
        /// takes place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sizewomen
        {
            get
            {
                return this.sizewomenField;
            }
            set
            {
                this.sizewomenField = value;
            }
        }

        /// <summary>
        /// Holds the waist height as whatever text the element carries.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waistheight
        {
            get
            {
                return this.waistheightField;
            }
            set
            {
                this.waistheightField = value;
            }
        }

        /// <summary>
        /// A flag kept as a string, so an empty withinnershort element reads as "" rather than as
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withinnershort
        {
            get
            {
                return this.withinnershortField;
            }
            set
            {
                this.withinnershortField = value;
            }
        }

        /// <summary>
        /// Free text for the swimming trunk type, accepted without checks.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofswimmingtrunk
        {
            get
            {
                return this.typeofswimmingtrunkField;
            }
            set
            {
                this.typeofswimmingtrunkField = value;
            }
        }

        /// <summary>
        /// The explicit name is needed because the element bpa-free contains a hyphen, which a C#
        /// identifier cannot. Reading and writing both use bpa-free, while code refers to the
        /// property bpafree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("bpa-free", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bpafree
        {
            get
            {
                // Returns the text read from bpa-free. An element spelled bpafree in the XML would
                // not bind here, because the attribute fixes the hyphenated name.
                return this.bpafreeField;
            }
            set
            {
                this.bpafreeField = value;
            }
        }

        /// <summary>
        /// The head circumference is stored as text, so a range with a unit stays whole and no
        /// bounds are enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string helmetsizeheadcircumference
        {
            get
            {
                return this.helmetsizeheadcircumferenceField;
            }
            set
            {
                this.helmetsizeheadcircumferenceField = value;
            }
        }

        /// <summary>
        /// Quality mark text, passed through unchanged in both directions.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorityqualitymark
        {
            get
            {
                return this.authorityqualitymarkField;
            }
            set
            {
                this.authorityqualitymarkField = value;
            }
        }

        /// <summary>
        /// Binds bathroomtextiles by local name only. A namespaced element of the same name leaves
        /// this null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bathroomtextiles
        {
            get
            {
                return this.bathroomtextilesField;
            }
            set
            {
                this.bathroomtextilesField = value;
            }
        }

        /// <summary>
        /// A yes/no style attribute stored as a string, with no conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustablefootrest
        {
            get
            {
                return this.adjustablefootrestField;
            }
            set
            {
                this.adjustablefootrestField = value;
            }
        }

        /// <summary>
        /// Kept as a string for the same reason as the other flags: any token the feed writes is
        /// accepted, where a bool would reject anything outside true, false, 1 and 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string collapsible
        {
            get
            {
                return this.collapsibleField;
            }
            set
            {
                this.collapsibleField = value;
            }
        }

        /// <summary>
        /// Binds the unhyphenated element heightadjustable. It is a separate property from
        /// heightadjustablebottom, whose element name contains a hyphen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightadjustable
        {
            get
            {
                return this.heightadjustableField;
            }
            set
            {
                this.heightadjustableField = value;
            }
        }

        /// <summary>
        /// Free text; the setter stores it without any test.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A flag-like value kept as text, so its meaning depends on the exact string read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// The attribute maps the hyphenated element height-adjustablebottom to a legal C# name.
        /// Dropping the name argument would make the serializer look for heightadjustablebottom and
        /// leave this null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("height-adjustablebottom", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heightadjustablebottom
        {
            get
            {
                return this.heightadjustablebottomField;
            }
            set
            {
                // Stores the value as given; on output it is written back under the hyphenated
                // element name.
                this.heightadjustablebottomField = value;
            }
        }

        /// <summary>
        /// Another flag held as a string, so no default of false appears when the element is
        /// absent; the value is null instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string growingchair
        {
            get
            {
                return this.growingchairField;
            }
            set
            {
                this.growingchairField = value;
            }
        }

        /// <summary>
        /// One string covers both detachable and fixed trays, because the element carries a single
        /// text value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detachableorfixedtray
        {
            get
            {
                return this.detachableorfixedtrayField;
            }
            set
            {
                this.detachableorfixedtrayField = value;
            }
        }

        /// <summary>
        /// Play set type as text, with no list of allowed values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofplaysets
        {
            get
            {
                return this.typeofplaysetsField;
            }
            set
            {
                this.typeofplaysetsField = value;
            }
        }

        /// <summary>
        /// Stored as free text even though the name suggests a year; an empty element would make an
        /// int property throw, whereas here it simply gives "".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string toysoftheyear
        {
            get
            {
                return this.toysoftheyearField;
            }
            set
            {
                this.toysoftheyearField = value;
            }
        }

        /// <summary>
        /// Binds the element kindofactivitycentre exactly, case included.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofactivitycentre
        {
            get
            {
                return this.kindofactivitycentreField;
            }
            set
            {
                this.kindofactivitycentreField = value;
            }
        }

        /// <summary>
        /// Outer layer material, independent of material2, material3 and materiallining.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialouterlayer
        {
            get
            {
                return this.materialouterlayerField;
            }
            set
            {
                this.materialouterlayerField = value;
            }
        }

        /// <summary>
        /// Shoe options are kept in one string, as with optionsforclothing and optionsforsocks,
        /// with no splitting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Sole material for footwear, stored separately from materialinsole below.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Lining material; colourinnerlining is a different element and does not feed this one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A colour name as text. Nothing normalises its spelling or letter case.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Outside sole colour, passed through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Heel shape as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string heelshape
        {
            get
            {
                return this.heelshapeField;
            }
            set
            {
                this.heelshapeField = value;
            }
        }

        /// <summary>
        /// Third material slot; it stands alone just as material2 does, with no link enforced to
        /// percentagematerial3.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string material3
        {
            get
            {
                return this.material3Field;
            }
            set
            {
                this.material3Field = value;
            }
        }

        /// <summary>
        /// With three shares such as "50", "30" and "20" in the three percentage elements, each is
        /// kept as a separate string. Their sum is never computed here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string percentagematerial3
        {
            get
            {
                return this.percentagematerial3Field;
            }
            set
            {
                this.percentagematerial3Field = value;
            }
        }

        /// <summary>
        /// Wall sticker type, accepted as any text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A count stored as a string, so "1000" and "approx. 1000" are both accepted. A caller
        /// needing an integer must parse it and handle failure.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofparts
        {
            get
            {
                return this.numberofpartsField;
            }
            set
            {
                this.numberofpartsField = value;
            }
        }

        /// <summary>
        /// Block type text, bound by local name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofblock
        {
            get
            {
                return this.typeofblockField;
            }
            set
            {
                this.typeofblockField = value;
            }
        }

        /// <summary>
        /// Sleeve length as raw text, which may be a word or a measurement; nothing distinguishes
        /// the two.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sleevelength
        {
            get
            {
                return this.sleevelengthField;
            }
            set
            {
                this.sleevelengthField = value;
            }
        }

        /// <summary>
        /// A length indication kept separately from sleevelength, so the two never overwrite each
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clothinglengthindication
        {
            get
            {
                return this.clothinglengthindicationField;
            }
            set
            {
                this.clothinglengthindicationField = value;
            }
        }

        /// <summary>
        /// The collar shape element, distinct from typeofcollar; each keeps its own value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string collarshape
        {
            get
            {
                return this.collarshapeField;
            }
            set
            {
                this.collarshapeField = value;
            }
        }

        /// <summary>
        /// A flag-like text value; when the element is absent the getter returns null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withstretch
        {
            get
            {
                return this.withstretchField;
            }
            set
            {
                this.withstretchField = value;
            }
        }

        /// <summary>
        /// Stored as a string, so "yes", "1" and "true" would all be kept as different values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withlining
        {
            get
            {
                return this.withliningField;
            }
            set
            {
                this.withliningField = value;
            }
        }

        /// <summary>
        /// Fabric construction as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fabricconstruction
        {
            get
            {
                return this.fabricconstructionField;
            }
            set
            {
                this.fabricconstructionField = value;
            }
        }

        /// <summary>
        /// Occasion text, passed through as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string occasionfashion
        {
            get
            {
                return this.occasionfashionField;
            }
            set
            {
                this.occasionfashionField = value;
            }
        }

        /// <summary>
        /// Shirt kind, bound only when the element name matches kindofshirt exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofshirt
        {
            get
            {
                return this.kindofshirtField;
            }
            set
            {
                this.kindofshirtField = value;
            }
        }

        /// <summary>
        /// Insole material, separate from materialsolefootwear and materiallining.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Shoe model as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shoemodel
        {
            get
            {
                return this.shoemodelField;
            }
            set
            {
                this.shoemodelField = value;
            }
        }

        /// <summary>
        /// Men's fit, kept apart from fitwomen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fitmen
        {
            get
            {
                return this.fitmenField;
            }
            set
            {
                this.fitmenField = value;
            }
        }

        /// <summary>
        /// Women's fit; the two fit properties are never merged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fitwomen
        {
            get
            {
                return this.fitwomenField;
            }
            set
            {
                this.fitwomenField = value;
            }
        }

        /// <summary>
        /// Blanket size as text, so a value written as width by length stays one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Dress kind, which differs from modeldress further down; each binds its own element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kindofdress
        {
            get
            {
                return this.kindofdressField;
            }
            set
            {
                this.kindofdressField = value;
            }
        }

        /// <summary>
        /// Bed type text. A separate element, typeofbed, holds the product's own bed type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforbedtype
        {
            get
            {
                return this.suitableforbedtypeField;
            }
            set
            {
                this.suitableforbedtypeField = value;
            }
        }

        /// <summary>
        /// Storage unit type, stored without checks.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// A battery count kept as a string, so "0", an empty element and a missing element give
        /// "0", "" and null respectively.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofbatteriesrequired
        {
            get
            {
                return this.numberofbatteriesrequiredField;
            }
            set
            {
                this.numberofbatteriesrequiredField = value;
            }
        }

        /// <summary>
        /// Binds the element spelled especiallyfornusery exactly as it stands; a differently
        /// spelled element would not fill it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Flag-like text for an external dimmer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A piece count stored as text. numberofpiecespuzzle is a separate element, so a puzzle
        /// count may appear there instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpieces
        {
            get
            {
                return this.numberofpiecesField;
            }
            set
            {
                this.numberofpiecesField = value;
            }
        }

        /// <summary>
        /// A fragility flag kept as text, with no conversion to bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Broad suitability text. The more specific suitablefor... elements each have their own
        /// property and are not folded into this one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Kept as a string, so whether a frame is included depends on the exact token read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A count of shutters as text; no numeric check is made.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofshutters
        {
            get
            {
                return this.numberofshuttersField;
            }
            set
            {
                this.numberofshuttersField = value;
            }
        }

        /// <summary>
        /// Sport name as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sport
        {
            get
            {
                return this.sportField;
            }
            set
            {
                this.sportField = value;
            }
        }

        /// <summary>
        /// Held as a string, so an empty year element yields "" instead of making XmlSerializer
        /// throw as it would for an int property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }

        /// <summary>
        /// A rug flag or label stored as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Drive type text, passed through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string drive
        {
            get
            {
                return this.driveField;
            }
            set
            {
                this.driveField = value;
            }
        }

        /// <summary>
        /// The hyphen in anti-allergy is not allowed in a C# name, so the attribute maps that
        /// element to the property antiallergy. Without the name argument, the element would not
        /// bind.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("anti-allergy", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string antiallergy
        {
            get
            {
                // Returns the text read from the anti-allergy element, or null if that element was
                // absent.
                return this.antiallergyField;
            }
            set
            {
                this.antiallergyField = value;
            }
        }

        /// <summary>
        /// Comfort value as free text, possibly a word or a grade.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comfort
        {
            get
            {
                return this.comfortField;
            }
            set
            {
                this.comfortField = value;
            }
        }

        /// <summary>
        /// Wall decoration text, bound by local name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A general language value; languagegame is a separate element, and the two are never
        /// merged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        /// <summary>
        /// The water column is stored as text with any unit it carries, so comparing two values
        /// needs parsing first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string watercolumn
        {
            get
            {
                return this.watercolumnField;
            }
            set
            {
                this.watercolumnField = value;
            }
        }

        /// <summary>
        /// Number of persons as a string; a range such as "2-3" is kept as written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Tent type text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftent
        {
            get
            {
                return this.typeoftentField;
            }
            set
            {
                this.typeoftentField = value;
            }
        }

        /// <summary>
        /// Tent length as raw text, one of the tent dimensions stored independently with no unit
        /// conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lengthtent
        {
            get
            {
                return this.lengthtentField;
            }
            set
            {
                this.lengthtentField = value;
            }
        }

        /// <summary>
        /// Width is its own element, so a missing tentwidth leaves only this property null while
        /// the other dimensions are unaffected.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tentwidth
        {
            get
            {
                return this.tentwidthField;
            }
            set
            {
                this.tentwidthField = value;
            }
        }

        /// <summary>
        /// Tent height as text, with the unit left inside the string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tentheight
        {
            get
            {
                return this.tentheightField;
            }
            set
            {
                this.tentheightField = value;
            }
        }

        /// <summary>
        /// Headroom as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string headroom
        {
            get
            {
                return this.headroomField;
            }
            set
            {
                this.headroomField = value;
            }
        }

        /// <summary>
        /// Binds the element weigthtent exactly as spelled; the value is the tent weight text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string weigthtent
        {
            get
            {
                return this.weigthtentField;
            }
            set
            {
                this.weigthtentField = value;
            }
        }

        /// <summary>
        /// Material of the tent poles, passed through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string materialtentpoles
        {
            get
            {
                return this.materialtentpolesField;
            }
            set
            {
                this.materialtentpolesField = value;
            }
        }

        /// <summary>
        /// The bed's own type; suitableforbedtype holds a different element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofbed
        {
            get
            {
                return this.typeofbedField;
            }
            set
            {
                this.typeofbedField = value;
            }
        }

        /// <summary>
        /// Mattress type, distinct from suitablefortypeofmattress further down.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofmattress
        {
            get
            {
                return this.typeofmattressField;
            }
            set
            {
                this.typeofmattressField = value;
            }
        }

        /// <summary>
        /// Bed options kept in a single string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string optionsbed
        {
            get
            {
                return this.optionsbedField;
            }
            set
            {
                this.optionsbedField = value;
            }
        }

        /// <summary>
        /// Flag-like text saying whether a mattress is included; the getter returns null when the
        /// element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string includingmattress
        {
            get
            {
                return this.includingmattressField;
            }
            set
            {
                this.includingmattressField = value;
            }
        }

        /// <summary>
        /// Learning theme as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string learningtheme
        {
            get
            {
                return this.learningthemeField;
            }
            set
            {
                this.learningthemeField = value;
            }
        }

        /// <summary>
        /// Power supply type, with no list of allowed values enforced.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Pillow type text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofpillow
        {
            get
            {
                return this.typeofpillowField;
            }
            set
            {
                this.typeofpillowField = value;
            }
        }

        /// <summary>
        /// Sleeper type text, bound by local name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofsleeper
        {
            get
            {
                return this.typeofsleeperField;
            }
            set
            {
                this.typeofsleeperField = value;
            }
        }

        /// <summary>
        /// Cap type as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeofcap
        {
            get
            {
                return this.typeofcapField;
            }
            set
            {
                this.typeofcapField = value;
            }
        }

        /// <summary>
        /// A puzzle piece count as text, separate from numberofpieces, so the two may disagree with
        /// nothing to reconcile them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofpiecespuzzle
        {
            get
            {
                return this.numberofpiecespuzzleField;
            }
            set
            {
                this.numberofpiecespuzzleField = value;
            }
        }

        /// <summary>
        /// Wheel count as a string; any text, including a non-number, is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Sportswear options in one string, with no splitting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sportswearoptions
        {
            get
            {
                return this.sportswearoptionsField;
            }
            set
            {
                this.sportswearoptionsField = value;
            }
        }

        /// <summary>
        /// Team name text, stored as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sportsteam
        {
            get
            {
                return this.sportsteamField;
            }
            set
            {
                this.sportsteamField = value;
            }
        }

        /// <summary>
        /// Competition text, independent of sportsteam.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sportscompetitions
        {
            get
            {
                return this.sportscompetitionsField;
            }
            set
            {
                this.sportscompetitionsField = value;
            }
        }

        /// <summary>
        /// Flag-like text, not converted to bool.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string interactive
        {
            get
            {
                return this.interactiveField;
            }
            set
            {
                this.interactiveField = value;
            }
        }

        /// <summary>
        /// The game's language, separate from the general language element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string languagegame
        {
            get
            {
                return this.languagegameField;
            }
            set
            {
                this.languagegameField = value;
            }
        }

        /// <summary>
        /// Player count as text, so a range such as "2-6" is kept whole rather than split into a
        /// minimum and a maximum.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberofplayers
        {
            get
            {
                return this.numberofplayersField;
            }
            set
            {
                this.numberofplayersField = value;
            }
        }

        /// <summary>
        /// Edition text for a game.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// A publication year held as text. Because it is a string, an empty element reads as ""
        /// rather than causing a format error.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yearofpublication
        {
            get
            {
                return this.yearofpublicationField;
            }
            set
            {
                this.yearofpublicationField = value;
            }
        }

        /// <summary>
        /// Flag-like text bound to especiallyforchristmas; suitableforchristmasbaubles at the end
        /// is a separate element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string especiallyforchristmas
        {
            get
            {
                return this.especiallyforchristmasField;
            }
            set
            {
                this.especiallyforchristmasField = value;
            }
        }

        /// <summary>
        /// Free text, passed through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string funpillows
        {
            get
            {
                return this.funpillowsField;
            }
            set
            {
                this.funpillowsField = value;
            }
        }

        /// <summary>
        /// Living theme text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Dress model; it differs from kindofdress and modelclothing, each bound to its own
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeldress
        {
            get
            {
                return this.modeldressField;
            }
            set
            {
                this.modeldressField = value;
            }
        }

        /// <summary>
        /// Clothing model text, kept apart from modeldress.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelclothing
        {
            get
            {
                return this.modelclothingField;
            }
            set
            {
                this.modelclothingField = value;
            }
        }

        /// <summary>
        /// Vest type as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typevest
        {
            get
            {
                return this.typevestField;
            }
            set
            {
                this.typevestField = value;
            }
        }

        /// <summary>
        /// A closure flag stored as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withclipclosure
        {
            get
            {
                return this.withclipclosureField;
            }
            set
            {
                this.withclipclosureField = value;
            }
        }

        /// <summary>
        /// Lid type text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Stackability as text; compare it with nestable, which is a separate element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Bathroom accessory text, distinct from bathroomtextiles.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bathroomaccessory
        {
            get
            {
                return this.bathroomaccessoryField;
            }
            set
            {
                this.bathroomaccessoryField = value;
            }
        }

        /// <summary>
        /// Flag-like text for length adjustment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adjustableinlength
        {
            get
            {
                return this.adjustableinlengthField;
            }
            set
            {
                this.adjustableinlengthField = value;
            }
        }

        /// <summary>
        /// Placement text, bound by local name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Style as free text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Kept apart from suitablefor and sport; each reads its own element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforsports
        {
            get
            {
                return this.suitableforsportsField;
            }
            set
            {
                this.suitableforsportsField = value;
            }
        }

        /// <summary>
        /// The mattress type a product suits, not the product's own typeofmattress.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitablefortypeofmattress
        {
            get
            {
                return this.suitablefortypeofmattressField;
            }
            set
            {
                this.suitablefortypeofmattressField = value;
            }
        }

        /// <summary>
        /// Folded length as raw text, with any unit kept inside the string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productlengthfoldedin
        {
            get
            {
                return this.productlengthfoldedinField;
            }
            set
            {
                this.productlengthfoldedinField = value;
            }
        }

        /// <summary>
        /// Tyre type text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeoftires
        {
            get
            {
                return this.typeoftiresField;
            }
            set
            {
                this.typeoftiresField = value;
            }
        }

        /// <summary>
        /// Maximum bed height as text, so no numeric maximum is checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maximumbedheight
        {
            get
            {
                return this.maximumbedheightField;
            }
            set
            {
                this.maximumbedheightField = value;
            }
        }

        /// <summary>
        /// A mattress length stored as a string; a value such as "200" is not parsed or compared to
        /// any bed size.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableformattressoflength
        {
            get
            {
                return this.suitableformattressoflengthField;
            }
            set
            {
                this.suitableformattressoflengthField = value;
            }
        }

        /// <summary>
        /// Nestability as text, separate from stackable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nestable
        {
            get
            {
                return this.nestableField;
            }
            set
            {
                this.nestableField = value;
            }
        }

        /// <summary>
        /// Handle material text, passed through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Flag-like text, stored without conversion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string suitableforchristmasbaubles
        {
            get
            {
                return this.suitableforchristmasbaublesField;
            }
            set
            {
                // Assigning null here makes the serializer leave suitableforchristmasbaubles out
                // of the output, while "" writes an empty element.
                this.suitableforchristmasbaublesField = value;
            }
        }
    }
}
