using ixraLio.AutomaticAction;

namespace ixraLio.formatki.DaneDystrybutorow
{
    /// <summary>
    /// A form control of an automatic action rule (Automat.Childrens): what the form shows
    /// (Controls, with the values of Method for a combo and Increment/From/To/DecimalPlaces for a
    /// number) and, inside a saved rule, the value picked in it (PropValue). Type tells how the
    /// rule reads that value: a filter compares it with the document's Field, a Replace control
    /// writes it into the order's ReplaceProp; Related names the control it depends on.
    /// </summary>
    public class Control
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ControlName { get; set; }
        public RodzajKontrolki Controls { get; set; }
        public string Method { get; set; }
        public TypeControl Type { get; set; }
        public string Field { get; set; }
        public int Related { get; set; }
        public string ReplaceProp { get; set; }
        public decimal Increment { get; set; }
        public decimal From { get; set; }
        public decimal To { get; set; }
        public int DecimalPlaces { get; set; }
        public object PropValue { get; set; }
    }
}
