/*
 * Defines the row shape that DeltaConnector.PrzetworzDuzyXMLNowy returns for the newer Delta feed.
 * XmlSerializer reads it and matches each public property to a child element with the same name.
 * Besides flat fields, a row carries lists built from wrapper elements (introduction,
 * presentation, tests, files and opinions), each holding repeated child items named by its
 * XmlArrayItem attribute, plus a nested XXL element. The image, file and opinion classes below
 * describe those items. Numbers are parsed with XML rules, so an out-of-range or empty numeric
 * element makes the whole read throw. A missing element leaves 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Delta.DuzyXMLNowy {
    /// <summary>
    /// Serializable only matters to formatters that work on fields; XmlSerializer ignores it and
    /// uses the public read/write properties.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]

    public class table_dataRow {

        /// <summary>
        /// Unsigned 16-bit, so only ids from 0 to 65535 fit; anything outside that range throws
        /// during deserialization.
        /// </summary>
        private ushort product_idField;

        private string product_skuField;

        private string product_nameField;

        private string product_statusField;

        private string swf_fileField;

        /// <summary>
        /// Backs introduction and is filled from the int_text children of the introduction element.
        /// </summary>
        private List<table_dataRowInt_text> introductionField;

        private string specificationField;

        private string product_thumb_imageField;

        private string product_full_imageField;

        private string product_big_imageField;

        /// <summary>
        /// presentation and tests both read children named image, but into different classes. For
        /// tests items, child elements that exist only on table_dataRowImage, such as image_item
        /// and image_table, are skipped as unknown.
        /// </summary>
        private List<table_dataRowImage> presentationField;

        private List<table_dataRowImage2> testsField;

        private List<table_dataRowFile> filesField;

        private List<table_dataRowOpinion> opinionsField;

        private ushort category_idField;

        private string category_nameField;

        private string category_tree_idField;

        private string category_tree_nameField;

        /// <summary>
        /// A byte, so the feed value must be an integer from 0 to 255.
        /// </summary>
        private byte stock_statusField;

        /// <summary>
        /// Read with invariant XML rules: 199.99 parses, while 199,99 or a currency sign makes
        /// deserialization throw.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// cdate stays raw text, while mdate is parsed as an unsigned 32-bit number, so a negative
        /// or non-numeric mdate throws.
        /// </summary>
        private string cdateField;

        private string manufacturerField;

        /// <summary>
        /// weight accepts fractions, but length, width and height are ushort, so a value such as
        /// 10.5 for them fails.
        /// </summary>
        private decimal weightField;

        private ushort lengthField;

        private ushort widthField;

        private ushort heightField;

        /// <summary>
        /// Kept as text rather than bool, so any value is accepted. XML bool parsing would accept
        /// only true, false, 1 or 0.
        /// </summary>
        private string only_polandField;

        /// <summary>
        /// Holds the nested XXL element as a single object; it stays null when the element is
        /// absent.
        /// </summary>
        private table_dataRowXXL xXLField;

        private uint mdateField;

        private string short_descField;

        /// <summary>
        /// Kept as text, so leading zeros survive. The CSI productsProduct type reads its ean as
        /// ulong, which would drop them.
        /// </summary>
        private string eanField;

        /// <summary>
        /// Every property passes straight through to its backing field, so nothing is validated
        /// beyond the C# type.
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

        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }

        public string short_desc {
            get {
                return this.short_descField;
            }
            set {
                this.short_descField = value;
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

        public string swf_file {
            get {
                return this.swf_fileField;
            }
            set {
                this.swf_fileField = value;
            }
        }

        /// <summary>
        /// The wrapper element is named introduction, and each item inside it must be an int_text
        /// element. IsNullable false means null items are left out when writing instead of being
        /// marked with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute( "int_text", IsNullable = false )]
        public List<table_dataRowInt_text> introduction {
            get {
                return this.introductionField;
            }
            set {
                this.introductionField = value;
            }
        }

        public string specification {
            get {
                return this.specificationField;
            }
            set {
                this.specificationField = value;
            }
        }

        public string product_thumb_image {
            get {
                return this.product_thumb_imageField;
            }
            set {
                this.product_thumb_imageField = value;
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

        public string product_big_image {
            get {
                return this.product_big_imageField;
            }
            set {
                this.product_big_imageField = value;
            }
        }

        /// <summary>
        /// Each image child of presentation becomes one table_dataRowImage, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute( "image", IsNullable = false )]
        public List<table_dataRowImage> presentation {
            get {
                return this.presentationField;
            }
            set {
                this.presentationField = value;
            }
        }

        /// <summary>
        /// Uses the same item name as presentation but the smaller table_dataRowImage2 class, so
        /// only the five image fields are kept for each test.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute( "image", IsNullable = false )]
        public List<table_dataRowImage2> tests {
            get {
                return this.testsField;
            }
            set {
                this.testsField = value;
            }
        }

        /// <summary>
        /// Each file child of the files wrapper becomes one table_dataRowFile.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute( "file", IsNullable = false )]
        public List<table_dataRowFile> files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }

        /// <summary>
        /// Each opinion child of the opinions wrapper becomes one table_dataRowOpinion.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute( "opinion", IsNullable = false )]
        public List<table_dataRowOpinion> opinions {
            get {
                return this.opinionsField;
            }
            set {
                this.opinionsField = value;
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

        public string category_name {
            get {
                return this.category_nameField;
            }
            set {
                this.category_nameField = value;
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

        public byte stock_status {
            get {
                return this.stock_statusField;
            }
            set {
                this.stock_statusField = value;
            }
        }

        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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

        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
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

        public string only_poland {
            get {
                return this.only_polandField;
            }
            set {
                this.only_polandField = value;
            }
        }

        /// <summary>
        /// A nested object read from the XXL element; its own fields are matched the same way as
        /// the row's.
        /// </summary>
        public table_dataRowXXL XXL {
            get {
                return this.xXLField;
            }
            set {
                this.xXLField = value;
            }
        }

        /// <summary>
        /// Parsed as an unsigned 32-bit integer from 0 to 4294967295; an empty mdate element throws
        /// instead of giving 0.
        /// </summary>
        public uint mdate {
            get {
                return this.mdateField;
            }
            set {
                this.mdateField = value;
            }
        }
    }

    /// <summary>
    /// Describes one image item inside presentation. It is the richer of the two image classes
    /// because it also carries item text and a free-form table.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]

    public class table_dataRowImage {
        private string image_descField;

        private string image_styleField;

        /// <summary>
        /// A byte, so image_design must be an integer from 0 to 255.
        /// </summary>
        private byte image_designField;

        private string thumb_imageField;

        private string full_imageField;

        /// <summary>
        /// Each item child element contributes its text as one string, so two items give a list of
        /// two strings.
        /// </summary>
        private List<string> image_itemField;

        /// <summary>
        /// Typed as object, so XmlSerializer returns the element content as an array of raw XML
        /// nodes, not a typed value; callers must inspect the nodes themselves.
        /// </summary>
        private object image_tableField;

        public string image_desc {
            get {
                return this.image_descField;
            }
            set {
                this.image_descField = value;
            }
        }

        public string image_style {
            get {
                return this.image_styleField;
            }
            set {
                this.image_styleField = value;
            }
        }

        public byte image_design {
            get {
                return this.image_designField;
            }
            set {
                this.image_designField = value;
            }
        }

        public string thumb_image {
            get {
                return this.thumb_imageField;
            }
            set {
                this.thumb_imageField = value;
            }
        }

        public string full_image {
            get {
                return this.full_imageField;
            }
            set {
                this.full_imageField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute( "item", IsNullable = false )]
        public List<string> image_item {
            get {
                return this.image_itemField;
            }
            set {
                this.image_itemField = value;
            }
        }

        public object image_table {
            get {
                return this.image_tableField;
            }
            set {
                this.image_tableField = value;
            }
        }
    }

    /// <summary>
    /// Describes one image item inside tests. It has the same five scalar fields as
    /// table_dataRowImage, but no item list or table.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]

    public class table_dataRowImage2 {

        private string image_descField;

        private string image_styleField;

        private byte image_designField;

        private string thumb_imageField;

        private string full_imageField;

        public string image_desc {
            get {
                return this.image_descField;
            }
            set {
                this.image_descField = value;
            }
        }

        public string image_style {
            get {
                return this.image_styleField;
            }
            set {
                this.image_styleField = value;
            }
        }

        public byte image_design {
            get {
                return this.image_designField;
            }
            set {
                this.image_designField = value;
            }
        }

        public string thumb_image {
            get {
                return this.thumb_imageField;
            }
            set {
                this.thumb_imageField = value;
            }
        }

        public string full_image {
            get {
                return this.full_imageField;
            }
            set {
                this.full_imageField = value;
            }
        }
    }

    /// <summary>
    /// Describes one file item inside the files list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]

    public class table_dataRowFile {

        private string file_descField;

        /// <summary>
        /// Typed as object like image_table, so its content comes back as raw XML nodes.
        /// </summary>
        private object file_styleField;

        private byte file_designField;

        private string file_nameField;

        public string file_desc {
            get {
                return this.file_descField;
            }
            set {
                this.file_descField = value;
            }
        }

        public object file_style {
            get {
                return this.file_styleField;
            }
            set {
                this.file_styleField = value;
            }
        }

        public byte file_design {
            get {
                return this.file_designField;
            }
            set {
                this.file_designField = value;
            }
        }

        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
    }

    /// <summary>
    /// Describes one opinion item inside the opinions list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]

    public class table_dataRowOpinion {

        private string opinion_descField;

        private string opinion_styleField;

        /// <summary>
        /// A byte, so opinion_kind must be an integer from 0 to 255.
        /// </summary>
        private byte opinion_kindField;

        public string opinion_desc {
            get {
                return this.opinion_descField;
            }
            set {
                this.opinion_descField = value;
            }
        }

        public string opinion_style {
            get {
                return this.opinion_styleField;
            }
            set {
                this.opinion_styleField = value;
            }
        }

        public byte opinion_kind {
            get {
                return this.opinion_kindField;
            }
            set {
                this.opinion_kindField = value;
            }
        }
    }
}
