/*
 * Defines two small holders, nested in s_zam, that each pair a success or error flag with message
 * text; ResultMessageParam exposes its returnValue and errorMessage fields through properties, and
 * Msg keeps its own fields.
 */
using System.IO.Compression;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System.Runtime.CompilerServices;
using Telerik.WinControls.Themes;
using ixraLio.Eksport;
using wapro2sklep.model;
using bralaVik.web;
using System.Data.OleDb;
using bralaVik;
using bralaVik.ERP.Dokumenty;
using bralaVik.ERP;
using ixraLio.objekty;
using allegro_api;
using Newtonsoft.Json;
using System.Data.Linq;
using Z.EntityFramework.Extensions;
using lormeVan.Set.Zamowienia;
using lormeVan.Set.PZ;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        public partial class ResultMessageParam
        {
            /// <summary>
            /// Result and errMsg only pass values through to returnValue and errorMessage, so
            /// whatever those fields hold before assignment is what callers read.
            /// </summary>
            public bool Result
            {
                get => returnValue;
                set => returnValue = value;
            }

            public string errMsg
            {
                get => errorMessage;
                set => errorMessage = value;
            }
        }

        /// <summary>
        /// Error and Message are set independently, so a Msg can carry text while Error stays
        /// false.
        /// </summary>
        public class Msg
        {
            /// <summary>
            /// Defaults to false, so a new Msg reports no error until Error is assigned.
            /// </summary>
            private bool _error;

            /// <summary>
            /// Starts as null, so Message returns null unless a value was assigned.
            /// </summary>
            private string _message;
            public bool Error
            {
                get => _error;
                set => _error = value;
            }

            public string Message
            {
                get => _message;
                set => _message = value;
            }
        }
    }
}
