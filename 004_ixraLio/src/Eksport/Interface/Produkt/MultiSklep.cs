/*
 * Carries a shop identifier, which is zero until a caller assigns one.
 */
namespace ixraLio.Eksport.Interface.Produkt
{
    public class MultiSklep
    {
        public int IdSklepu { get; set; }

        public MultiSklep()
        {
            IdSklepu = 0;
        }
    }
}
