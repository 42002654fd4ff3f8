/*
 * Makes sure the current shop has a note row for every entry in the note dictionary, then loads
 * both lists. Dictionary entries without a row for IdUstawienia get new rows appended after the
 * existing ones, and lUwagi is then reloaded in display order.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Z.EntityFramework.Extensions;
using System.Data.SqlClient;
using System.Data.Entity;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.Enumerations;
using allegro_api;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private void ZaladujUwagi()
        {
            try
            {
                using (emow2s context = new emow2s(ConnEmoStr))
                {
                    lDicUwagi = context.sl_uwagi.ToList();
                    // The group join acts as a left join on key, so a null first match marks a
                    // dictionary entry that this shop lacks.
                    var nd = (from x in context.sl_uwagi
                              join y in context.uwagi.Where(a => a.u_Sklep == IdUstawienia) on x.us_Id equals y.u_Klucz into g
                              select new { dic = x, uwaga = g.FirstOrDefault() }).Where(w => w.uwaga == null).Select(v => v.dic).ToList();
                    // Numbering continues from the row count; with 3 existing rows, new rows get
                    // 4, 5 and onward.
                    var lastno = context.uwagi.Where(x => x.u_Sklep == IdUstawienia).Count() + 1;

                    foreach (var i in nd) 
                    {
                        // New rows start with every flag false and the dictionary text copied in.
                        context.SingleInsert(new uwagi()
                        {
                            u_BezPola = false,
                            u_Faktura = false,
                            u_Paragon = false,
                            u_Widok = false,
                            u_Sklep = IdUstawienia,
                            u_Klucz = i.us_Id,
                            u_Tekst = i.us_Tekst,
                            u_Kolejnosc = lastno,
                            u_PoleWlasne = string.Empty,
                            u_All = false,
                        });
                        lastno++;
                    }
                    // Read only after the inserts, so the new rows are included.
                    lUwagi = context.uwagi.Where(x => x.u_Sklep == IdUstawienia).OrderBy(x => x.u_Kolejnosc).ToList();
                }
            }
            catch (System.Exception ex)
            {
                // Without evLog the exception is dropped silently, and lUwagi keeps its previous
                // value.
                if (evLog != null)
                {
                    evLog.WriteEntry("metoda ZaladujUwagi: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);

                }
            }
        }
    }
}
