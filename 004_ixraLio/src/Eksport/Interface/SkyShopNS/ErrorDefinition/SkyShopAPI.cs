using System.IO;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition
{
    /// <summary>
    /// Status part of every Sky-Shop API reply (response_code and message). ParseError reads it from
    /// the reply's XML; a reply that is not such XML gives response_code 0 and the reply as message.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {
        public int response_code { get; set; }

        public string message { get; set; }

        public static SkyShopAPI ParseError(string xml)
        {
            try
            {
                using (var reader = new StringReader(xml ?? string.Empty))
                {
                    return (SkyShopAPI)new XmlSerializer(typeof(SkyShopAPI)).Deserialize(reader);
                }
            }
            catch (System.InvalidOperationException)
            {
                return new SkyShopAPI { response_code = 0, message = xml };
            }
        }
    }
}
