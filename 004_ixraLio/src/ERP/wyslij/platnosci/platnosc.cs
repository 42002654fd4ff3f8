/*
 * Declares an empty platnosc class with no fields or properties.
 */
namespace ixraLio.ERP.wyslij.platnosci
{
    public class platnosc
    {
    }
}
