/*
 * Maps one language-specific name of an atrybuty row, joining atrLang_Atrybut to atrybuty and
 * atrLang_Lang to a language row; the name is capped at 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class atrybuty_lang
{
    [Key]
    public long atrLang_Id { get; set; }

    public long atrLang_Lang { get; set; }

    [StringLength(255)]
    public string atrLang_Nazwa { get; set; }

    public long atrLang_Atrybut { get; set; }

    public virtual atrybuty atrybuty { get; set; }

    public virtual language language { get; set; }
}
