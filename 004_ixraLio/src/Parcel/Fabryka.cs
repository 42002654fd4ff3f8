/*
 * Turns a delivery identifier or a courier enum value into a new courier handler behind IParcel,
 * and a delivery number into a pricing object. The int overload first looks up the delivery record
 * through Shipping.DeliveryTypes with the given connection string and reads its courier. The enum
 * overload skips that lookup and switches on the value directly, using the same eleven
 * courier-to-class pairs. Both overloads fall back to Interface.Fake rather than null, so their
 * result is never null. Nothing is shared between calls; each call builds a fresh instance.
 */
using System.Linq;
using static ixraLio.Parcel.Shipping;

namespace ixraLio.Parcel
{
    public class Fabryka
    {

        /// <summary>
        /// Kreator/Fabryka clas kuriera wybranego
        /// </summary>
        /// <param name="delivery">Identyfikator dostawy</param>
        /// <returns>Zwraca obiekt interfejsu kuriera</returns>
        public static IParcel WybierzSpedytora(int delivery, string ConnStrEmo)
        {
            IParcel Wynikowy;

            // The delivery list is fetched again on every call. If several entries share the same
            // Id, the first one wins; if none matches, the result is null.
            var dostawa = Shipping.DeliveryTypes(ConnStrEmo).Where(a => a.Id == delivery).FirstOrDefault();

            // A null here means the Id is unknown, which leads to the Fake handler below instead
            // of an exception.
            if (dostawa != null)
            {
                // The handler is chosen from the courier stored on the delivery record, not from
                // the delivery Id itself.
                switch (dostawa.Currier)
                {
                    case Curriers.Apaczka:
                        Wynikowy = new Interface.Apaczka();
                        break;
                    case Curriers.Fedex:
                        Wynikowy = new Interface.Fedex();
                        break;
                    case Curriers.DPD:
                        Wynikowy = new Interface.DPD();
                        break;
                    case Curriers.DHL:
                        Wynikowy = new Interface.DHL();
                        break;
                    case Curriers.MELLERA:
                        Wynikowy = new Interface.Mellera();
                        break;
                    case Curriers.GLS:
                        Wynikowy = new Interface.GLS();
                        break;
                    case Curriers.CYVANO:
                        Wynikowy = new Interface.Cyvano();
                        break;
                    case Curriers.POCZTA:
                        Wynikowy = new Interface.PocztaPolska();
                        break;
                    case Curriers.OrlenPaczka:
                        Wynikowy = new Interface.OrlenPaczka();
                        break;
                    case Curriers.GEIS:
                        Wynikowy = new Interface.GEIS();
                        break;
                    case Curriers.Furgonetka:
                        Wynikowy = new Interface.Furgonetka();
                        break;
                    // Any courier value without its own case, including ones added to Curriers
                    // later, gets the Fake handler.
                    default:
                        Wynikowy = new Interface.Fake();
                        break;
                }
            }
            else
            {
                // Unknown deliveries get the same fallback as unmapped couriers, so a caller
                // cannot tell the two cases apart from the result.
                Wynikowy = new Interface.Fake();
            }
            return Wynikowy;
        }


        /// <summary>
        /// Kreator/Fabryka clas kuriera wybranego
        /// </summary>
        /// <param name="CurrierID">Identyfikator kuriera</param>
        /// <returns>Zwraca obiekt interfejsu kuriera</returns>
        public static IParcel WybierzSpedytora(Shipping.Curriers CurrierID)
        {
            IParcel Wynikowy;
            // Same mapping as the int overload but with no lookup. Apaczka gives
            // Interface.Apaczka, and any value outside the listed cases gives Fake.
            switch (CurrierID)
            {
                case Curriers.Apaczka:
                    {
                        Wynikowy = new Interface.Apaczka();
                        break;
                    }
                case Curriers.Fedex:
                    {
                        Wynikowy = new Interface.Fedex();
                        break;
                    }
                case Curriers.DPD:
                    {
                        Wynikowy = new Interface.DPD();
                        break;
                    }
                case Curriers.DHL:
                    {
                        Wynikowy = new Interface.DHL();
                        break;
                    }
                case Curriers.MELLERA:
                    {
                        Wynikowy = new Interface.Mellera();
                        break;
                    }
                case Curriers.POCZTA:
                    {
                        Wynikowy = new Interface.PocztaPolska();
                        break;
                    }
                case Curriers.GLS:
                    {
                        Wynikowy = new Interface.GLS();
                        break;
                    }
                case Curriers.CYVANO:
                    {
                        Wynikowy = new Interface.Cyvano();
                        break;
                    }
                case Curriers.OrlenPaczka:
                    {
                        Wynikowy = new Interface.OrlenPaczka();
                        break;
                    }
                case Curriers.GEIS:
                    {
                        Wynikowy = new Interface.GEIS();
                        break;
                    }
                case Curriers.Furgonetka:
                    {
                        Wynikowy = new Interface.Furgonetka();
                        break;
                    }
                default:
                    {
                        Wynikowy = new Interface.Fake();
                        break;
                    }
            }
            return Wynikowy;
        }


        /// <summary>
        /// Unlike the selectors, this can return null: only delivery value 10 has a pricing class.
        /// For example, GetOffers(10) returns a Pricing.Apaczka, while GetOffers(3) returns null,
        /// so callers must check the result.
        /// </summary>
        public static Interface.Pricing.IParcelPricing GetOffers(int delivery)
        {
            Interface.Pricing.IParcelPricing Wynikowy = null;

            // The delivery number is matched directly here, with no lookup through
            // Shipping.DeliveryTypes as in WybierzSpedytora.
            switch(delivery)
            {
                case 10:
                    Wynikowy = new Interface.Pricing.Apaczka();
                    break;
                default:
                    Wynikowy = null;
                    break;
            }

            return Wynikowy;
        }

    }
}
