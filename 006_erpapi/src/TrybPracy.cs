/*
 * Declares a three-member enumeration with no explicit values.
 */
namespace erp_api
{
    public enum TrybPracy
    {
        /// <summary>
        /// Implicit values run 0, 1, 2, so reordering changes them.
        /// </summary>
        Dodaj,
        Zmien,
        Usun
    }
}
