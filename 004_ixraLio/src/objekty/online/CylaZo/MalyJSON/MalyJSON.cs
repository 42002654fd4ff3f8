/*
 * CylaZoConnector and online.cs read bare arrays into List<Class1> rather than through this
 * Property1 wrapper.
 */
namespace ixraLio.objekty.online.CylaZo.MalyJSON
{
    public class MalyJSON
    {
        public Class1[] Property1 { get; set; }
    }
}
