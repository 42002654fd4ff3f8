namespace ixraLio.Data.Processing.Objects
{
    /// <summary>
    /// Product parameter class
    /// </summary>
    public class ProductParameters
    {
        /// <summary>
        /// Parameter name; ProductManager.SaveParams gives a placeholder name to one left empty
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Parameter value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Parameter synonym (SK)
        /// </summary>
        public string SK { get; set; }

        /// <summary>
        /// Parameter type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Unit of the value
        /// </summary>
        public string Unit { get; set; }
    }

    /// <summary>
    /// Product image class
    /// </summary>
    public class ProductImages
    {
        /// <summary>
        /// SKU of the product the image belongs to
        /// </summary>
        public string SKU { get; set; }

        /// <summary>
        /// Path or address of the image
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Default image of the product
        /// </summary>
        public bool? Default { get; set; }
    }
}
