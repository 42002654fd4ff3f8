/*
 * Trims Lokal and Miasto on every address of an order (the payer plus each adres in Adresy) and
 * cuts them to the column limits. The full overlong value is copied into the order's Uwaga so no
 * text is lost. Notes are collected across all addresses first and then appended at the end, one
 * per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.web;

/// <summary>
/// Przycina pola adresowe, ktore przekraczaja
/// limity schematu bazy (LOKAL max 10, MIASTO max 64), a wartosci
/// nadmiarowe zachowuje w polu uwag zamowienia.
/// </summary>
public static class OrderAddressSanitizer
{
    public const int MaxLokalLength = 10;
    public const int MaxMiastoLength = 64;

    /// <summary>
    /// Nothing is written to Uwaga when no field was cut. A note already found in Uwaga, by ordinal
    /// substring match, is not added again, so running Sanitize twice adds no duplicates.
    /// </summary>
    public static void Sanitize(dok order)
    {
        if (order == null) return;
        List<string> notes = null;
        foreach (var adr in EnumerateAddresses(order))
        {
            SanitizeLokal(adr, ref notes);
            SanitizeMiasto(adr, ref notes);
        }
        if (notes == null) return;
        foreach (var note in notes)
        {
            if (string.IsNullOrEmpty(order.Uwaga) || order.Uwaga.IndexOf(note, StringComparison.Ordinal) < 0)
                order.Uwaga = string.IsNullOrWhiteSpace(order.Uwaga) ? note : order.Uwaga + Environment.NewLine + note;
        }
    }

    /// <summary>
    /// Within the limit, the value is only trimmed, and null becomes an empty string. Over the
    /// limit, "12A klatka B" (12 chars) is cut to "12A klatka" and noted as "Lokal: 12A klatka B".
    /// </summary>
    private static void SanitizeLokal(adres adr, ref List<string> notes)
    {
        var value = (adr.Lokal ?? string.Empty).Trim();
        if (value.Length <= MaxLokalLength)
        {
            if (!string.Equals(adr.Lokal, value, StringComparison.Ordinal))
                adr.Lokal = value;
            return;
        }
        adr.Lokal = value.Substring(0, MaxLokalLength).TrimEnd();
        AddNote(ref notes, "Lokal: " + value);
    }

    /// <summary>
    /// An overlong city keeps only the part before the first ',' or '(', e.g. "Kraków (Nowa Huta,
    /// ...)" becomes "Kraków". If the separator is at position 0, or the kept part is still over 64
    /// chars, the value is instead cut hard at 64.
    /// </summary>
    private static void SanitizeMiasto(adres adr, ref List<string> notes)
    {
        var value = (adr.Miasto ?? string.Empty).Trim();
        if (value.Length <= MaxMiastoLength)
        {
            if (!string.Equals(adr.Miasto, value, StringComparison.Ordinal))
                adr.Miasto = value;
            return;
        }
        var part = value;
        var sep = value.IndexOfAny(MiastoSeparators);
        if (sep > 0) part = value.Substring(0, sep).Trim();
        if (part.Length == 0 || part.Length > MaxMiastoLength)
            part = value.Substring(0, MaxMiastoLength).TrimEnd();
        adr.Miasto = part;
        AddNote(ref notes, "Miasto: " + value);
    }

    private static void AddNote(ref List<string> notes, string note)
    {
        if (notes == null) notes = new List<string>();
        if (!notes.Contains(note, StringComparer.Ordinal))
            notes.Add(note);
    }

    /// <summary>
    /// Yields the payer first, then the Adresy items that are adres. Other item types and a null
    /// list are skipped.
    /// </summary>
    private static IEnumerable<adres> EnumerateAddresses(dok order)
    {
        if (order.Platnik != null)
            yield return order.Platnik;
        if (order.Adresy == null) yield break;
        foreach (var item in order.Adresy)
        {
            if (item is adres adres)
                yield return adres;
        }
    }

    private static readonly char[] MiastoSeparators = { ',', '(' };
}
