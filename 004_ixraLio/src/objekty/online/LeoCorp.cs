namespace ixraLio.objekty.online
{
    namespace LeoCorp.DuzyXML
    {
    }
}
