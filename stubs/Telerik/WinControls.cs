// Stand-in for Telerik UI for WinForms, namespace Telerik.WinControls and its small neighbours
// (.Enumerations, .Primitives, .Layouts, .Themes, .Localization): the element tree is a plain object
// model holding what the screens set on it; message boxes and themes hand on to System.Windows.Forms.
// Written from the program's calls, with only the members it uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders, OuterBorder }
    public enum GradientStyles { Solid, Linear, Radial, Glass, OfficeGlass, OfficeGlassRect, Vista, Gel }
    public enum ValueResetFlags { None = 0, Local = 1, Style = 2, All = 0xFF }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    /// <summary>Key of an element property that ResetValue takes back to its default.</summary>
    public sealed class RadProperty
    {
        public string Name { get; }
        public RadProperty(string name) { Name = name; }
    }

    /// <summary>A node of a control's element tree: holds what is set on it, nothing is drawn from it
    /// but what the hosting control reads back.</summary>
    public class RadElement
    {
        public static readonly RadProperty TextProperty = new RadProperty("Text");
        public static readonly RadProperty VisibilityProperty = new RadProperty("Visibility");
        readonly List<RadElement> children = new List<RadElement>();
        readonly Dictionary<RadProperty, object> local = new Dictionary<RadProperty, object>();

        public RadElement Parent { get; internal set; }
        public IList<RadElement> Children => children;
        public object Tag { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public bool StretchVertically { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public ElementVisibility Visibility
        {
            get => Get(VisibilityProperty, ElementVisibility.Visible);
            set => Set(VisibilityProperty, value);
        }
        public virtual string Text
        {
            get => Get(TextProperty, string.Empty);
            set => Set(TextProperty, value);
        }

        protected T Get<T>(RadProperty p, T dflt) => local.TryGetValue(p, out var v) ? (T)v : dflt;
        protected void Set(RadProperty p, object v) { local[p] = v; OnPropertyChanged(p); }
        protected bool IsSet(RadProperty p) => local.ContainsKey(p);
        protected virtual void OnPropertyChanged(RadProperty p) { Changed?.Invoke(this, EventArgs.Empty); }
        internal event EventHandler Changed;

        /// <summary>
        /// The flags argument is ignored in this stub: only a value stored through Set or SetValue
        /// is removed, and OnPropertyChanged runs only when one was there. In Telerik the flags
        /// choose which value sources, such as local or style, are reset.
        /// </summary>
        public void ResetValue(RadProperty property, ValueResetFlags flags = ValueResetFlags.Local)
        {
            if (local.Remove(property)) OnPropertyChanged(property);
        }

        public void SetValue(RadProperty property, object value) => Set(property, value);

        public T Add<T>(T child) where T : RadElement
        {
            child.Parent = this;
            children.Add(child);
            return child;
        }

        public RadElement GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
    }

    /// <summary>An element that paints text, fill and border: the values a control reads when it paints.</summary>
    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor");
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor");
        public static readonly RadProperty FontProperty = new RadProperty("Font");
        public Color BackColor { get => Get(BackColorProperty, Color.Empty); set => Set(BackColorProperty, value); }
        public Color ForeColor { get => Get(ForeColorProperty, Color.Empty); set => Set(ForeColorProperty, value); }
        public Font Font { get => Get<Font>(FontProperty, null); set => Set(FontProperty, value); }
        public SmoothingMode SmoothingMode { get; set; }
    }

    public enum SmoothingMode { Default, HighQuality, HighSpeed, AntiAlias, None }

    static class ElementMirror
    {
        /// <summary>Colours and font set on a control's element show on the control itself.</summary>
        public static void MirrorTo(this VisualElement element, Control control)
        {
            element.Changed += (s, e) =>
            {
                if (!element.ForeColor.IsEmpty) control.ForeColor = element.ForeColor;
                if (!element.BackColor.IsEmpty) control.BackColor = element.BackColor;
                if (element.Font != null) control.Font = element.Font;
            };
        }
    }

    /// <summary>The outline a control's element is cut to.</summary>
    public class ElementShape { }

    public class RoundRectShape : ElementShape
    {
        public RoundRectShape() { }
        public RoundRectShape(int radius) { Radius = radius; }
        public int Radius { get; set; }
    }

    /// <summary>Base of the clickable items of menus, strips and lists.</summary>
    public class RadItem : VisualElement
    {
        public event EventHandler Click;
        public Image Image { get; set; }
        public string ToolTipText { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public void PerformClick() => OnClick(EventArgs.Empty);
        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);
    }

    public class RadItemCollection : System.Collections.ObjectModel.Collection<RadItem>
    {
        internal event EventHandler Changed;
        public void AddRange(params RadItem[] items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        public RadItem[] ToArray() { var a = new RadItem[Count]; CopyTo(a, 0); return a; }
        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class TextChangingEventArgs : CancelEventArgs
    {
        public string OldValue { get; }
        public string NewValue { get; set; }
        public TextChangingEventArgs(string oldValue, string newValue) { OldValue = oldValue; NewValue = newValue; }
    }
    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public string ToolTipText { get; set; }
        public object Item { get; }
        /// <summary>The tip window whose delay and icon the handler sets; the grid shows ToolTipText.</summary>
        public ToolTip ToolTip { get; } = new ToolTip();
        public ToolTipTextNeededEventArgs(object item, string text) { Item = item; ToolTipText = text; }
    }
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    /// <summary>Shows a System.Windows.Forms message box; the theme name is kept and has no look here.</summary>
    public static class RadMessageBox
    {
        public static string ThemeName { get; private set; }
        public static void SetThemeName(string themeName) => ThemeName = themeName;

        static MessageBoxIcon Icon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return MessageBoxIcon.Information;
                case RadMessageIcon.Question: return MessageBoxIcon.Question;
                case RadMessageIcon.Exclamation: return MessageBoxIcon.Exclamation;
                case RadMessageIcon.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.None;
            }
        }

        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
            => MessageBox.Show(text, caption, buttons, Icon(icon));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(text, caption, buttons, Icon(icon), defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
            => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
            => MessageBox.Show(owner, text, caption, buttons, Icon(icon));
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(owner, text, caption, buttons, Icon(icon), defaultButton);
    }

    /// <summary>Keeps the application's theme name; controls created later read it when theirs is unset.</summary>
    public static class ThemeResolutionService
    {
        /// <summary>
        /// Setting this only stores the name in this stub. In Telerik, setting ApplicationThemeName
        /// also applies that theme to the controls already open.
        /// </summary>
        public static string ApplicationThemeName { get; set; }
    }

    /// <summary>A theme component dropped on a form: it only carries its name.</summary>
    public class RadThemeComponentBase : Component
    {
        public string ThemeName { get; protected set; }
    }

    public class RadThemeManager : Component
    {
    }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// These theme components only carry a name here and load no styles, so using that name changes
    /// no look. In Telerik the component also makes the theme's styles available, so controls can
    /// take the theme by that name.
    /// </summary>
    public class Windows8Theme : RadThemeComponentBase { public Windows8Theme() { ThemeName = "Windows8"; } }
    public class Windows11Theme : RadThemeComponentBase { public Windows11Theme() { ThemeName = "Windows11"; } }
    public class Windows11DarkTheme : RadThemeComponentBase { public Windows11DarkTheme() { ThemeName = "Windows11Dark"; } }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
    public enum WaitingBarStyles { Indeterminate, Throbber, Dash, LineRing, SegmentedRing, DotsRing, DotsLine, DotsSpinner, DotsStripe, FadingRing, RotatingRings, DotsRing2, Dots, LineDot, Fans }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>The fill of an element.</summary>
    public class FillPrimitive : VisualElement
    {
        /// <summary>
        /// Unlike the colours declared on VisualElement, these are plain properties in this stub:
        /// setting them raises no Changed event and repaints nothing. In Telerik they are element
        /// properties, and changing one repaints the fill.
        /// </summary>
        public Color BackColor2 { get; set; }
        public int NumberOfColors { get; set; } = 2;
        public GradientStyles GradientStyle { get; set; }
    }

    /// <summary>Border of an element: its look as set by the designer.</summary>
    public class BorderPrimitive : VisualElement
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float Width { get; set; } = 1f;
        public GradientStyles GradientStyle { get; set; }
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>The one provider of texts of kind T that the controls ask.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>
    {
        static T current;
        public static event EventHandler CurrentProviderChanged;
        public static T CurrentProvider
        {
            get => current ?? (current = (T)Activator.CreateInstance(typeof(T)));
            set { current = value; CurrentProviderChanged?.Invoke(null, EventArgs.Empty); }
        }
        public abstract string GetLocalizedString(string id);
    }
}
