/*
 * Maps one language-specific name for an atrybuty_nazwa row, linked through atrnLang_Atrybut and
 * tied to a language row through atrnLang_Lang; both ids are required longs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class atrybuty_nazwa_lang
{
    [Key]
    public long atrnLang_Id { get; set; }

    public long atrnLang_Lang { get; set; }

    [StringLength(255)]
    public string atrnLang_Nazwa { get; set; }

    public long atrnLang_Atrybut { get; set; }

    public virtual atrybuty_nazwa atrybuty_nazwa { get; set; }

    public virtual language language { get; set; }
}
