using System.Net;

namespace wapro2sklep.model
{
    /// <summary>
    /// A fiscal printer of the program's table FiscalDevice, read by its columns (fiscaldevice_*)
    /// and used by the settings screen's printer test under its short names. A printer on the
    /// network keeps its IPv4 address packed into a negative COM number; getIP unpacks it.
    /// </summary>
    public class FiscalDevice
    {
        public int fiscaldevice_Id { get; set; }
        public string fiscaldevice_Name { get; set; }
        public int? fiscaldevice_IdKasy { get; set; }
        public int fiscaldevice_COM { get; set; }
        public string fiscaldevice_Adres_IP { get; set; }
        public string fiscaldevice_DYN_IP_HOST { get; set; }
        public int fiscaldevice_Channel { get; set; }
        public int fiscaldevice_Speed { get; set; }
        public int? fiscaldevice_Connection { get; set; }

        public int COM => fiscaldevice_COM;
        public string DYN_IP_HOST => fiscaldevice_DYN_IP_HOST;
        public int Channel => fiscaldevice_Channel;
        public int Speed => fiscaldevice_Speed;

        /// <summary>
        /// The four bytes of com, lowest first, as a dotted address: -16777152 (0xFF000040) gives
        /// "64.0.0.255".
        /// </summary>
        public static string getIP(int com)
        {
            return new IPAddress(System.BitConverter.GetBytes(com)).ToString();
        }
    }
}
