/*
 * Maps a numeric distributor id to the IOrder implementation that handles that distributor's
 * orders. Wybierz is static, so callers need no Fabryka instance.
 */
using ixraLio.DropShipping.Dystrybutorzy;

namespace ixraLio.DropShipping
{
    public  class Fabryka
    {
        public static IOrder Wybierz(int dystrybutor)
        {

            IOrder produkt;
            // Each call builds a new instance; for example, Wybierz(239) returns a fresh TIM
            // object.
            switch (dystrybutor)
            {
                case 4:
                    // AB
                produkt = new AB();
                break;
                case 239:
                    // TIM
                    produkt = new TIM();
                    break;
                case 498:
                    // RolMar
                    produkt = new RolMar();
                    break;
                case 474:
                    // Garderel
                    produkt = new Garderel();
                    break;
                case 553:
                    // Hermon
                    produkt = new Hermon();
                    break;
                case 515:
                    // Cylazo
                    produkt = new Cylazo();
                    break;
                // Any id that is not listed, including zero or a negative number, gets
                // NotImplemented, so every branch assigns an object and the result is never null.
                default:
                    produkt = new NotImplemented();
                    break;

            }
            return produkt;

        }

        public Fabryka()
        {

        }



    }
}
