/*
 * Holds string identifiers for connectors as compile-time constants, so any code comparing or
 * passing these names uses the same exact, case-sensitive text.
 */
namespace ixraLio
{
    public class Connectors
    {
        public const string S2sSource = "s2s";
        public const string Action2osc = "Action2osCommerce";
        public const string Pronox2osc = "Pronox2osCommerce";
        public const string Action2sGT = "Action2sGT";
        public const string Excel2sGT = "Excel2sGT";
        /// <summary>
        /// The constant's name differs from its value, and comparisons see only the value
        /// "sapbo2sklep".
        /// </summary>
        public const string bo2sklep = "sapbo2sklep";
        public const string ExtkrySource = "Extkry";
        public const string PlikToSklep = "plik2sklep";

        public const string excel2alle = "Excel2alle";
        public const string wapro2sklep = "Wapro2sklep";
        public const string NToS = "n2s";
    }
}
