/*
 * Adds the Koduj, OrderBy and Nazwa properties of IEmoDystrybutorDataComponent to a Telerik check
 * box.
 */
namespace ixraLio.formatki.DaneDystrybutorow
{
    using Telerik.WinControls.UI;

    class DystrybutorDataCheckBox : RadCheckBox, IEmoDystrybutorDataComponent
    {
        public bool Koduj { get; set; } = false;
        public int OrderBy { get; set; } = 0;
        public string Nazwa { get; set; }
    }
}
