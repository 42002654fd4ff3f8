/*
 * Maps one row of the webAPI table to an entity whose properties match the column names. The
 * attributes mark web_Id as the key and cap string lengths, and the nullable int and bool
 * properties are columns that may hold no value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Model
{
    [Table("webAPI")]
    public class WebAPI
    {
        [Key]
        public int web_Id { get; set; }

        [StringLength(255)]
        public string web_DBName { get; set; }

        public int? web_Setting { get; set; }

        [StringLength(255)]
        public string web_URL { get; set; }

        /// <summary>
        /// A new instance starts with web_App set to 1 instead of 0, unless the caller or the data
        /// store assigns another value.
        /// </summary>
        public int web_App { get; set; } = 1;

        public bool web_UseSSL { get; set; }

        public byte[] web_Cert { get; set; }

        [StringLength(255)]
        public string web_HostName { get; set; }

        [StringLength(64)]
        public string web_CertThumbprint { get; set; }

        [StringLength(64)]
        public string web_ServerIP { get; set; }

        [StringLength(128)]
        public string web_User { get; set; }

        [StringLength(128)]
        public string web_Pass { get; set; }

        public int? web_MemSoftMb { get; set; }

        public int? web_MemHardMb { get; set; }

        public bool? web_NeedsRegistration { get; set; }

        [StringLength(32)]
        public string web_Version { get; set; }
    }
}
