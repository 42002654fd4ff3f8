/*
 * Builds a two-column Telerik editor form from the public read/write properties of any object, and
 * checks whether chosen properties differ between two instances. PropertiesChanged compares values
 * by their string form. BuildEditorsForObject clears the given TableLayoutPanel and fills it with
 * one label and bound text box per property. It then adds a confirm button in the last row and
 * returns it so the caller can attach its own click handling.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;     // ← potrzebne do PropertiesChanged
using System.Reflection;           // ← używane w PropertiesChanged
using Telerik.WinControls.UI; 


namespace ixraLio.Parcel.Formatki
{
    
    public static class TelerikFormBuilder
    {
        /// <summary>
        /// Each selector must point at a property, such as x =&gt; x.Nazwa; selectors that reach
        /// fields or method calls are silently ignored. Values are compared as strings, so null and
        /// "" count as equal.
        /// </summary>
        public static bool PropertiesChanged<T>(T original, T current,
                                        params Expression<Func<T, object>>[] props)
        {
            if (original == null && current != null) return true;
            if (original == null && current == null) return false;

            foreach (var p in props)
            {
                var me = p.Body as MemberExpression;
                // Selectors for value-type properties arrive wrapped in a boxing Convert node,
                // e.g. x => x.Id becomes Convert(x.Id), so the inner member expression is
                // unwrapped here.
                if (me == null)
                    if (p.Body is UnaryExpression ue && ue.Operand is MemberExpression m0) me = m0;

                if (me?.Member is PropertyInfo pi)
                {
                    var o = pi.GetValue(original)?.ToString();
                    var c = pi.GetValue(current)?.ToString();
                    if (!string.Equals(o ?? string.Empty, c ?? string.Empty, StringComparison.Ordinal))
                        return true;
                }
            }
            return false;
        }
        public static RadButton BuildEditorsForObject<T>(
    TableLayoutPanel panel,
    T model,
    BindingSource bindingSource = null)
        {
            if (model == null) throw new ArgumentNullException(nameof(model));

            // Layout is suspended while every row is added and resumed at the end, so the panel
            // recalculates once instead of after each control.
            panel.SuspendLayout();
            panel.Controls.Clear();
            panel.RowStyles.Clear();
            panel.ColumnStyles.Clear();

            panel.ColumnCount = 2;
            panel.RowCount = 0;
            panel.Dock = DockStyle.Fill;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            // Without a caller-supplied source, a new BindingSource wraps the model. Edits then go
            // straight into this model instance.
            var bs = bindingSource ?? new BindingSource { DataSource = model };

            
            // Listed property names get a fixed position, matched case-insensitively. Every other
            // property gets 1000 and so sorts after them.
            var manualOrder = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
            {
                {"Nazwa",         0},
                {"Ulica",         1},
                {"NrDomu",        2},
                {"NrLokalu",      3},
                {"Miejscowosc",   4},
                {"KodPocztowy",   5},
                {"Kraj",          6},
                {"Telefon",       7},
                {"DeliveryPoint", 8}
                
            };

            // Sorting puts read-only properties first, then the manual index, then the caption
            // alphabetically. For example, a read-only Kraj comes before a writable Nazwa, and a
            // writable Telefon (7) comes before an unlisted writable Adres (1000). Only an
            // explicit Browsable(false) hides a property.
            var rows = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.CanWrite)
            .Select(p => new
            {
                Prop = p,
                Display = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? p.Name,
                IsReadOnly = p.GetCustomAttribute<ReadOnlyAttribute>()?.IsReadOnly ?? false,
                IsBrowsable = p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false,
                ManualIndex = manualOrder.TryGetValue(p.Name, out int idx) ? idx : 1000
            })
            .Where(x => x.IsBrowsable)
            .OrderBy(x => !x.IsReadOnly ? 1 : 0)   // najpierw tylko do odczytu
            .ThenBy(x => x.ManualIndex)            // potem manualOrder
            .ThenBy(x => x.Display)                // potem alfabetycznie
            .ToList();

            int r = 0;
            foreach (var row in rows)
            {
                var prop = row.Prop;
                var caption = row.Display;
                var isReadOnly = row.IsReadOnly;

                var lbl = new RadLabel
                {
                    Text = caption,
                    Dock = DockStyle.Fill,
                    AutoSize = false,
                    Margin = new Padding(10, 3, 5, 3),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleRight
                };

                var txt = new RadTextBox
                {
                    Name = "txt" + prop.Name,
                    Dock = DockStyle.Fill,
                    Margin = new Padding(3)
                };

                // Formatting is enabled and the source updates on every text change rather than on
                // validation, so the model follows each keystroke.
                txt.DataBindings.Add("Text", bs, prop.Name, true,
                                     DataSourceUpdateMode.OnPropertyChanged);

                if (isReadOnly)
                {
                    txt.ReadOnly = true;
                    // Read-only editors are also disabled and taken out of the tab order, so focus
                    // skips them.
                    txt.Enabled = false;
                    txt.TabStop = false;
                }

                panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                panel.Controls.Add(lbl, 0, r);
                panel.Controls.Add(txt, 1, r);
                r++;
            }

            // One extra auto-sized row after the property rows holds the button host in the right
            // column.
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            var pnlButtonHost = new Panel { Dock = DockStyle.Fill, Margin = new Padding(3, 10, 10, 10) };
            panel.Controls.Add(pnlButtonHost, 1, r);

            var btnOk = new RadButton { Text = "Zatwierdź", AutoSize = false, Height = 35, MinimumSize = new System.Drawing.Size(0, 35) };
            btnOk.Dock = DockStyle.Fill;
            pnlButtonHost.Controls.Add(btnOk);

            // On each resize the button is set to half the host width, placed against the right
            // edge and centred vertically.
            pnlButtonHost.Resize += (s, e) =>
            {
                btnOk.Width = pnlButtonHost.Width / 2;
                btnOk.Left = pnlButtonHost.Width - btnOk.Width;
                btnOk.Top = (pnlButtonHost.Height - btnOk.Height) / 2;
            };
            panel.ResumeLayout();
            return btnOk;
        }

    }
}
