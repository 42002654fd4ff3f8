/*
 * Shows a list of strings in a read-only, filterable Telerik grid inside a dialog. Each string is
 * wrapped in an AutomatActionRow and held in a BindingList that stays the grid's data source, so
 * new data refills that list instead of rebinding the grid. Assigning AutomatActions, from the
 * constructor or later, stores the list and reloads the rows. Column widths are fitted once the
 * form is first shown.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Wrapper giving each string a property the grid column can bind to by the name Akcja.
    /// </summary>
    public sealed class AutomatActionRow
    {
        public string Akcja { get; set; }
    }

    public sealed class AutomatActionsForm : RadForm
    {
        private readonly RadGridView grid = new RadGridView();
        private readonly BindingList<AutomatActionRow> rows = new BindingList<AutomatActionRow>();
        private List<string> _automatActions = new List<string>();

        public List<string> AutomatActions
        {
            get => _automatActions;
            set
            {
                // A null value is stored as an empty list, so the getter does not return null
                // after a set and the grid is simply cleared.
                _automatActions = value ?? new List<string>();
                LoadData();
            }
        }

        public AutomatActionsForm(System.Drawing.Icon windowIcon, List<string> automatActions = null)
        {
            // formularz
            Text = "Akcje automatyczne";
            StartPosition = FormStartPosition.CenterParent;
            Width = 800;
            Height = 500;
            Icon = windowIcon;

            // grid
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AutoGenerateColumns = false;
            grid.EnableFiltering = true;
            grid.EnableGrouping = false;
            grid.AllowAddNewRow = false;
            grid.ShowGroupPanel = false;

            var colAkcja = new GridViewTextBoxColumn("Akcja")
            {
                HeaderText = "Akcja",
                Width = 740
            };
            grid.Columns.Add(colAkcja);

            grid.DataSource = rows;
            Controls.Add(grid);

            // Ustaw dane przekazane do konstruktora
            if (automatActions != null)
                AutomatActions = automatActions;
            
            this.Shown += (_, __) =>
            {
                grid.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.DataCells | Telerik.WinControls.UI.BestFitColumnMode.DisplayedCells);
            };
        }

        private void LoadData()
        {
            // Change events are switched off during the bulk fill and replaced by one
            // ResetBindings, so the grid redraws once instead of once per added row.
            rows.RaiseListChangedEvents = false;
            rows.Clear();

            var list = _automatActions ?? Enumerable.Empty<string>();
            foreach (var row in list)
                rows.Add(new AutomatActionRow { Akcja = row });

            rows.RaiseListChangedEvents = true;
            rows.ResetBindings();
            grid.MasterTemplate.Refresh();
            grid.Refresh();
        }
    }
}
