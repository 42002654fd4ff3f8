using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table BSW_Configs, as the emow2s context maps it (columns as in ixraLio.DataNew.BSW_Config).
    [Table("BSW_Configs")]
    public partial class BSW_Config
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public int SettingId { get; set; }
        public string API { get; set; }
        public string ApplicationSource { get; set; }
        public string ApplicationPath { get; set; }
        public string Key { get; set; }
        public string TaxID { get; set; }
        public string CmdUser { get; set; }
        public string CmdAppUser { get; set; }
        public string CmdPwd { get; set; }
        public string CmdAppPwd { get; set; }
        public string CmdServer { get; set; }
        public string CmdDatabase { get; set; }
        public Nullable<bool> CmdIsAuth { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public Nullable<bool> Debug { get; set; }
        public Nullable<bool> UpdateOrders { get; set; }
    }
}
