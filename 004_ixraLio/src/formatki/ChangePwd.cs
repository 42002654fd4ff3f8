/*
 * A Telerik RadForm for changing a password; its constructor only runs the designer layout, which
 * sets nothing but its name and caption.
 */
using ixraLio.objekty;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Web.Services.Protocols;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace ixraLio.formatki
{
    public partial class ChangePwd : RadForm
    {
        
        public ChangePwd()
        {
            InitializeComponent();
        }
    }

}
