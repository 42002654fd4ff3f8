/*
 * Relates two product ids as master and slave for a given shop, with a nullable flag named
 * propod_Akcesoria. Every value apart from the key is nullable. Nothing here checks that master
 * and slave differ or that a pair is stored only once. The virtual sklepy property exposes the
 * related shop record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace wapro2sklep.model
{
    public class produkty_powiazane
    {
        private int propodId;
        [Key]
        public int propod_Id
        {
            get
            {
                return propodId;
            }
            set
            {
                propodId = value;
            }
        }
        
        /// <summary>
        /// Each row reads one way, from propod_Master to propod_Slave. A pair stored as 5 to 7 is a
        /// separate row from 7 to 5.
        /// </summary>
        private int? propodMaster;
        public int? propod_Master
        {
            get
            {
                return propodMaster;
            }
            set
            {
                propodMaster = value;
            }
        }

        private int? propodSlave;
        public int? propod_Slave
        {
            get
            {
                return propodSlave;
            }
            set
            {
                propodSlave = value;
            }
        }

        /// <summary>
        /// Null, true and false are distinct states, so a missing flag is not the same as false.
        /// </summary>
        private bool? propodAkcesoria;
        public bool? propod_Akcesoria
        {
            get
            {
                return propodAkcesoria;
            }
            set
            {
                propodAkcesoria = value;
            }
        }

        /// <summary>
        /// Nullable and carries no ForeignKey attribute, so a link may be stored without any shop.
        /// </summary>
        private int? propodSklep;
        public int? propod_Sklep
        {
            get
            {
                return propodSklep;
            }
            set
            {
                propodSklep = value;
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

        public produkty_powiazane()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }
    }
}
