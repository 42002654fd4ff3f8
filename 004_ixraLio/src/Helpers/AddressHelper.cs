/*
 * Splits a raw address fragment into a building number and a remaining local part. One separator
 * is chosen, in the order '/', then '\\', then space. The first token becomes the building, and
 * the other tokens, joined with single spaces, become the local part. Blank input gives two empty
 * strings.
 */
using System.Linq;

namespace ixraLio.Helpers
{
    public static class AddressHelper
    {
        public class AddressParts
        {
            public string BuildingNumber { get; set; } = string.Empty;
            public string LocalPart { get; set; } = string.Empty;
        }

        public static AddressParts SplitBuildingAndLocal(string raw)
        {
            var result = new AddressParts();
            if (string.IsNullOrWhiteSpace(raw))
                return result;

            var value = raw.Trim();
            var building = string.Empty;
            var local = string.Empty;
            char? separator = null;

            // Only the first separator found in this order is used. For example, "12/3 4" splits
            // on '/' into "12" and "3 4".
            if (value.Contains("/")) separator = '/';
            else if (value.Contains("\\")) separator = '\\';
            else if (value.Contains(" ")) separator = ' ';

            if (separator.HasValue)
            {
                var tokens = value.Split(new[] { separator.Value }, System.StringSplitOptions.RemoveEmptyEntries)
                                  .Select(p => p.Trim()).ToArray();
                // This happens when the value holds nothing but separators, such as "/".
                if (tokens.Length == 0)
                    return new AddressParts();

                // A single letter after a space is treated as a building suffix. "12 A 5" gives
                // building "12A" and local "5", while "12 5" gives "12" and "5".
                if (separator == ' ' && tokens.Length >= 2 && tokens[1].Length == 1 && char.IsLetter(tokens[1][0]))
                {
                    building = tokens[0] + tokens[1];
                    if (tokens.Length > 2)
                        local = string.Join(" ", tokens.Skip(2)).Trim();
                }
                else
                {
                    building = tokens[0];
                    if (tokens.Length > 1)
                        local = string.Join(" ", tokens.Skip(1)).Trim();
                }
            }
            else
            {
                building = value;
            }

            return new AddressParts { BuildingNumber = building, LocalPart = local };
        }
    }
}
