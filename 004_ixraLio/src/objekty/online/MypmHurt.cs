namespace ixraLio.objekty.online
{
    namespace MypmHurt.DuzyXML
    {
    }
}
