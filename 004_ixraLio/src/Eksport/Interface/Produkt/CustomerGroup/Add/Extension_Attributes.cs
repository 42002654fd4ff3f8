namespace ixraLio.Eksport.Interface.Produkt.CustomerGroup.Add
{
    public partial class Extension_Attributes
    {
    }
}
