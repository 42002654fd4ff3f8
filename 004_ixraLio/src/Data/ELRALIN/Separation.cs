/*
 * Separation maps a row of the Separations table. Each row ties a required store settings key to
 * optional distributor, payment, delivery, type, source and output numbers, plus a grouping flag.
 * SeparationTools holds two fixed lists of Id and Name pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("Separations")]
    public class Separation
    {
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Non-nullable, so every separation row must point at a sklepy row through the sklepy
        /// navigation named in the attribute.
        /// </summary>
        [ForeignKey("sklepy")]
        public int Settings { get; set; }

        public int? Distributor { get; set; }
        public int? Payment { get; set; }

        public int? Delivery { get; set; }

        public int? Type { get; set; }

        public int? Source { get; set; }

        public int? OutPut { get; set; }

        public bool GroupingOrder { get; set; }

        public virtual sklepy sklepy { get; set; }

    }

    public class SeparationTools
    {
        public class SeparationType
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Ids run from 0 without gaps, so each entry's Id equals its list index. The list is
        /// static, so all callers share one instance.
        /// </summary>
        public static List<SeparationType> Types = new List<SeparationType>()
        {
            new SeparationType { Id = 0, Name = "Wszystkie" },
            new SeparationType { Id = 1, Name = "Całe zamówienie" },
            new SeparationType { Id = 2, Name = "Mieszane" },
        };

        /// <summary>
        /// Same layout as Types, with Ids 0 to 3.
        /// </summary>
        public static List<SeparationType> Outputs = new List<SeparationType>()
        {
            new SeparationType { Id = 0, Name = "Ustaw sposób" },
            new SeparationType { Id = 1, Name = "Dropshiping" },
            new SeparationType { Id = 2, Name = "B2B" },
            new SeparationType { Id = 3, Name = "Odbiór własny" },
        };
    }


}
