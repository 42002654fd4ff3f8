/*
 * Adds the Koduj, OrderBy and Nazwa properties of IEmoDystrybutorDataComponent to a Telerik text
 * box.
 */
using Telerik.WinControls.UI;

namespace ixraLio.formatki.DaneDystrybutorow
{
    class DystrybutorDataTextBox : RadTextBox, IEmoDystrybutorDataComponent
    {
        public bool Koduj { get; set; } = false;
        public int OrderBy { get; set; } = 0;
        public string Nazwa { get; set; }
    }
}
