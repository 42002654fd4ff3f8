namespace ixraLio.objekty.online
{
    namespace Megakom.DuzyXML
    {
    }
}
