/*
 * Part of the partial productsProduct class, adding a long run of product feature properties, each
 * a plain get/set pair over its own backing field. All values are kept as strings, including
 * counts, lengths and yes/no style features, so no conversion or range check happens here and
 * callers parse what they need. When XmlSerializer reads a product, each property binds to an
 * element of the same name unless an XmlElementAttribute gives another. An element absent from the
 * input leaves its property null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.QUASANIA.ProduktyWszystko
{

    public partial class productsProduct
    {
        /// <summary>
        /// Passed straight through to kindofyarnField; the yarn kind is free text with no list of
        /// allowed values.
        /// </summary>
        public string kindofyarn
        {
            get
            {
                return this.kindofyarnField;
            }
            set
            {
                this.kindofyarnField = value;
            }
        }

        /// <summary>
        /// Binds to the modelrailroadingcontroller element by property name, since no element
        /// attribute renames it.
        /// </summary>
        public string modelrailroadingcontroller
        {
            get
            {
                return this.modelrailroadingcontrollerField;
            }
            set
            {
                this.modelrailroadingcontrollerField = value;
            }
        }

        /// <summary>
        /// Stored as given, so two spellings of the same power system stay two distinct strings.
        /// </summary>
        public string typerailwaypowersystem
        {
            get
            {
                return this.typerailwaypowersystemField;
            }
            set
            {
                this.typerailwaypowersystemField = value;
            }
        }

        /// <summary>
        /// Scale kept as text, so any notation in the feed survives unchanged and nothing checks it
        /// against known scales.
        /// </summary>
        public string scalemodelrailroad
        {
            get
            {
                return this.scalemodelrailroadField;
            }
            set
            {
                this.scalemodelrailroadField = value;
            }
        }

        /// <summary>
        /// Null when the product's XML has no typepaint element at all.
        /// </summary>
        public string typepaint
        {
            get
            {
                return this.typepaintField;
            }
            set
            {
                this.typepaintField = value;
            }
        }

        /// <summary>
        /// A length held as a string; any unit stays inside the text and must be split off before
        /// arithmetic.
        /// </summary>
        public string ropelength
        {
            get
            {
                return this.ropelengthField;
            }
            set
            {
                this.ropelengthField = value;
            }
        }

        public string typeswing
        {
            get
            {
                return this.typeswingField;
            }
            set
            {
                this.typeswingField = value;
            }
        }

        /// <summary>
        /// Separate from typeswing; setting one never touches the other's backing field.
        /// </summary>
        public string swingseattype
        {
            get
            {
                return this.swingseattypeField;
            }
            set
            {
                this.swingseattypeField = value;
            }
        }

        /// <summary>
        /// A yes/no style feature held as text, so callers compare the exact string rather than
        /// test a bool.
        /// </summary>
        public string adjustablebottomheight
        {
            get
            {
                return this.adjustablebottomheightField;
            }
            set
            {
                this.adjustablebottomheightField = value;
            }
        }

        /// <summary>
        /// Stored without trimming or case changes, exactly as read.
        /// </summary>
        public string typeoutdoortoyvehicleaccessory
        {
            get
            {
                return this.typeoutdoortoyvehicleaccessoryField;
            }
            set
            {
                this.typeoutdoortoyvehicleaccessoryField = value;
            }
        }

        /// <summary>
        /// The vehicle types this accessory fits arrive as one string; any list inside it is not
        /// split here.
        /// </summary>
        public string suitableforoutdoortypetoyvehicle
        {
            get
            {
                return this.suitableforoutdoortypetoyvehicleField;
            }
            set
            {
                this.suitableforoutdoortypetoyvehicleField = value;
            }
        }

        /// <summary>
        /// Text rather than bool, so an empty element and a missing one remain different states.
        /// </summary>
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

        /// <summary>
        /// Era stays text, so sorting by it is alphabetical, not chronological.
        /// </summary>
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

        /// <summary>
        /// Typed as string rather than bool, so text such as yes or no is stored as is; a bool
        /// property would make XmlSerializer reject anything other than true, false, 1 or 0.
        /// </summary>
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

        /// <summary>
        /// Text passes straight through to openingmechanismField with no checks.
        /// </summary>
        public string openingmechanism
        {
            get
            {
                return this.openingmechanismField;
            }
            set
            {
                this.openingmechanismField = value;
            }
        }

        /// <summary>
        /// Feature flag held as text, like the other including-prefixed properties here.
        /// </summary>
        public string includingchangingtable
        {
            get
            {
                return this.includingchangingtableField;
            }
            set
            {
                this.includingchangingtableField = value;
            }
        }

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
        /// The XML element name contains a hyphen, which a C# identifier cannot, so the attribute
        /// maps includingpick-uphook onto this hyphen-free property; Unqualified reads the element
        /// without a namespace qualification.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("includingpick-uphook", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Names a count but holds a string, so "3" must be parsed before use and non-numeric text
        /// is accepted.
        /// </summary>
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

        /// <summary>
        /// Null when the product carries no fishingrodtype element.
        /// </summary>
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

        /// <summary>
        /// Kept apart from fishingrodtype; each element maps to its own backing field.
        /// </summary>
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

        /// <summary>
        /// Speaker presence is text, so comparisons must match the feed's exact wording.
        /// </summary>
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

        /// <summary>
        /// One string even for products on several platforms; splitting is left to callers.
        /// </summary>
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
        /// Flag text; autofollow and altitudehold below are read independently of each other.
        /// </summary>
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
        /// Maps the hyphenated no-flyzone element, which cannot be a C# name, onto noflyzone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("no-flyzone", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Trick presets kept as one string; any count or list inside is not parsed.
        /// </summary>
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

        /// <summary>
        /// A count stored as a string; parse before comparing, since as text "12" orders before
        /// "2".
        /// </summary>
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
        /// An empty numberofcharges element yields an empty string here rather than null.
        /// </summary>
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

        /// <summary>
        /// Thickness stays a string, so a decimal comma or point in the feed is kept untouched.
        /// </summary>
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
        /// Bound by property name to typeofbroom; the text is not checked.
        /// </summary>
        public string typeofbroom
        {
            get
            {
                return this.typeofbroomField;
            }
            set
            {
                this.typeofbroomField = value;
            }
        }

        /// <summary>
        /// The element name numberofusb-cports holds a hyphen, so the attribute binds it to this
        /// property; without it XmlSerializer would look for an element named numberofusbcports.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("numberofusb-cports", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Trampoline net closure text, stored unchanged with no allowed-value list.
        /// </summary>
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

        /// <summary>
        /// One string carries the painted or unpainted choice; no enum restricts it to those two
        /// values.
        /// </summary>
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
        /// Its own count, separate from numberofusbcports and the USB 3.x counts further down, each
        /// with its own element.
        /// </summary>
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
        /// Any unit in the power value stays in the text, so summing outputs needs a parse first.
        /// </summary>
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

        /// <summary>
        /// Options held as one string, not a collection.
        /// </summary>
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

        /// <summary>
        /// Convertible flag as text, compared by exact string.
        /// </summary>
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
        /// Property name mirrors the element name exactly, so the XML must spell the element this
        /// way to bind.
        /// </summary>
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
        /// Separate from the USB 3.0 count above; a product may fill one, both or neither.
        /// </summary>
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

        /// <summary>
        /// Separate from scalemodelrailroad; the two scales are stored and read independently.
        /// </summary>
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

        /// <summary>
        /// sledoptions and typesled are read independently; neither fills in the other.
        /// </summary>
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
        /// Mattress length as text, with any unit left in the string.
        /// </summary>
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
        /// Minifigure count as a string; an empty or non-numeric value is accepted here as is, so
        /// parse before arithmetic.
        /// </summary>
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
