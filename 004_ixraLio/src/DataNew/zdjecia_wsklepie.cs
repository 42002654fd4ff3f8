/*
 * Maps rows of the zdjecia_w_sklepie table to plain properties, where attributes alone set the key
 * and column limits and the class adds no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.DataNew
{
    [Table("zdjecia_w_sklepie")]
    public class zdjecia_wsklepie
    {

        [Key]
        public Int64 zws_Id { get; set; }
       
        public int zws_IdUstawienia { get; set; }
        public Int64 zws_IdSklepu { get; set; }
        /// <summary>
        /// Both string columns accept at most 255 characters.
        /// </summary>
        [StringLength(255)]
        public string zws_md5 { get; set; }
       
        public int zws_IdProduktu { get; set; }

        [StringLength(255)]
        public string zws_SKU { get; set; }




    }
}
