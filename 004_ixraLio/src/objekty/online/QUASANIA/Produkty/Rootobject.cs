/*
 * Plain data holders: Rootobject wraps an array of Class1 items, while Category, Attribute and
 * Medium carry string fields, many in variants suffixed en, nl and de. Every property is a get/set
 * pair over a private backing field, with no checks or conversion, so any value, including null,
 * is stored and returned exactly as given. Public property names are lower case with underscores,
 * so a serializer that maps members by name would match keys spelled the same way.
 */
using System;

namespace ixraLio.objekty.online.QUASANIA.Produkty
{
    using System;

    /// <summary>
    /// Top-level container whose only member is the Class1 array; it stays null until assigned, so
    /// code that loops over Property1 must check for null first.
    /// </summary>
    public class Rootobject
    {
        private Class1[] property1;
        public Class1[] Property1
        {
            get
            {
                return property1;
            }

            set
            {
                property1 = value;
            }
        }

    }

    /// <summary>
    /// Describes one category and, in the same object, its parent: parent_id and the three parent
    /// names are copies of the parent's data as plain values, not a reference to another Category
    /// instance.
    /// </summary>
    public class Category
    {
        private string idValue;

        private string nameEn;

        private string nameNl;

        private string nameDe;

        private string parentId;

        /// <summary>
        /// The only value-type member here, so it reads 0 when never assigned rather than null, and
        /// an unset value cannot be told apart from an explicit 0.
        /// </summary>
        private int parentSegment;

        private string parentNameEn;

        private string parentNameNl;

        private string parentNameDe;


        /// <summary>
        /// The identifier is held as a string, so it is compared as text and no numeric parsing
        /// happens in this class.
        /// </summary>
        public string id
        {
            get
            {
                return idValue;
            }

            set
            {
                idValue = value;
            }
        }

        public string name_en
        {
            get
            {
                return nameEn;
            }

            set
            {
                nameEn = value;
            }
        }

        public string name_nl
        {
            get
            {
                return nameNl;
            }

            set
            {
                nameNl = value;
            }
        }

        public string name_de
        {
            get
            {
                return nameDe;
            }

            set
            {
                nameDe = value;
            }
        }

        public string parent_id
        {
            get
            {
                return parentId;
            }

            set
            {
                parentId = value;
            }
        }

        public int parent_segment
        {
            get
            {
                return parentSegment;
            }

            set
            {
                parentSegment = value;
            }
        }

        public string parent_name_en
        {
            get
            {
                return parentNameEn;
            }

            set
            {
                parentNameEn = value;
            }
        }

        public string parent_name_nl
        {
            get
            {
                return parentNameNl;
            }

            set
            {
                parentNameNl = value;
            }
        }

        public string parent_name_de
        {
            get
            {
                return parentNameDe;
            }

            set
            {
                parentNameDe = value;
            }
        }

    }

    /// <summary>
    /// Pairs a named attribute with its value, each held in three suffixed variants; a variant that
    /// was never set simply remains null.
    /// </summary>
    public class Attribute
    {
        private string idValue;

        private string nameEn;

        private string nameNl;

        private string nameDe;

        private string valueEn;

        private string valueNl;

        private string valueDe;

        public string id
        {
            get
            {
                return idValue;
            }

            set
            {
                idValue = value;
            }
        }

        public string name_en
        {
            get
            {
                return nameEn;
            }

            set
            {
                nameEn = value;
            }
        }

        public string name_nl
        {
            get
            {
                return nameNl;
            }

            set
            {
                nameNl = value;
            }
        }

        public string name_de
        {
            get
            {
                return nameDe;
            }

            set
            {
                nameDe = value;
            }
        }

        public string value_en
        {
            get
            {
                return valueEn;
            }

            set
            {
                valueEn = value;
            }
        }

        public string value_nl
        {
            get
            {
                return valueNl;
            }

            set
            {
                valueNl = value;
            }
        }

        public string value_de
        {
            get
            {
                return valueDe;
            }

            set
            {
                valueDe = value;
            }
        }
    }

    /// <summary>
    /// Holds a link and its kind as raw strings; neither url nor type is parsed, checked or
    /// normalized here.
    /// </summary>
    public class Medium
    {
        private string urlValue;

        private string typeValue;

        public string url
        {
            get
            {
                return urlValue;
            }

            set
            {
                urlValue = value;
            }
        }

        public string type
        {
            get
            {
                return typeValue;
            }

            set
            {
                typeValue = value;
            }
        }
    }

}
