/*
 * Defines the row type that DeltaConnector.PrzetworzDuzyXML returns for the older Delta feed.
 * XmlSerializer fills one instance per row element and matches each public property to a child
 * element with the same name. Each private field only backs its property. Numeric properties are
 * parsed with XML number rules, so a value that does not fit the declared type, or an empty
 * numeric element, makes the whole deserialization throw. An element that is absent leaves the
 * default of 0 or null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Delta.DuzyXML {
    /// <summary>
    /// AnonymousType marks this class as the unnamed content type of the row element, so the XML is
    /// not expected to carry a type name for it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    public class table_dataRow {

        /// <summary>
        /// Unsigned 16-bit, so only ids from 0 to 65535 are accepted; a larger or negative id in
        /// the feed makes deserialization throw.
        /// </summary>
        private ushort product_idField;

        private string product_skuField;

        private string product_nameField;

        private string product_statusField;

        /// <summary>
        /// A single byte from 0 to 255. The text must be a plain integer, so a value such as true
        /// or yes is rejected.
        /// </summary>
        private byte product_in_stockField;

        /// <summary>
        /// Kept as raw text with no date parsing here, so any format in the feed is accepted and
        /// interpreting it is left to the caller.
        /// </summary>
        private string cdateField;

        private string product_descField;

        private string product_full_imageField;

        private ushort row_countField;

        private ushort category_idField;

        /// <summary>
        /// Decimals are read with invariant XML rules: a dot as the separator and no grouping. For
        /// example, 12.50 parses, but 12,50 throws.
        /// </summary>
        private decimal product_weightField;

        private decimal product_priceField;

        /// <summary>
        /// String properties like this one hold whatever text the element contains. An empty
        /// element gives an empty string, and a missing one gives null.
        /// </summary>
        private string product_360_swfField;

        private string product_name2Field;

        private string product_desc2Field;

        private string product_big_imageField;

        private string category_name1Field;

        private string category_name2Field;

        /// <summary>
        /// Dimensions are whole numbers from 0 to 65535. A fractional value such as 12.5 fails to
        /// parse, unlike product_weight, which is decimal.
        /// </summary>
        private ushort lengthField;

        private ushort widthField;

        private ushort heightField;

        private string category_tree_idField;

        private string category_tree_nameField;

        private string category_tree_n2Field;

        private string manufacturerField;

        /// <summary>
        /// Also a byte, read independently of product_in_stock; nothing in this class relates the
        /// two values.
        /// </summary>
        private byte stock_statusField;

        /// <summary>
        /// Each property passes straight through to its backing field with no checks, so values set
        /// in code are limited only by their C# type.
        /// </summary>
        public ushort product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }

        public string product_sku {
            get {
                return this.product_skuField;
            }
            set {
                this.product_skuField = value;
            }
        }

        public string product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }

        public string product_status {
            get {
                return this.product_statusField;
            }
            set {
                this.product_statusField = value;
            }
        }

        public byte product_in_stock {
            get {
                return this.product_in_stockField;
            }
            set {
                this.product_in_stockField = value;
            }
        }

        public string cdate {
            get {
                return this.cdateField;
            }
            set {
                this.cdateField = value;
            }
        }

        public string product_desc {
            get {
                return this.product_descField;
            }
            set {
                this.product_descField = value;
            }
        }

        public string product_full_image {
            get {
                return this.product_full_imageField;
            }
            set {
                this.product_full_imageField = value;
            }
        }

        public ushort row_count {
            get {
                return this.row_countField;
            }
            set {
                this.row_countField = value;
            }
        }

        public ushort category_id {
            get {
                return this.category_idField;
            }
            set {
                this.category_idField = value;
            }
        }

        public decimal product_weight {
            get {
                return this.product_weightField;
            }
            set {
                this.product_weightField = value;
            }
        }

        public decimal product_price {
            get {
                return this.product_priceField;
            }
            set {
                this.product_priceField = value;
            }
        }

        public string product_360_swf {
            get {
                return this.product_360_swfField;
            }
            set {
                this.product_360_swfField = value;
            }
        }

        public string product_name2 {
            get {
                return this.product_name2Field;
            }
            set {
                this.product_name2Field = value;
            }
        }

        public string product_desc2 {
            get {
                return this.product_desc2Field;
            }
            set {
                this.product_desc2Field = value;
            }
        }

        public string product_big_image {
            get {
                return this.product_big_imageField;
            }
            set {
                this.product_big_imageField = value;
            }
        }

        public string category_name1 {
            get {
                return this.category_name1Field;
            }
            set {
                this.category_name1Field = value;
            }
        }

        public string category_name2 {
            get {
                return this.category_name2Field;
            }
            set {
                this.category_name2Field = value;
            }
        }

        public ushort length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        public ushort width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }

        public ushort height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }

        public string category_tree_id {
            get {
                return this.category_tree_idField;
            }
            set {
                this.category_tree_idField = value;
            }
        }

        public string category_tree_name {
            get {
                return this.category_tree_nameField;
            }
            set {
                this.category_tree_nameField = value;
            }
        }

        public string category_tree_n2 {
            get {
                return this.category_tree_n2Field;
            }
            set {
                this.category_tree_n2Field = value;
            }
        }

        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        public byte stock_status {
            get {
                return this.stock_statusField;
            }
            set {
                this.stock_statusField = value;
            }
        }
    }
}
