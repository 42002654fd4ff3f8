/*
 * Entity for the Printers table that records a printer choice per computer, with a print type, a
 * size and an optional link to a shop record. The constructor gives SizePrint a starting value, so
 * a new Printer has a size even if the caller never sets one. Setting holds the foreign key for
 * the virtual Settings navigation property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("Printers")]
    public class Printer
    {
        private int id;
        [Key]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        private string computerId;
        /// <summary>
        /// Up to 150 characters. No uniqueness is declared, so one computer can have several rows.
        /// </summary>
        [StringLength(150)]
        public string ComputerId
        {
            get
            {
                return computerId;
            }
            set
            {
                computerId = value;
            }
        }

        private string printId;
        [StringLength(150)]
        public string PrintId
        {
            get
            {
                return printId;
            }
            set
            {
                printId = value;
            }
        }

        /// <summary>
        /// Non-nullable and starts at 0. The values it may take are not limited here.
        /// </summary>
        private int typePrint;
        public int TypePrint
        {
            get
            {
                return typePrint;
            }
            set
            {
                typePrint = value;
            }
        }

        private string sizePrint;
        [MaxLength(50)]
        public string SizePrint
        {
            get
            {
                return sizePrint;
            }
            set
            {
                sizePrint = value;
            }
        }

        private int? setting;
        /// <summary>
        /// Names the Settings navigation property, so this nullable id and that property describe
        /// the same shop link. A null value leaves the printer unattached.
        /// </summary>
        [ForeignKey("Settings")]
        public int? Setting
        {
            get
            {
                return setting;
            }
            set
            {
                setting = value;
            }
        }

        private sklepy settings;
        public virtual sklepy Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
            }
        }

        public Printer()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();

            // Assigns the backing field directly, and the SizePrint getter then returns it. The
            // value has to fit the 50-character limit on SizePrint for the row to save.
            sizePrint = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB((-77273892 << 4) ^ -1236337154));
        }
    }
}
