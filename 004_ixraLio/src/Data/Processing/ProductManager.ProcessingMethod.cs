/*
 * Holds ProductManager's private ProcessingMethod enum and a ChunkBy list extension.
 */
using ixraLio.Data.Processing.Objects;
using ixraLio.objekty;
using ixraLio.objekty.AB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;

namespace ixraLio.Data.Processing
{
    public partial class ProductManager
    {
        enum ProcessingMethod
        {
            Fast = 0,
            Slow = 1,
            OnlyPrice = 2,
            OnlyAvailability = 3,
            Preloaded = 4,
            Pictures = 5,
        }
    }

    public static class ListExtensions
    {
        public static List<List<T>> ChunkBy<T>(this List<T> source, int chunkSize)
        {
            // Each item's index divided by chunkSize picks its group, so 7 items with chunkSize 3
            // give [0,1,2], [3,4,5], [6]; order is kept, and an empty list yields no chunks.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }
    }
}
