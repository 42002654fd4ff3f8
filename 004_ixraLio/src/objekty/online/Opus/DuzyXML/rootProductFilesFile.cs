/*
 * Maps one attached-file element into four properties, file_name, file_url, file_size and
 * file_mime, each filled from a child element of the same name.
 */
namespace ixraLio.objekty.online.Opus.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class rootProductFilesFile
    {

        private string file_nameField;

        private string file_urlField;

        /// <summary>
        /// Typed object rather than a number, so the serializer does not parse the size text into a
        /// numeric type. Callers must inspect what they receive before converting it.
        /// </summary>
        private object file_sizeField;

        private string file_mimeField;

        /// <remarks/>
        public string file_name
        {
            get
            {
                return file_nameField;
            }
            set
            {
                file_nameField = value;
            }
        }

        /// <remarks/>
        public string file_url
        {
            get
            {
                return file_urlField;
            }
            set
            {
                file_urlField = value;
            }
        }

        /// <remarks/>
        public object file_size
        {
            get
            {
                return file_sizeField;
            }
            set
            {
                file_sizeField = value;
            }
        }

        /// <remarks/>
        public string file_mime
        {
            get
            {
                return file_mimeField;
            }
            set
            {
                file_mimeField = value;
            }
        }
    }
}
