/*
 * Maps a row of the error table: query text, number, procedure name, state, message and line. Each
 * string is capped by its StringLength, except e_Query, which is a text column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("error")]
    public class error
    {
        [Key]
        public long e_Id { get; set; }

        public long? e_UNIQUE { get; set; }

        [Column(TypeName = "text")]
        public string e_Query { get; set; }

        [StringLength(50)]
        public string e_Nr { get; set; }

        [StringLength(255)]
        public string e_Proc { get; set; }

        [StringLength(50)]
        public string e_State { get; set; }

        [StringLength(255)]
        public string e_Message { get; set; }

        [StringLength(50)]
        public string e_Line { get; set; }
    }
}
