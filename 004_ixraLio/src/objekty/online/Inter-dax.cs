using DocumentFormat.OpenXml.Vml.Spreadsheet;


namespace ixraLio.objekty.online
{
    namespace Interdax.DuzyXML
    {
    }
}
