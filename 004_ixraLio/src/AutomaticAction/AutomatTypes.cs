using System.Collections.Generic;

namespace ixraLio.AutomaticAction
{
    /// <summary>
    /// An event that a rule reacts to (Automat.Events). When tells whether the rule runs before
    /// or after the event.
    /// </summary>
    public class EventId
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public string When { get; set; }
    }

    /// <summary>
    /// An action that a rule performs (Automat.Actions). Place picks the handler (Line, Head or
    /// Fields) and Prop names the dok property that a head action writes; DefaultValue and
    /// AlternativeFields are what it writes when the rule gives no value of its own.
    /// </summary>
    public class ActionId
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public string Place { get; set; }
        public string Prop { get; set; }
        public object DefaultValue { get; set; }
        public List<AlternativeField> AlternativeFields { get; set; } = new List<AlternativeField>();
    }

    /// <summary>
    /// A dok property that an action sets besides Prop: to AlternativeValue, or, when GetValue
    /// names another property of the same order, to that property's value.
    /// </summary>
    public class AlternativeField
    {
        public string AlternativeProp { get; set; }
        public object AlternativeValue { get; set; }
        public string GetValue { get; set; }
    }

    /// <summary>
    /// A key and its label for the combo lists of Automat (GetCOD, GetRecognizeProducts ...).
    /// </summary>
    public class State
    {
        public string SKU { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Links an event or an action (Parent, by TypeConnection) to a control template
    /// (Children); ChildrenControls says which further controls each value of it shows.
    /// </summary>
    public class Connection
    {
        public TypeConn TypeConnection { get; set; }
        public int Parent { get; set; }
        public int Children { get; set; }
        public List<Automat.ReadonlyControl> ChildrenControls { get; set; }
    }
}
