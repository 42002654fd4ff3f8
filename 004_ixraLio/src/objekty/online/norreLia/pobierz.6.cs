namespace ixraLio.objekty.online.norreLia
{
    public partial class pobierz
    {
    }
}
