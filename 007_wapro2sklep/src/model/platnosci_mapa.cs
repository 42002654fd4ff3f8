/*
 * Pairs an int platm_SubiektId with a currency, a name of up to 255 characters and two optional
 * yes/no flags. Unlike most entities here, it has no Table attribute and no shop link. Its table
 * name therefore comes from the context's conventions, and its rows are not tied to a sklepy
 * record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    public class platnosci_mapa
    {
        private int platmId;
        [Key]
        public int platm_Id
        {
            get
            {
                return platmId;
            }
            set
            {
                platmId = value;
            }
        }

        /// <summary>
        /// Non-nullable, so a new row carries 0 until it is assigned.
        /// </summary>
        private int platmSubiektId;
        public int platm_SubiektId
        {
            get
            {
                return platmSubiektId;
            }
            set
            {
                platmSubiektId = value;
            }
        }

        /// <summary>
        /// A nullable bool gives three states: true, false, or null when the flag was never set.
        /// Code reading it must treat null separately from false.
        /// </summary>
        private bool? platmPobranie;
        public bool? platm_Pobranie
        {
            get
            {
                return platmPobranie;
            }
            set
            {
                platmPobranie = value;
            }
        }

        /// <summary>
        /// Follows the same three-state rule as platm_Pobranie.
        /// </summary>
        private bool? platmUbezpieczenie;
        public bool? platm_Ubezpieczenie
        {
            get
            {
                return platmUbezpieczenie;
            }
            set
            {
                platmUbezpieczenie = value;
            }
        }

        private string platmWaluta;
        /// <summary>
        /// Limited to three characters, so a value like "PLN" fits and a longer string fails
        /// validation.
        /// </summary>
        [StringLength(3)]
        public string platm_Waluta
        {
            get
            {
                return platmWaluta;
            }
            set
            {
                platmWaluta = value;
            }
        }

        private string platmNazwa;
        [StringLength(255)]
        public string platm_Nazwa
        {
            get
            {
                return platmNazwa;
            }
            set
            {
                platmNazwa = value;
            }
        }

        public platnosci_mapa()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
