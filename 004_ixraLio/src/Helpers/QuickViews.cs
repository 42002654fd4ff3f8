/*
 * Builds and shows a modal Telerik dialog that lists session log entries fetched from a web API
 * and lets the user reload or delete them. The form, grid and buttons are created in code. The
 * local functions RefreshAsync and ClearAsync close over them and over one CancellationTokenSource
 * shared by every request. The first load runs from the Shown event and later ones from F5 or the
 * refresh button. ClearAsync sends the delete and then calls RefreshAsync. Closing the form
 * cancels the token, and after ShowDialog returns the form and the token source are disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static ixraLio.Helpers.VersionClient;

namespace ixraLio.Helpers
{
    public static class QuickViews
    {
        /// <summary>
        /// Blocks the caller until the dialog closes. baseUrl is passed unchanged to every request,
        /// and qtyConnections is only placed in the window title.
        /// </summary>
        public static void ShowLogInMessages(IWin32Window owner, string baseUrl, string qtyConnections, Icon windowIcon)
        {
            // Shared by the initial load, refreshes and the delete, so one Cancel on closing stops
            // whichever request is still pending.
            var cts = new CancellationTokenSource();

            var form = new RadForm
            {
                Text = "Logi z WebAPI. Ilość połączeń: " + qtyConnections,
                StartPosition = FormStartPosition.CenterParent,
                Size = new Size(1000, 560),
                MinimizeBox = false,
                MaximizeBox = true,
                KeyPreview = true // ważne dla F5 na dialogu
            };

            form.Icon = windowIcon;

            // Grid
            var grid = new RadGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AutoGenerateColumns = false,
                AllowAddNewRow = false,
                ShowGroupPanel = false
            };
            // With AutoSizeRows and TextWrap below, long messages make their rows taller instead
            // of being cut off at the column width.
            grid.MasterTemplate.EnableGrouping = false;
            grid.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            grid.AutoSizeRows = true;
            grid.TableElement.TextWrap = true;

            // Kolumny
            grid.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "SessionId",
                FieldName = "SessionId",
                HeaderText = "Sesja",
                Width = 180
            });

            grid.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Type",
                FieldName = "Type",
                HeaderText = "Typ",
                Width = 120
            });

            // Shows AddDate exactly as GetDate produced it; strings and epoch numbers arrive there
            // as UTC and no conversion to local time happens here.
            grid.Columns.Add(new GridViewDateTimeColumn
            {
                Name = "AddDate",
                FieldName = "AddDate",
                HeaderText = "Data",
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy-MM-dd HH:mm:ss",
                Width = 200
            });

            grid.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Message",
                FieldName = "Message",
                HeaderText = "Wiadomość",
                Width = 480,
                WrapText = true
            });

            // Kept in a variable because TextAlignment is set after the initializer. The N2 format
            // shows two decimals with culture grouping, e.g. 1234.5 becomes 1 234,50 under Polish
            // settings.
            var memoryColumn = new GridViewDecimalColumn
            {
                Name = "MemoryUsageMiB",
                FieldName = "MemoryUsageMiB",
                HeaderText = "Użycie pamięci (MiB)",
                Width = 120,
                FormatString = "{0:N2}",
                WrapText = false,

            };
            memoryColumn.TextAlignment = ContentAlignment.MiddleRight;
            grid.Columns.Add(memoryColumn);

            // Górny panel z przyciskami "Usuń logi" i "Odśwież"
            var topPanel = new RadPanel { Dock = DockStyle.Top, Height = 36 };
            var lbl = new RadLabel { Dock = DockStyle.Left, Text = "F5 – odśwież", Padding = new Padding(8, 8, 0, 0), AutoSize = true };
            var btnClear = new RadButton { Text = "Usuń logi", Dock = DockStyle.Right, Width = 110 };
            var btnRefresh = new RadButton { Text = "Odśwież (F5)", Dock = DockStyle.Right, Width = 120 };

            // WinForms docks children from the last added to the first, so btnClear takes the far
            // right edge and btnRefresh sits to its left.
            topPanel.Controls.Add(btnRefresh);
            topPanel.Controls.Add(btnClear);
            topPanel.Controls.Add(lbl);   

            // The Fill grid is added before the top panel, so the panel is docked first and the
            // grid fills only the space left under it.
            form.Controls.Add(grid);
            form.Controls.Add(topPanel);

            // Zamknięcie formularza -> anuluj pobieranie
            form.FormClosing += (s, e) =>
            {
                // A pending request then ends with OperationCanceledException, which both local
                // functions ignore silently.
                if (!cts.IsCancellationRequested) cts.Cancel();
            };

            // F5 -> odśwież
            form.KeyDown += async (s, e) =>
            {
                // KeyPreview on the form lets this handler see F5 even while the grid has focus.
                // Handled stops the grid from processing the key as well.
                if (e.KeyCode == Keys.F5)
                {
                    e.Handled = true;
                    await RefreshAsync();
                }
            };

            btnRefresh.Click += async (s, e) => await RefreshAsync();
            btnClear.Click += async (s, e) => await ClearAsync();

            // Pierwsze pobranie po pokazaniu
            form.Shown += async (_, __) => await RefreshAsync();

            // Runs a nested message loop; the Shown, KeyDown and Click handlers all execute inside
            // it before the disposal below.
            form.ShowDialog(owner);

            // sprzątanie
            form.Dispose();
            cts.Dispose();

            // ----- lokalne funkcje -----

            async Task RefreshAsync()
            {
                try
                {
                    btnRefresh.Enabled = false;
                    form.Cursor = Cursors.WaitCursor;

                    // ConfigureAwait(true) resumes on the UI thread, which the grid and form
                    // updates after it require. A null result is replaced by an empty list so the
                    // grid is cleared rather than left showing old rows.
                    var data = await LogInMessagesApi
                        .GetLogInMessagesAsync(baseUrl, cts.Token)
                        .ConfigureAwait(true); // wracamy na UI

                    // Suspends grid repainting while the data source is swapped, so the rows are
                    // rebuilt once.
                    grid.BeginUpdate();
                    grid.DataSource = data ?? new List<LogInMessage>();
                    grid.EndUpdate();

                    // 2) wymuś przerysowanie i odśwież ListSource
                    try 
                    { 
                        // Exceptions from these two redraw calls are discarded, so a drawing
                        // problem never reaches the error dialog below.
                        grid.MasterTemplate.Refresh();
                    } 
                    catch 
                    {

                    }

                    try 
                    { 
                        grid.Refresh(); 
                    } 
                    catch 
                    {

                    }

                    // Counts the rows actually bound, e.g. 42 entries give "Ilość rekordów : 42".
                    form.Text = $"Logi z WebAPI, Ilość połączeń: {qtyConnections}, Ilość rekordów : {grid.RowCount}";
                }
                catch (OperationCanceledException)
                {
                    /* formularz zamykany */
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a non-success HTTP status, a timeout or an empty
                    // baseUrl, is reported and the dialog stays open.
                    MessageBox.Show(form, ex.Message, "Błąd odświeżania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs after success, error and cancellation alike, so the cursor and refresh
                    // button are always restored.
                    form.Cursor = Cursors.Default;
                    btnRefresh.Enabled = true;
                }
            }

            async Task ClearAsync()
            {
                try
                {
                    var confirm = RadMessageBox.Show(
                        form,
                        "Usunąć wszystkie logi?",
                        "Potwierdź",
                        MessageBoxButtons.YesNo,
                        RadMessageIcon.Question);

                    // Any answer other than Yes returns before the request, and the finally block
                    // still re-enables both buttons.
                    if (confirm != DialogResult.Yes) return;

                    // Both buttons stay disabled during the delete. The RefreshAsync that follows
                    // re-enables only btnRefresh in its own finally, and btnClear comes back in
                    // the finally block below.
                    btnClear.Enabled = btnRefresh.Enabled = false;
                    form.Cursor = Cursors.WaitCursor;

                    // DELETE /api/sessionlog
                    await LogInMessagesApi.ClearLogsAsync(baseUrl, cts.Token).ConfigureAwait(true);

                    // po wyczyszczeniu - odśwież listę
                    await RefreshAsync();
                }
                catch (OperationCanceledException) { /* formularz zamykany */ }
                catch (Exception ex)
                {
                    // Delete errors such as a non-success status end here, and the follow-up
                    // refresh is skipped.
                    RadMessageBox.Show(form, ex.Message, "Błąd usuwania", MessageBoxButtons.OK);
                }
                finally
                {
                    form.Cursor = Cursors.Default;
                    btnClear.Enabled = btnRefresh.Enabled = true;
                }
            }

        }

        public static void ShowLogInMessages(
        IWin32Window owner,
        IEnumerable<LogInMessage> data,
        string qtyConnections,
        Icon windowIcon)
        {
            // bez baseUrl nie da się pobrać; nic z „static data”
            ShowLogInMessages(owner, baseUrl: "about:blank", qtyConnections, windowIcon);
        }
    }
}
