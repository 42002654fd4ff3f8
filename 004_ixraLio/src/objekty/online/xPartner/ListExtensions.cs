/*
 * Splits a list into consecutive chunks of chunkSize items, keeping the original order. With 7
 * items and size 3, indexes 0–2, 3–5 and 6 form three chunks. An empty list gives no chunks, and a
 * chunkSize of 0 throws DivideByZeroException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio
{
    public static class ListExtensions
    {
        public static List<List<T>> ChunkBy<T>(this List<T> source, int chunkSize)
        {
            return source
            .Select((x, i) => new { Index = i, Value = x })
            .GroupBy(x => x.Index / chunkSize)
            .Select(x => x.Select(v => v.Value).ToList())
            .ToList();
        }
    }
}
