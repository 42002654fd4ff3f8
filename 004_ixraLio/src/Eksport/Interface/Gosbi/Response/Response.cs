namespace ixraLio.Eksport.Interface.Gosbi.Response
{
    public class Error
    {
    }
}
