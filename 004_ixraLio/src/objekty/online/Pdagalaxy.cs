namespace ixraLio.objekty.online
{
    namespace PdagalaxyXML.DuzyXML
    {
    }
}
