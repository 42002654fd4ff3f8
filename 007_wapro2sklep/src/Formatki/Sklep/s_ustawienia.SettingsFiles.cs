/*
 * Exports one shop's saved settings rows to a JSON file, and restores chosen groups of entries
 * from such a file into the shop selected in the grid. Export reads every sklepy_ustawienia row of
 * shop IdUstawienia, numbers the rows into ZaznaczoneOpcje records and writes them as one JSON
 * array. Restore first copies vppx_Config_Data_WWW2_JSON into a new backup table, then asks one
 * Yes/No question per settings group. It joins the chosen file entries to the target shop's rows
 * on path and name and bulk-merges the new values. textBox carries the chosen file path between
 * these steps, and errors in both handlers are only written to evLog.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Reads shop IdUstawienia over a connection string from Form1.GetConnStr rather than
        /// ConnEmoStr; nothing is written if the shop has no rows or the dialog is cancelled.
        /// </summary>
        void wygenerujZaznaczoneUstawieniaDoPlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string ShopName = string.Empty;
                ShopName = ixraLio.ERP.baza.sklepy.GetName(IdUstawienia, ConnEmoStr);
                using (emow2s _emow2s = new emow2s(Form1.GetConnStr("emow2sklep.Properties.Settings.emomultiConnectionString", DbModel_ver: 10)))
                {
                    // IDs start at 1 and follow the order the query returns rows, so three rows
                    // get IDs 1, 2 and 3.
                    int i = 1;
                    var result = (from d in _emow2s.sklepy_ustawienia
                    where d.su_Sklep == IdUstawienia
                    select d).ToList();
                    List<ZaznaczoneOpcje> lista = new List<ZaznaczoneOpcje>();
                    foreach (var item in result)
                    {
                        lista.Add(new ZaznaczoneOpcje { ID = i, Sciezka = item.su_Path, Nazwa = item.su_Name, Wartosc = item.su_Value });
                        i++;
                    }
                    // A shop without rows opens no dialog and shows no message.
                    if (lista != null && lista.Count > 0)
                    {
                        saveFileDialog.Filter = "Pliki ustawień |*.wapste";
                        // The suggested name embeds the shop name, so a shop named X gives
                        // "Ustawienia dla sklepu X", and the filter offers the .wapste extension.
                        saveFileDialog.FileName = string.Format("Ustawienia dla sklepu {0}", ShopName);
                        saveFileDialog.FilterIndex = 1;
                        saveFileDialog.RestoreDirectory = true;
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            textBox.Text = saveFileDialog.FileName;
                            if (textBox.Text != string.Empty)
                            {
                                // The whole list goes out as one JSON array; the restore handler
                                // deserializes the same List<ZaznaczoneOpcje> type.
                                string output = JsonConvert.SerializeObject(lista);
                                if (output != null)
                                {
                                    File.WriteAllText(textBox.Text, output);

                                    // The existence check after writing decides which message
                                    // appears, and the path field is cleared in either case.
                                    if (File.Exists(textBox.Text))
                                    {
                                        MessageBox.Show(this, "Żądana operacja została wykonana.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        textBox.Text = string.Empty;
                                    }
                                    else
                                    {
                                        MessageBox.Show(this,
                                            "Nie udało się wykonać żądanej operacji. Prawdopodobnie brak uprawnień do zapisu w wybranej przez Ciebie lokalizacji.",
                                            "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        textBox.Text = string.Empty;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(this, "Nie udało się wykonać żądanej operacji.", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    textBox.Text = string.Empty;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are only logged and never shown; when evLog is null the exception
                // leaves no trace.
                if (evLog != null)
                    evLog.WriteEntry("Błąd zapisu ustawień do pliku: " + ex.Message, EventLogEntryType.Error);
            }
        }

        void kopiujUstawieniaZPlikuZeWskazanegoKataloguToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int shopID = 0;
                string ShopName = string.Empty;
                string Nazwisko = string.Empty;
                bool Restore = false;
                shopID = 0;
                string shopName = string.Empty;
                // With several rows selected, the loop keeps the last row's ID and name. With none
                // selected, shopID stays 0 and the handler stops below. A non-numeric ID makes
                // int.Parse throw, which ends in the catch.
                foreach (GridViewRowInfo dr in dGVustawienia.SelectedRows)
                {
                    shopID =
                        int.Parse(dr.Cells["ID"].Value
                            .ToString());
                    shopName =
                        dr.Cells["nazwaDGV"].Value
                            .ToString();
                }
                if (shopID == 0)
                {
                    MessageBox.Show(this, "Zaznacz sklep do którego chcesz wgrać ustawienia.", "Błąd!", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                // Answering No ends the handler before any file is opened or table is created.
                if (MessageBox.Show(this, "Czy jesteś absolutnie pewien, że chcesz przywrócić ustawienia z pliku i " +
                                          "sklepu: " + shopName + "?", "Pytanie", MessageBoxButtons.YesNo) ==
                    DialogResult.No)
                {
                    return;
                }

                openFileDialog.Filter = "Pliki ustawień |*.wapste";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    using (var db = new emow2s(ConnEmoStr))
                    {
                        ShopName = ixraLio.ERP.baza.sklepy.GetName(IdUstawienia, ConnEmoStr);
                        Nazwisko = "old_";
                        // The backup table name is "old_" plus the current local time string with
                        // colons removed, so a time of 12:30:05 becomes 123005 in the name. The
                        // brackets in the command let spaces and other characters in the name
                        // through.
                        Nazwisko += DateTime.Now.ToString().Replace(":", "");
                        // SELECT INTO creates the backup table, so a table of that name must not
                        // exist yet; the copy runs on its own, outside any transaction.
                        db.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, $"SELECT * INTO " +
                                                                                               $"[{db.Database.Connection.Database}].dbo.[{Nazwisko}] FROM " +
                                                                                               $"vppx_Config_Data_WWW2_JSON" , new object[] { });

                        // Restore becomes true only when the backup command returned without
                        // throwing; an exception skips the whole restore.
                        Restore = true;
                    }
                    textBox.Text = openFileDialog.FileName;



                    // With bool operands, & evaluates both sides but gives the same result as &&.
                    if (textBox.Text != string.Empty & Restore)
                    {
                        using (emow2s db = new emow2s(ConnEmoStr))
                        {
                            List<ZaznaczoneOpcje> objekty =
                                JsonConvert.DeserializeObject<List<ZaznaczoneOpcje>>(File.ReadAllText(textBox.Text));
                            // The list starts empty, and a Yes to the payment question adds every
                            // entry whose name holds "PaymentSetting". Groups are never
                            // de-duplicated, so an entry matching several chosen words appears
                            // once per match.
                            List<ZaznaczoneOpcje> _lista = new List<ZaznaczoneOpcje>();
                            // The questions come in a fixed order, and each Yes appends its group
                            // to _lista in that order.
                            if (MessageBox.Show("Przywrócić ustawienia dla metod płatności?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Contains is a case-sensitive substring test on Nazwa, so a word
                                // also matches any longer name that holds it.
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("PaymentSetting")).ToList());
                            }

                            if (MessageBox.Show("Przywrócić ustawienia placówek pocztowych dla MelleRa?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("PointRegistration")).ToList());
                            }

                            if (MessageBox.Show("Przywrócić ustawienia dla metod dostawy?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("DeliverySetting")).ToList());
                            }
                            if (MessageBox.Show("Przywrócić ustawienia cen dla metod dostawy?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("DeliveryPrice")).ToList());
                            }
                            if (MessageBox.Show("Przywrócić ustawienia definicji metod dostawy?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("DeliveryDefinition")).ToList());
                            }
                            if (MessageBox.Show("Przywrócić ustawienia statusów zamówień?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("OrderStatus")).ToList());
                            }
                            if (MessageBox.Show("Przywrócić ustawienia magazynów?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("Warehouse")).ToList());
                            }
                            if (MessageBox.Show("Przywrócić ustawienia dokumentów?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                _lista.AddRange(objekty.Where(w => w.Nazwa.Contains("Document")).ToList());
                            }
                            if (MessageBox.Show("Przywrócić ustawienia wysyłki?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {

                                // Shipping ids come from shop IdUstawienia, not the target shopID.
                                // Id 5, for example, builds the prefix
                                // ShippingSettings/ShippingDiscounts[ShippingId=5]/, and every
                                // file entry whose Sciezka contains that prefix is added.
                                foreach (Shipping item in db.Shippings.Where(w => w.Settings == IdUstawienia).ToList())
                                {
                                    string xSciezka = string.Format("ShippingSettings/ShippingDiscounts[ShippingId={0}]/", item.Id);
                                    _lista.AddRange(objekty.Where(w => w.Sciezka.Contains(xSciezka)).ToList());
                                }
                            }

                            if (MessageBox.Show("Przywrócić ustawienia marketplace'ów?", "Pytanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Works like the shipping group: marketplaces of shop IdUstawienia
                                // each give a ParcelLockers path prefix keyed by MarketplaceId.
                                foreach (MarketPlace item in db.MarketPlaces.Where(w => w.Settings == IdUstawienia).ToList())
                                {
                                    string xSciezka = string.Format("MarketplaceSettings/ParcelLockers[MarketplaceId={0}]/", item.Id);
                                    _lista.AddRange(objekty.Where(w => w.Sciezka.Contains(xSciezka)).ToList());
                                }
                            }

                            var lisst = _lista;


                            // A join against the target shop's rows: for each chosen entry from
                            // the file it yields the matching saved row; entries for which that
                            // shop has no row with the same path and name are skipped. The file's
                            // Wartosc is written into each found row before the merge.
                            var data = from x in lisst
                                       join O in db.sklepy_ustawienia.Where(w => w.su_Sklep == shopID)
                                       on new { Sciezka = x.Sciezka, Nazwa = x.Nazwa } equals new { Sciezka = O.su_Path, Nazwa = O.su_Name }
                                       into joinData
                                       from r in joinData
                                       select new { r, x.Wartosc };

                            // Because lisst is an in-memory list, the join runs in memory over all
                            // of the target shop's rows fetched from the database; values change
                            // only on these loaded objects until the merge.
                            var toUpdate = data.ToList();
                            // If a row matches several file entries, the assignments run in list
                            // order and the last one wins.
                            toUpdate.ForEach(u => u.r.su_Value = u.Wartosc);

                            // Rows go in keyed on su_Sklep, su_Path and su_Name together.
                            db.BulkMerge(toUpdate.Select(u => u.r).Distinct().ToList(),
                                operation => operation.ColumnPrimaryKeyExpression =
                                    x => new { x.su_Sklep, x.su_Path, x.su_Name });
                        }
                        // This message appears after the merge returns, and also when no group was
                        // chosen and nothing changed.
                        MessageBox.Show(this,
                            "Żądana operacja została wykonana. Ponowny odczyt powinien zaktualizować wyświetlane dane.",
                            "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // ReloadRegistry is set before the forms close. Every other MDI child
                        // except the one named "Sugestie" is closed, and then this form closes.
                        ReloadRegistry = true;
                        foreach (Form item in this.MdiParent.MdiChildren)
                        {
                            if (item.Name != "Sugestie")
                            {
                                item.Close();
                            }
                        }

                        this.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przywracania ustawień z pliku: " + ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Marks the wheel event handled so a combo box keeps its selection while the user scrolls.
        /// The cast relies on WinForms passing HandledMouseEventArgs for MouseWheel.
        /// </summary>
        void combobox_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
    }
    
}
