/*
 * Maps a row of the kopia table: a file name of up to 255 characters with an optional time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("kopia")]
    public class kopia
    {
        [Key]
        public int bac_Id { get; set; }

        [StringLength(255)]
        public string bac_Plik { get; set; }

        public DateTime? bac_Data { get; set; }
    }
}
