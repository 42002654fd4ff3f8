/*
 * Maps a metadata element with five numeric children, page, per_page, pages, total and ts, into
 * typed properties for XmlSerializer.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Opus.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class rootMeta
    {

        /// <summary>
        /// All five are numeric types, so a child whose text is not an integer stops the whole
        /// deserialization, and a missing child simply leaves 0. ts is unsigned, so a negative
        /// value fails too, while values above the int range fit there but would fail in the other
        /// four.
        /// </summary>
        private int pageField;

        private int per_pageField;

        private int pagesField;

        private int totalField;

        private uint tsField;

        /// <remarks/>
        public int page
        {
            get
            {
                return pageField;
            }
            set
            {
                pageField = value;
            }
        }

        /// <remarks/>
        public int per_page
        {
            get
            {
                return per_pageField;
            }
            set
            {
                per_pageField = value;
            }
        }

        /// <remarks/>
        public int pages
        {
            get
            {
                return pagesField;
            }
            set
            {
                pagesField = value;
            }
        }

        /// <remarks/>
        public int total
        {
            get
            {
                return totalField;
            }
            set
            {
                totalField = value;
            }
        }

        /// <remarks/>
        public uint ts
        {
            get
            {
                return tsField;
            }
            set
            {
                tsField = value;
            }
        }
    }
}
