/*
 * Wraps a single Group under the property name group.
 */
namespace ixraLio.Eksport.Interface.Produkt.CustomerGroup.Add
{
    public class AddGroup
    {
        public Group group { get; set; }
    }

}
