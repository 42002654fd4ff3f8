using System.Windows.Forms;
using ixraLio.objekty.online.Cylerio.DuzyXML;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Cylerio
{
}
