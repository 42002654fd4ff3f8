/*
 * Provides the parameterless constructor for the s_zam form, which only builds its controls
 * through InitializeComponent.
 */
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using System.ServiceProcess;

using bralaVik.web;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        public s_zam()
        {
            InitializeComponent();
        }
    }
}
