/*
 * Describes one product item and its image list for XmlSerializer; the downloaded product file is
 * parsed into a list of these items. Each property maps to a child element with the same
 * upper-case name. Text fields stay raw strings, while PRICE, WARRANTY and STOCK are parsed into
 * numeric types whose ranges decide whether an item, and with it the whole read, succeeds. IMGURL
 * nests a second object holding up to 42 optional image elements.
 */
namespace ixraLio.objekty.online.Cylerio.DuzyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SHOPSHOPITEM
    {
        /// <summary>
        /// PRODUCTNO and PRODUCTNO2 are read as text, so leading zeros and letters survive as
        /// written. Nothing here enforces uniqueness between items.
        /// </summary>
        private string pRODUCTNOField;

        private string pRODUCTNO2Field;

        /// <summary>
        /// PRODUCT keeps the element text as is. A missing element leaves null, while an empty
        /// element gives an empty string.
        /// </summary>
        private string pRODUCTField;

        /// <summary>
        /// PRICE is a decimal parsed independently of culture: "1299.99" reads as 1299.99, whereas
        /// "1299,99" or an empty element makes deserialization throw. A missing element leaves 0,
        /// which cannot be told apart from a price of zero.
        /// </summary>
        private decimal pRICEField;

        /// <summary>
        /// IMGURL is one nested object, not an array. When the item has no IMGURL element it stays
        /// null, so code reading images must check it first.
        /// </summary>
        private SHOPSHOPITEMIMGURL iMGURLField;

        /// <summary>
        /// The three category texts are separate strings. The class neither links CATEGORYTEXT,
        /// SUBCATEGORYTEXT and TLCATEGORYTEXT to one another nor checks that they are present.
        /// </summary>
        private string cATEGORYTEXTField;

        private string sUBCATEGORYTEXTField;

        private string tLCATEGORYTEXTField;

        /// <summary>
        /// BRAND is free text, so two spellings of the same brand arrive as different values.
        /// </summary>
        private string bRANDField;

        /// <summary>
        /// Escaped characters and CDATA content in DESCRIPTION arrive decoded, so the string holds
        /// the plain text that the XML encodes.
        /// </summary>
        private string dESCRIPTIONField;

        /// <summary>
        /// WARRANTY is a byte: values 0 to 255 parse, while 256 or -1 make the read throw. A
        /// missing element gives 0.
        /// </summary>
        private byte wARRANTYField;

        /// <summary>
        /// PARTNO is separate from both PRODUCTNO fields. The class keeps all three as given
        /// without comparing them.
        /// </summary>
        private string pARTNOField;

        /// <summary>
        /// STOCK is ushort, so quantities from 0 to 65535 are accepted. A negative or fractional
        /// count such as -2 or 3.5 fails the whole read, and a missing element reads as 0.
        /// </summary>
        private ushort sTOCKField;

        /// <remarks/>
        public string PRODUCTNO
        {
            get
            {
                // These accessors only pass the field through. No trimming, validation or default
                // is applied anywhere in this class.
                return this.pRODUCTNOField;
            }
            set
            {
                // The setter accepts null and any text, and null and empty stay distinct values.
                this.pRODUCTNOField = value;
            }
        }

        /// <remarks/>
        public string PRODUCTNO2
        {
            get
            {
                return this.pRODUCTNO2Field;
            }
            set
            {
                this.pRODUCTNO2Field = value;
            }
        }

        /// <remarks/>
        public string PRODUCT
        {
            get
            {
                return this.pRODUCTField;
            }
            set
            {
                this.pRODUCTField = value;
            }
        }

        /// <remarks/>
        public decimal PRICE
        {
            get
            {
                // Negative prices such as -5.00 parse as well as positive ones; nothing here
                // rejects them.
                return this.pRICEField;
            }
            set
            {
                this.pRICEField = value;
            }
        }

        /// <remarks/>
        public SHOPSHOPITEMIMGURL IMGURL
        {
            get
            {
                // The getter returns the same nested object each time, so changes made through it
                // show up in the item.
                return this.iMGURLField;
            }
            set
            {
                this.iMGURLField = value;
            }
        }

        /// <remarks/>
        public string CATEGORYTEXT
        {
            get
            {
                return this.cATEGORYTEXTField;
            }
            set
            {
                this.cATEGORYTEXTField = value;
            }
        }

        /// <remarks/>
        public string SUBCATEGORYTEXT
        {
            get
            {
                return this.sUBCATEGORYTEXTField;
            }
            set
            {
                this.sUBCATEGORYTEXTField = value;
            }
        }

        /// <remarks/>
        public string TLCATEGORYTEXT
        {
            get
            {
                return this.tLCATEGORYTEXTField;
            }
            set
            {
                this.tLCATEGORYTEXTField = value;
            }
        }

        /// <remarks/>
        public string BRAND
        {
            get
            {
                return this.bRANDField;
            }
            set
            {
                this.bRANDField = value;
            }
        }

        /// <remarks/>
        public string DESCRIPTION
        {
            get
            {
                return this.dESCRIPTIONField;
            }
            set
            {
                this.dESCRIPTIONField = value;
            }
        }

        /// <remarks/>
        public byte WARRANTY
        {
            get
            {
                // Code that sets WARRANTY must stay within byte range. A wider int needs an
                // explicit cast, which wraps 300 to 44 in an unchecked context.
                return this.wARRANTYField;
            }
            set
            {
                this.wARRANTYField = value;
            }
        }

        /// <remarks/>
        public string PARTNO
        {
            get
            {
                return this.pARTNOField;
            }
            set
            {
                this.pARTNOField = value;
            }
        }

        /// <remarks/>
        public ushort STOCK
        {
            get
            {
                // Assigning a larger stock from an int likewise needs a cast; 70000 cast unchecked
                // becomes 4464.
                return this.sTOCKField;
            }
            set
            {
                this.sTOCKField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SHOPSHOPITEMIMGURL
    {
        /// <summary>
        /// Each of the 42 image properties maps to its own element, IMG1 to IMG42, inside IMGURL.
        /// An element that is not present leaves its property null, so the filled slots need not be
        /// contiguous: IMG1 and IMG3 can be set while IMG2 is null.
        /// </summary>
        private string iMG1Field;

        private string iMG2Field;

        private string iMG3Field;

        private string iMG4Field;

        private string iMG5Field;

        private string iMG6Field;

        private string iMG7Field;

        private string iMG8Field;

        private string iMG9Field;

        /// <summary>
        /// Element names are matched exactly and case-sensitively, so &lt;img10&gt; or
        /// &lt;Img10&gt; would not fill IMG10.
        /// </summary>
        private string iMG10Field;

        private string iMG11Field;

        private string iMG12Field;

        private string iMG13Field;

        private string iMG14Field;

        private string iMG15Field;

        private string iMG16Field;

        private string iMG17Field;

        private string iMG18Field;

        private string iMG19Field;

        private string iMG20Field;

        private string iMG21Field;

        private string iMG22Field;

        private string iMG23Field;

        private string iMG24Field;

        private string iMG25Field;

        private string iMG26Field;

        private string iMG27Field;

        private string iMG28Field;

        private string iMG29Field;

        private string iMG30Field;

        private string iMG31Field;

        private string iMG32Field;

        private string iMG33Field;

        private string iMG34Field;

        private string iMG35Field;

        private string iMG36Field;

        private string iMG37Field;

        private string iMG38Field;

        private string iMG39Field;

        private string iMG40Field;

        private string iMG41Field;

        private string iMG42Field;

        /// <remarks/>
        public string IMG1
        {
            get
            {
                // IMG1 is just the first slot. Nothing in the class marks it as special, and its
                // value is taken as raw text with no check of its form.
                return this.iMG1Field;
            }
            set
            {
                this.iMG1Field = value;
            }
        }

        /// <remarks/>
        public string IMG2
        {
            get
            {
                return this.iMG2Field;
            }
            set
            {
                this.iMG2Field = value;
            }
        }

        /// <remarks/>
        public string IMG3
        {
            get
            {
                return this.iMG3Field;
            }
            set
            {
                this.iMG3Field = value;
            }
        }

        /// <remarks/>
        public string IMG4
        {
            get
            {
                return this.iMG4Field;
            }
            set
            {
                this.iMG4Field = value;
            }
        }

        /// <remarks/>
        public string IMG5
        {
            get
            {
                return this.iMG5Field;
            }
            set
            {
                this.iMG5Field = value;
            }
        }

        /// <remarks/>
        public string IMG6
        {
            get
            {
                return this.iMG6Field;
            }
            set
            {
                this.iMG6Field = value;
            }
        }

        /// <remarks/>
        public string IMG7
        {
            get
            {
                return this.iMG7Field;
            }
            set
            {
                this.iMG7Field = value;
            }
        }

        /// <remarks/>
        public string IMG8
        {
            get
            {
                return this.iMG8Field;
            }
            set
            {
                this.iMG8Field = value;
            }
        }

        /// <remarks/>
        public string IMG9
        {
            get
            {
                return this.iMG9Field;
            }
            set
            {
                this.iMG9Field = value;
            }
        }

        /// <remarks/>
        public string IMG10
        {
            get
            {
                return this.iMG10Field;
            }
            set
            {
                this.iMG10Field = value;
            }
        }

        /// <remarks/>
        public string IMG11
        {
            get
            {
                return this.iMG11Field;
            }
            set
            {
                this.iMG11Field = value;
            }
        }

        /// <remarks/>
        public string IMG12
        {
            get
            {
                return this.iMG12Field;
            }
            set
            {
                this.iMG12Field = value;
            }
        }

        /// <remarks/>
        public string IMG13
        {
            get
            {
                return this.iMG13Field;
            }
            set
            {
                this.iMG13Field = value;
            }
        }

        /// <remarks/>
        public string IMG14
        {
            get
            {
                return this.iMG14Field;
            }
            set
            {
                this.iMG14Field = value;
            }
        }

        /// <remarks/>
        public string IMG15
        {
            get
            {
                return this.iMG15Field;
            }
            set
            {
                this.iMG15Field = value;
            }
        }

        /// <remarks/>
        public string IMG16
        {
            get
            {
                return this.iMG16Field;
            }
            set
            {
                this.iMG16Field = value;
            }
        }

        /// <remarks/>
        public string IMG17
        {
            get
            {
                return this.iMG17Field;
            }
            set
            {
                this.iMG17Field = value;
            }
        }

        /// <remarks/>
        public string IMG18
        {
            get
            {
                return this.iMG18Field;
            }
            set
            {
                this.iMG18Field = value;
            }
        }

        /// <remarks/>
        public string IMG19
        {
            get
            {
                return this.iMG19Field;
            }
            set
            {
                this.iMG19Field = value;
            }
        }

        /// <remarks/>
        public string IMG20
        {
            get
            {
                return this.iMG20Field;
            }
            set
            {
                this.iMG20Field = value;
            }
        }

        /// <remarks/>
        public string IMG21
        {
            get
            {
                return this.iMG21Field;
            }
            set
            {
                this.iMG21Field = value;
            }
        }

        /// <remarks/>
        public string IMG22
        {
            get
            {
                return this.iMG22Field;
            }
            set
            {
                this.iMG22Field = value;
            }
        }

        /// <remarks/>
        public string IMG23
        {
            get
            {
                return this.iMG23Field;
            }
            set
            {
                this.iMG23Field = value;
            }
        }

        /// <remarks/>
        public string IMG24
        {
            get
            {
                return this.iMG24Field;
            }
            set
            {
                this.iMG24Field = value;
            }
        }

        /// <remarks/>
        public string IMG25
        {
            get
            {
                return this.iMG25Field;
            }
            set
            {
                this.iMG25Field = value;
            }
        }

        /// <remarks/>
        public string IMG26
        {
            get
            {
                return this.iMG26Field;
            }
            set
            {
                this.iMG26Field = value;
            }
        }

        /// <remarks/>
        public string IMG27
        {
            get
            {
                return this.iMG27Field;
            }
            set
            {
                this.iMG27Field = value;
            }
        }

        /// <remarks/>
        public string IMG28
        {
            get
            {
                return this.iMG28Field;
            }
            set
            {
                this.iMG28Field = value;
            }
        }

        /// <remarks/>
        public string IMG29
        {
            get
            {
                return this.iMG29Field;
            }
            set
            {
                this.iMG29Field = value;
            }
        }

        /// <remarks/>
        public string IMG30
        {
            get
            {
                return this.iMG30Field;
            }
            set
            {
                this.iMG30Field = value;
            }
        }

        /// <remarks/>
        public string IMG31
        {
            get
            {
                return this.iMG31Field;
            }
            set
            {
                this.iMG31Field = value;
            }
        }

        /// <remarks/>
        public string IMG32
        {
            get
            {
                return this.iMG32Field;
            }
            set
            {
                this.iMG32Field = value;
            }
        }

        /// <remarks/>
        public string IMG33
        {
            get
            {
                return this.iMG33Field;
            }
            set
            {
                this.iMG33Field = value;
            }
        }

        /// <remarks/>
        public string IMG34
        {
            get
            {
                return this.iMG34Field;
            }
            set
            {
                this.iMG34Field = value;
            }
        }

        /// <remarks/>
        public string IMG35
        {
            get
            {
                return this.iMG35Field;
            }
            set
            {
                this.iMG35Field = value;
            }
        }

        /// <remarks/>
        public string IMG36
        {
            get
            {
                return this.iMG36Field;
            }
            set
            {
                this.iMG36Field = value;
            }
        }

        /// <remarks/>
        public string IMG37
        {
            get
            {
                return this.iMG37Field;
            }
            set
            {
                this.iMG37Field = value;
            }
        }

        /// <remarks/>
        public string IMG38
        {
            get
            {
                return this.iMG38Field;
            }
            set
            {
                this.iMG38Field = value;
            }
        }

        /// <remarks/>
        public string IMG39
        {
            get
            {
                return this.iMG39Field;
            }
            set
            {
                this.iMG39Field = value;
            }
        }

        /// <remarks/>
        public string IMG40
        {
            get
            {
                return this.iMG40Field;
            }
            set
            {
                this.iMG40Field = value;
            }
        }

        /// <remarks/>
        public string IMG41
        {
            get
            {
                return this.iMG41Field;
            }
            set
            {
                this.iMG41Field = value;
            }
        }

        /// <remarks/>
        public string IMG42
        {
            get
            {
                // IMG42 is the last slot. An extra element such as IMG43 has no matching property
                // and does not stop the read, because XmlSerializer skips unknown elements by
                // default, so its value is lost.
                return this.iMG42Field;
            }
            set
            {
                this.iMG42Field = value;
            }
        }
    }

}
