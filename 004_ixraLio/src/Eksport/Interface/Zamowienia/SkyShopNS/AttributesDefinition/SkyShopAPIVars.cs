/*
 * Holds one option value record from the SkyShop API as XML, built like SkyShopAPIOptions: public
 * properties over private backing fields, bound by element name through XmlSerializer, with no
 * validation. Integer members are parsed by the serializer, and all other members stay as raw
 * text.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition
{
    // UWAGA: Wygenerowany kod może wymagać co najmniej programu .NET Framework 4.0 lub programu .NET Core/Standard 2.0.
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIVars
    {

        /// <summary>
        /// Only the public properties are serialized; these private fields just store what the
        /// setters receive.
        /// </summary>
        private int ov_idField;

        /// <summary>
        /// A missing element leaves 0, and an empty or non-numeric one makes deserialization throw.
        /// </summary>
        private int ov_op_idField;

        private string ov_name_plField;

        private int ov_orderField;

        /// <summary>
        /// Stored as received, with no path or format handling.
        /// </summary>
        private string ov_img_srcField;

        private string ov_colorField;

        private string ov_shipField;

        private string ov_ship_sh_groupField;

        private string ov_name_origField;

        /// <summary>
        /// An empty element gives an empty string, and an absent element leaves null.
        /// </summary>
        private string ov_manualField;

        /// <remarks/>
        public int ov_id
        {
            get
            {
                return ov_idField;
            }
            set
            {
                ov_idField = value;
            }
        }

        /// <remarks/>
        public int ov_op_id
        {
            get
            {
                return ov_op_idField;
            }
            set
            {
                ov_op_idField = value;
            }
        }

        /// <remarks/>
        public string ov_name_pl
        {
            get
            {
                return ov_name_plField;
            }
            set
            {
                ov_name_plField = value;
            }
        }

        /// <remarks/>
        public int ov_order
        {
            get
            {
                return ov_orderField;
            }
            set
            {
                ov_orderField = value;
            }
        }

        /// <remarks/>
        public string ov_img_src
        {
            get
            {
                return ov_img_srcField;
            }
            set
            {
                ov_img_srcField = value;
            }
        }

        /// <remarks/>
        public string ov_color
        {
            get
            {
                return ov_colorField;
            }
            set
            {
                ov_colorField = value;
            }
        }

        /// <remarks/>
        public string ov_ship
        {
            get
            {
                return ov_shipField;
            }
            set
            {
                ov_shipField = value;
            }
        }

        /// <remarks/>
        public string ov_ship_sh_group
        {
            get
            {
                return ov_ship_sh_groupField;
            }
            set
            {
                ov_ship_sh_groupField = value;
            }
        }

        /// <remarks/>
        public string ov_name_orig
        {
            get
            {
                return ov_name_origField;
            }
            set
            {
                ov_name_origField = value;
            }
        }

        /// <remarks/>
        public string ov_manual
        {
            get
            {
                return ov_manualField;
            }
            set
            {
                ov_manualField = value;
            }
        }
    }
}
