/*
 * Maps each row of the source table to an object: source_Id is the key, several string columns
 * carry length limits, and source_Sklep is an optional foreign key behind the Sklepy navigation.
 * Each property is a plain getter and setter over a private field, so values are kept exactly as
 * assigned; limits and the relationship act only through the mapping and validation that read the
 * attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("source")]
    public class Source
    {
        private int id;
        private int? sklep;
        private bool exclude;
        private int category;
        private string name;
        private int categoryInv;
        private string symbol;
        private int? categoryRep;
        private string suffix;
        private string zapasowySymbol;
        private bool krajowa;
        private int? klasyfikacja;
        private int? warehouse;
        private string shopId;
        private sklepy sklepyEntity;
        /// <summary>
        /// A single int key with no DatabaseGenerated attribute, so by Entity Framework convention
        /// the database generates its value on insert.
        /// </summary>
        [Key]
        public int source_Id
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
        /// <summary>
        /// The attribute names the Sklepy property below as the navigation this column keys; being
        /// int?, it may be null, which makes the link to sklepy optional.
        /// </summary>
        [ForeignKey("Sklepy")]
        public int? source_Sklep
        {
            get
            {
                return sklep;
            }
            set
            {
                sklep = value;
            }
        }
        public bool source_Exclude
        {
            get
            {
                return exclude;
            }
            set
            {
                exclude = value;
            }
        }
        public int source_Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }
        /// <summary>
        /// Limited to 255 characters: longer values fail data-annotation validation, while the
        /// setter itself neither trims nor rejects them.
        /// </summary>
        [StringLength(255)]
        public string source_Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public int source_CategoryInv
        {
            get
            {
                return categoryInv;
            }
            set
            {
                categoryInv = value;
            }
        }
        /// <summary>
        /// source_Symbol, source_Suffix and source_ZapasowySymbol each allow up to 50 characters.
        /// </summary>
        [StringLength(50)]
        public string source_Symbol
        {
            get
            {
                return symbol;
            }
            set
            {
                symbol = value;
            }
        }
        public int? source_CategoryRep
        {
            get
            {
                return categoryRep;
            }
            set
            {
                categoryRep = value;
            }
        }
        [StringLength(50)]
        public string source_Suffix
        {
            get
            {
                return suffix;
            }
            set
            {
                suffix = value;
            }
        }
        [StringLength(50)]
        public string source_ZapasowySymbol
        {
            get
            {
                return zapasowySymbol;
            }
            set
            {
                zapasowySymbol = value;
            }
        }
        public bool source_Krajowa
        {
            get
            {
                return krajowa;
            }
            set
            {
                krajowa = value;
            }
        }
        /// <summary>
        /// Nullable like source_CategoryRep and source_Warehouse, so null stays distinct from 0;
        /// source_Category and source_CategoryInv are plain int and read 0 when unset.
        /// </summary>
        public int? source_Klasyfikacja
        {
            get
            {
                return klasyfikacja;
            }
            set
            {
                klasyfikacja = value;
            }
        }
        public int? source_Warehouse
        {
            get
            {
                return warehouse;
            }
            set
            {
                warehouse = value;
            }
        }
        /// <summary>
        /// Capped at 24 characters, the shortest limit in this class.
        /// </summary>
        [StringLength(24)]
        public string source_ShopId
        {
            get
            {
                return shopId;
            }
            set
            {
                shopId = value;
            }
        }
        /// <summary>
        /// Virtual, so Entity Framework can override it to lazy-load; once loaded it is the sklepy
        /// row that source_Sklep refers to, or null when that column is null.
        /// </summary>
        public virtual sklepy Sklepy
        {
            get
            {
                return sklepyEntity;
            }
            set
            {
                sklepyEntity = value;
            }
        }
    }
}
