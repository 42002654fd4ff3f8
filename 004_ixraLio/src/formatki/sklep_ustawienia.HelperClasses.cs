/*
 * Declares nested, logic-free data holders for the sklep_ustawienia form, so any rules on their
 * values live in the code that fills and reads them.
 */
using Microsoft.Win32.TaskScheduler;
using System.IO;
using System.Management;


using System.ServiceModel;
using System.ServiceModel.Channels;

using bralaVik.web;
using Newtonsoft.Json;
using System.Web.Services;
using System.ServiceProcess;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using bralaVik;
using Telerik.WinControls;
using System.Net.Http;
using calbetro.Connection;
using static ixraLio.Parcel.Formatki.UniversalControl;
using static ixraLio.formatki.sklep_ustawienia;

namespace ixraLio.formatki
{
    public partial class sklep_ustawienia : RadForm
    {
        #region klasy
        /// <summary>
        /// Groups three related strings (name, value, path) as one record with no validation; any
        /// of them may be null.
        /// </summary>
        public class ZaznaczoneOpcje
        {
            public string Nazwa { get; set; }
            public string Wartosc { get; set; }
            public string Sciezka { get; set; }
        }
        /// <summary>
        /// Pairs an old and a new value for one entry, so a change can be compared or reverted.
        /// </summary>
        public class ZmienioneOpcje
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
            public string Path { get; set; }
            /// <summary>
            /// Nullable, so an entry can exist without being tied to any SklepId.
            /// </summary>
            public int? SklepId { get; set; }
        }

        private class ListaDanych
        {
            public string DataTable { get; set; }
            public string ValueMember { get; set; }
            public string DisplayMember { get; set; }
            /// <summary>
            /// Both typed as object, so any control or value fits here and readers must cast them.
            /// </summary>
            public object Kontrolka { get; set; }
            public object SelectedValue { get; set; }
            public string sort { get; set; }
        }
        #endregion
        #region delegat
        //deklaracja delegatu
        private delegate int JakieUstawienie(out int output);
        #endregion
    }
}
