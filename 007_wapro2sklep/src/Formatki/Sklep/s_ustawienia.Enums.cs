/*
 * Nests two enums in the partial settings form: service actions coded 1 to 7, and a private
 * two-value selector.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Newtonsoft.Json.Linq;
using Microsoft.Win32.TaskScheduler;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        #region [Zmienne]

        #region [API]
        /// <summary>
        /// Starting at 1 leaves 0, the default value, matching no named action.
        /// </summary>
        public enum ServiceAction
        {
            Start = 1,
            Stop = 2,
            Restart = 3,
            Check = 4,
            Remove = 5,
            Install = 6,
            ReInstall = 7
        }
        #endregion

        /// <summary>
        /// Unnumbered, so CzasRealizacji is 0 and the default.
        /// </summary>
        private enum removeTime
        {
            CzasRealizacji,
            KonfiguracjaCzasuRealizacji
        }

        #endregion
    }
}
