/*
 * Prepares product data and per-grid column layouts for this form. PowielDane and
 * PoliczIloscProudktowGlownych work on the in-memory lProdukty list. The first appends copies of
 * symbol-linked rows under recomputed ids, and the second sums quantities per ID_ARTYKULU1 and
 * hands them to UpdateStan. ZaladujAtrybuty reads feature strings from the ERP database, at most
 * once a day unless forced, and merges them into atrybuty_produkty for the shop IdUstawienia;
 * UsunOpisZBazyW2S clears that shop's opis rows. LoadTableOrder and SaveTableOrder keep a JSON
 * file of column order and visibility in step with a grid's columns, and every method catches its
 * own errors into errMsg, evLog or both.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;
using Newtonsoft.Json;
using lormeVan.Get.Produkty;
using wapro2sklep.model;
using bralaVik.Helpers;
using bralaVik.Rejestry.Helpers;
using Telerik.WinControls;


namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
        /// <summary>
        /// Deletes every opis row of the shop IdUstawienia in one bulk call, then clears the
        /// UsunOpisZBazyW2S setting so the deletion is not repeated. If anything throws, the flag
        /// is left set and the error is only logged.
        /// </summary>
        public void UsunOpisZBazyW2S()
        {
            try
            {
                using (var db = new emow2s(ConnEmo.ConnectionString))
                {
                    var opisy = db.opis.Where(o => o.o_Sklep == IdUstawienia).ToList();
                    db.BulkDelete(opisy);
                    uProdukty.UsunOpisZBazyW2S = false;
                    uProdukty.Save();
                }
            }
            catch (Exception e)
            {
                evLog?.WriteEntry("UsunOpisZBazyW2S(): " + e.Message, EventLogEntryType.Error);
            }
        }

        public void PowielDane(BackgroundWorker bw = null)
        {
            try
            {
                // Distinct ID_ARTYKULU1 values among rows flagged powiazania_po_symbolu == 1.
                var symbole = lProdukty.Where(c => c.powiazania_po_symbolu == 1).GroupBy(c => c.ID_ARTYKULU1).Select(g => new { x = g.Key }).ToList();

                // Left anti-join: any id that also has a row flagged usunac_powiazania_po_symbolu
                // == 1 is dropped, so one removal flag cancels copying for that whole id.
                var powiazania_po_symbolu = (from p in symbole
                                             join u in lProdukty.Where(c => c.usunac_powiazania_po_symbolu == 1) on p.x equals u.ID_ARTYKULU1 into usuwane
                                             where !usuwane.Any()
                                             select new { p }).ToList();

                int i = 0;
                int ile = powiazania_po_symbolu.Count;
                // The BlockingCollection takes adds from the parallel iterations. lProdukty is
                // only read inside the loop and is extended after it finishes.
                BlockingCollection<ProductViewModel> noweSymbole = new BlockingCollection<ProductViewModel>();
                Parallel.ForEach
                (
                    powiazania_po_symbolu,
                    x =>
                    {
                        // Rows with a null ID_TOWARU are skipped, and grouping by ID_TOWARU yields
                        // one copy per distinct goods id. Example: id 5 with rows for ID_TOWARU
                        // 10, 10 and 11 gives two copies.
                        var bl = lProdukty.Where(c => c.powiazania_po_symbolu == 1 && c.ID_ARTYKULU1 == x.p.x && c.ID_TOWARU != null).GroupBy(c => c.ID_TOWARU);
                        foreach (var item in bl)
                        {
                            // The JSON round trip builds a separate object from the first row of
                            // the group, carrying over only what Json.NET serializes.
                            var powielenie = JsonConvert.DeserializeObject<ProductViewModel>(JsonConvert.SerializeObject(item.FirstOrDefault()));
                            // A copy of the row: ID_ARTYKULU1_REF keeps the id the row was linked
                            // under before ID_ARTYKULU1 is replaced by the id computed from the
                            // cht_ fields; the original row stays as loaded.
                            powielenie.ID_ARTYKULU1_REF = powielenie.ID_ARTYKULU1;
                            powielenie.ID_ARTYKULU1 = ProductIdHelper.CalculateProductId(powielenie.cht_IdTowar, powielenie.cht_IdCecha, powielenie.cht_IdCechaCo, powielenie.cht_IdTowar.ToString());
                            noweSymbole.TryAdd(powielenie);

                        }
                    }
                );
                // Copies are appended only after the parallel loop, so the list is not modified
                // while it is being enumerated.
                if (noweSymbole.Count > 0)
                {
                    lProdukty.AddRange(noweSymbole.Where(c => c.ID_TOWARU != null));
                }
            }
            catch (Exception e)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("PowielDane(): " + e.Message, EventLogEntryType.Error);
                }

            }
        }

        /// <summary>
        /// Sums IlososcProduktow per ID_ARTYKULU1 over rows with a positive quantity. Example: rows
        /// with 2 and 3 under the same id give one entry keyed by that id as a string, with 5. Rows
        /// with zero, negative or null quantity are left out.
        /// </summary>
        public void PoliczIloscProudktowGlownych(BackgroundWorker bw = null)
        {
            var listaDzieci = lProdukty.Where(c => c.IlososcProduktow > 0).GroupBy(c => c.ID_ARTYKULU1).Select(c => new ProductStockTotal<string, decimal?>(c.Key.ToString(), (decimal?)c.Sum(p => p.IlososcProduktow))).ToList();
            int i = 0;
            int ile = listaDzieci.Count;
            try
            {
                // UpdateStan gives each main product (IdTowar) its summed quantity; it is called in
                // parallel. An exception from any call is caught here as a single message.
                Parallel.ForEach(listaDzieci, UpdateStan);
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

        }

        public void ZaladujAtrybuty()
        {

            // Set before anything else, so it changes even when the loading below is skipped.
            jakieMagazyny = uProdukty.Stan;

            DataSet ds = new DataSet();

            try
            {

                string lastAttUpdate = uProdukty.DataPrzetwarzaniaAtrybutow;
                DateTime dd = new DateTime(2000, 1, 1);
                // An empty setting keeps the 2000-01-01 default, and an unparsable one makes
                // TryParse set dd to DateTime.MinValue. Both differ from today, so processing
                // runs.
                if (lastAttUpdate != string.Empty)
                {
                    DateTime.TryParse(lastAttUpdate, out dd);
                }
                // Runs at most once per calendar day: when the stored date equals today's, nothing
                // is loaded unless wymusPrzetwarzanieAtrybutow is set.
                if (wymusPrzetwarzanieAtrybutow || dd.Date != DateTime.Now.Date)
                {
                    // The date is saved before the query, so a run that later fails still counts
                    // as today's run.
                    uProdukty.DataPrzetwarzaniaAtrybutow = DateTime.Now.ToShortDateString();
                    uProdukty.Save();

                    // Doubling ] escapes the database name for use inside the [ ] brackets of the
                    // query; a null name becomes empty.
                    var getERP = (Form1.GetERPDatabase() ?? string.Empty).Replace("]", "]]");

                    using (var db = new emow2s(Form1.GetConnStr(TimeOut: 10)))
                    {

                        // Selects goods that are not blocked and have a non-empty WYROZNIK, joined
                        // with each unblocked warehouse record whose tm_StanMax exceeds
                        // MagDoSklepu and with its article id. One goods id can therefore appear
                        // several times.
                        string strSQL = $@"
                            select  r.[ID_TOWARU] as cht_IdTowar
                            ,r.[WYROZNIK]
                            ,a.ID_ARTYKULU
                            from [{getERP}].[dbo].[tw_Towar] as p join [{getERP}].[dbo].[cht_Cechy] as r on p.ID_TOWARU  = r.ID_TOWARU 
                            join [{getERP}].[dbo].tw_TowarMag tm  on tm.tm_IdTowar = p.ID_TOWARU 
                            join [{getERP}].[dbo].tw_Artykul a on a.ID_ARTYKULU =tm.tm_IdArtykul
                            join [{getERP}].[dbo].tw_JednMiary jm on p.ID_JEDNOSTKI = jm.ID_JEDNOSTKI 
                            where  p.[tw_Zablokowany] != 1 AND r.[WYROZNIK] != ''    and  tm_Zablokowany=0  and tm.tm_StanMax > @magDoSklepu 



                            ";
                        // A null MagDoSklepu is passed as DBNull.Value; in SQL a comparison with
                        // NULL matches no rows.
                        var listaAtrybutow = db.Database.SqlQuery<ListaProduktow>(strSQL, new SqlParameter("@magDoSklepu", (object)uProdukty.MagDoSklepu ?? DBNull.Value)).ToList();
                        var cechy = db.cechy.Where(c => c.c_Sklep == IdUstawienia).ToList();

                        #region Usuwanie duplikatow

                        // With UsunAtrybutyBaza set, all of the shop's attribute rows are removed
                        // first, so the merge below rebuilds them.
                        if (uProdukty.UsunAtrybutyBaza)
                        {
                            var ay = db.atrybuty_produkty.Where(c => c.atrw_Sklep == IdUstawienia);
                            db.BulkDelete(ay);
                        }

                        #endregion

                        List<atrybuty_produkty> lApDoZapisu = new List<atrybuty_produkty>();

                        int IdTowarDoZapisu = 0;


                        foreach (var at in listaAtrybutow)
                        {



                            // The setting picks the key stored in atrw_Subiekt: the article id or
                            // the goods id.
                            if (uProdukty.PowiazanieAtrybutowPoIdArtykulu)
                            {
                                IdTowarDoZapisu = at.ID_ARTYKULU;
                            }
                            else
                            {
                                IdTowarDoZapisu = at.cht_IdTowar;
                            }
                            // WYROZNIK holds name:value pairs separated by semicolons, e.g.
                            // "A:1;B:2" gives two pairs.
                            string[] splitATT = at.WYROZNIK.Split(';');

                            if (splitATT.Length > 0)
                            {
                                int numerDodawania = 0;
                                atrybuty_produkty atrybutDoZapisu = null;
                                if (atrybutDoZapisu == null)
                                {
                                    atrybutDoZapisu = new atrybuty_produkty()
                                    {
                                        atrw_Subiekt = IdTowarDoZapisu,
                                        atrw_Sklep = IdUstawienia,
                                    };
                                }
                                foreach (string cecha in splitATT)
                                {

                                    var splitAttribute = cecha.Split(':');
                                    // Pieces without exactly one colon, such as "A" or "A:1:2",
                                    // are skipped and take no slot.
                                    if (splitAttribute.Length == 2)
                                    {


                                        if (cechy.Where(c => c.c_Nazwa == splitAttribute[0]) != null)
                                        {
                                            
                                            // numerDodawania picks the next free slot. Pairs fill
                                            // atrw_Atrybut/atrw_Wartosc first, then slots 2, 3 and
                                            // 4, and a fifth or later pair is not stored. Names
                                            // and values are trimmed.
                                            if (numerDodawania == 0)
                                            {
                                                atrybutDoZapisu.atrw_Atrybut = splitAttribute[0].Trim();
                                                atrybutDoZapisu.atrw_Wartosc = splitAttribute[1].Trim();
                                                numerDodawania++;
                                            }
                                            else if (numerDodawania == 1)
                                            {
                                                atrybutDoZapisu.atrw_Atrybut2 = splitAttribute[0].Trim();
                                                atrybutDoZapisu.atrw_Wartosc2 = splitAttribute[1].Trim();
                                                numerDodawania++;
                                            }
                                            else if (numerDodawania == 2)
                                            {
                                                atrybutDoZapisu.atrw_Atrybut3 = splitAttribute[0].Trim();
                                                atrybutDoZapisu.atrw_Wartosc3 = splitAttribute[1].Trim();
                                                numerDodawania++;
                                            }
                                            else if (numerDodawania == 3)
                                            {
                                                atrybutDoZapisu.atrw_Atrybut4 = splitAttribute[0].Trim();
                                                atrybutDoZapisu.atrw_Wartosc4 = splitAttribute[1].Trim();
                                                numerDodawania++;
                                            }
                                        }
                                    }


                                }
                                // A row is kept only when at least one pair was stored in it.
                                if(numerDodawania > 0)
                                {
                                    lApDoZapisu.Add(atrybutDoZapisu);
                                }


                            }
                        }
                        if (lApDoZapisu.Count > 0)
                        {
                            // BulkMerge updates rows that already exist and inserts the rest in
                            // one call.
                            db.BulkMerge(lApDoZapisu);
                        }


                    }
                }


            }
            catch (Exception e)
            {
                errMsg = e.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry("ZaladujAtrybuty(): " + e.Message, EventLogEntryType.Error);
                }

            }

        }

        /// <summary>
        /// Renumbers the layout, applies it to the grid and writes it to fileName as JSON,
        /// replacing any earlier file.
        /// </summary>
        private void SaveTableOrder(string fileName, List<SortAndVisible> sort, GridViewColumnCollection col)
        {

            // The folder is not created here; LoadTableOrder creates it. If it is missing, the
            // write throws and the error is only logged.
            string folderPath = string.Format("{0}\\{1}WAPRO\\Wapro2Emo\\TableOrder\\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "emo", "");
            try
            {
                string filePath = Path.Combine(folderPath, fileName);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                int i = 0;

                // Entries are renumbered 0, 1, 2 in their current DisplayIndex order, e.g. indices
                // 3, 7, 9 become 0, 1, 2. An entry with no matching column still uses up a number.
                foreach (var item in sort.OrderBy(c => c.DisplayIndex))
                {
                    item.DisplayIndex = i;
                    GridViewDataColumn dc1 = col.Where(c => c.Name == item.Name).FirstOrDefault();
                    if (dc1 != null)
                    {
                        dc1.IsVisible = item.Visible;
                        // Moves the column within dGProdukty's columns to position i. Because
                        // entries are processed in ascending order, each column lands after those
                        // already placed.
                        dGProdukty.Columns.Move(dc1.Index, i);
                    }
                    i++;
                }
                string output = JsonConvert.SerializeObject(sort);
                using (TextWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    writer.Write(output);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("SaveTableOrder(): " + e.Message, EventLogEntryType.Error);
                }

            }
        }

        /// <summary>
        /// Returns the column layout stored under fileName, reconciled with the columns in col,
        /// without applying it to the grid.
        /// </summary>
        private List<SortAndVisible> LoadTableOrder(string fileName, GridViewColumnCollection col)
        {
            List<SortAndVisible> sort = new List<SortAndVisible>();
            try
            {
                string folderPath = string.Format("{0}\\{1}WAPRO\\Wapro2Emo\\TableOrder", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "emo", "");

                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                string filePath = Path.Combine(folderPath, fileName);

                // First use: the layout is built from the columns' current indices and visibility,
                // saved, and returned unchanged.
                if (!File.Exists(filePath))
                {
                    foreach (var dc in col)
                    {
                        sort.Add(new SortAndVisible()
                        {
                            Name = dc.Name,
                            FieldName = dc.HeaderText,
                            DisplayIndex = dc.Index,
                            Visible = dc.IsVisible
                        });
                    }
                    string output = JsonConvert.SerializeObject(sort);
                    using (TextWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
                    {
                        writer.Write(output);
                        writer.Close();
                        return sort;
                    }

                }
                using (TextReader reader = new StreamReader(filePath, Encoding.UTF8))
                {
                    sort = JsonConvert.DeserializeObject<List<SortAndVisible>>(reader.ReadToEnd());
                    // Columns absent from the file are appended as visible at their current index.
                    foreach (var dc in col)
                    {
                        var find = sort.Where(c => c.Name == dc.Name).FirstOrDefault();
                        if (find == null)
                        {
                            sort.Add(new SortAndVisible() { Name = dc.Name, FieldName = dc.HeaderText, DisplayIndex = dc.Index, Visible = true });
                        }
                        else
                        {
                            //aktualizuj nazwe kolumn
                            find.FieldName = dc.HeaderText;
                        }
                    }
                    // Iterates over a copy so that entries for columns no longer in col can be
                    // removed from sort during the loop.
                    foreach (SortAndVisible rem in sort.ToList())
                    {
                        GridViewDataColumn find = col.Where(c => c.Name == rem.Name).FirstOrDefault();
                        if (find == null)
                        {
                            sort.Remove(rem);
                        }
                    }

                    reader.Close();
                }

            }
            catch (Exception e)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("LoadTableOrder(): " + e.Message, EventLogEntryType.Error);
                }
            }
            // After an exception, the list is returned in whatever state it had reached.
            return sort;

        }




    }
}
