/*
 * Entity for the permanent_errors table, recording a failure tied to a document and optionally to
 * a shop, with a message, a repeat count and an error type. The constructor stamps the creation
 * time and an empty message, so a newly built record can be saved without setting either. pe_Sklep
 * is the foreign key for the sklepy navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("permanent_errors")]
    public class permanent_error
    {
        private int peId;
        [Key]
        public int pe_Id
        {
            get
            {
                return peId;
            }
            set
            {
                peId = value;
            }
        }

        private string peDocument;
        /// <summary>
        /// Up to 64 characters identifying the document the error concerns.
        /// </summary>
        [StringLength(64)]
        public string pe_Document
        {
            get
            {
                return peDocument;
            }
            set
            {
                peDocument = value;
            }
        }

        private int? peSklep;
        /// <summary>
        /// The attribute names the navigation property sklepy below, not a table. A null value
        /// records an error with no shop.
        /// </summary>
        [ForeignKey("sklepy")]
        public int? pe_Sklep
        {
            get
            {
                return peSklep;
            }
            set
            {
                peSklep = value;
            }
        }

        private DateTime peDate;
        public DateTime pe_Date
        {
            get
            {
                return peDate;
            }
            set
            {
                peDate = value;
            }
        }

        private string peMsg;
        public string pe_Msg
        {
            get
            {
                return peMsg;
            }
            set
            {
                peMsg = value;
            }
        }

        /// <summary>
        /// Starts at 0, and nothing in this class changes it.
        /// </summary>
        private int peRepeat;
        public int pe_Repeat
        {
            get
            {
                return peRepeat;
            }
            set
            {
                peRepeat = value;
            }
        }

        /// <summary>
        /// Entity Framework stores an enum by its underlying integer, so renumbering TypeError
        /// members changes the meaning of rows already saved.
        /// </summary>
        private TypeError peType;
        public TypeError pe_Type
        {
            get
            {
                return peType;
            }
            set
            {
                peType = value;
            }
        }

        private sklepy shop;
        public virtual sklepy sklepy
        {
            get
            {
                return shop;
            }
            set
            {
                shop = value;
            }
        }

        public permanent_error()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();

            // DateTime.Now is local time, so stored dates follow the machine's time zone. Any
            // comparison with UTC values needs a conversion first.
            peDate = DateTime.Now;
            // Set to empty rather than left null, so reading pe_Msg on a new record gives ""
            // instead of null.
            peMsg = string.Empty;
        }
    }
}
