/*
 * Maps atrybuty rows with a name of up to 255 characters. Each row owns per-language atrybuty_lang
 * names in a collection that starts empty, and has two navigations to other atrybuty rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

[Table("atrybuty")]
public class atrybuty
{
    [Key]
    public long atr_Id { get; set; }

    [StringLength(255)]
    public string atr_Nazwa { get; set; }

    public virtual atrybuty atrybuty1 { get; set; }

    public virtual atrybuty atrybuty2 { get; set; }

    public virtual ICollection<atrybuty_lang> atrybuty_lang { get; set; } = new HashSet<atrybuty_lang>();
}
