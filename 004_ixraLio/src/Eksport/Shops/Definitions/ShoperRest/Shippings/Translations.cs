/*
 * Holds shipping names for three fixed locale keys, each using the same Pl_PL shape.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings
{
[System.Reflection.Obfuscation]
public class Translations
{
    public Pl_PL pl_PL { get; set; }
    public Pl_PL en_US { get; set; }
    public Pl_PL de_DE { get; set; }
}
}
