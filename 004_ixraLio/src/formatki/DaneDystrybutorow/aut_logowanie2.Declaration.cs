using bralaVik;
using ixraLio.ExtensionMethods;
using PhoneNumbers;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ixraLio.formatki.DaneDystrybutorow
{
    public partial class aut_logowanie2 : RadForm
    {
    }
}
