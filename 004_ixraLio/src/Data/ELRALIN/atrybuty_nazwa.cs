/*
 * Maps an atrybuty_nazwa row with a name of up to 255 characters and its per-language
 * atrybuty_nazwa_lang rows, held in a collection that starts empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN;

public class atrybuty_nazwa
{
    [Key]
    public long atrn_Id { get; set; }

    [StringLength(255)]
    public string atrn_Nazwa { get; set; }

    public virtual ICollection<atrybuty_nazwa_lang> atrybuty_nazwa_lang { get; set; } = new HashSet<atrybuty_nazwa_lang>();
}
