using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Wapro
{
    /// <summary>
    /// Window of w_grupa's "Sprawdź mapowania atrybutów": lists every mapping of this shop's
    /// categories to ERP groups (or assortments) and features, and tells for each whether its shop
    /// category is still among the categories read from the shop.
    /// </summary>
    public class w_mapowanie : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrCalbetro;
        private RadGridView dGVmapowania;

        public List<ixraLio.Eksport.kategorie.Category> lCategories = new List<ixraLio.Eksport.kategorie.Category>();
        public bralaVik.Helpers.New.EventLogHelper evLog;
        public bool CzyKatAsortyment;
        public int IdUstawienia;

        /// <summary>
        /// One mapping row as the grid shows it.
        /// </summary>
        public class Mapowanie
        {
            public long? KategoriaSklep { get; set; }
            public string Nazwa { get; set; }
            public string Path { get; set; }
            public int? Grupa { get; set; }
            public int? Cecha { get; set; }
            public bool WSklepie { get; set; }
        }

        public w_mapowanie(string connStr, string connStrCalbetro)
        {
            ConnStr = connStr;
            ConnStrCalbetro = connStrCalbetro;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dGVmapowania = new RadGridView();
            this.dGVmapowania.Dock = DockStyle.Fill;
            this.dGVmapowania.Name = "dGVmapowania";
            this.dGVmapowania.ReadOnly = true;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dGVmapowania);
            this.Name = "w_mapowanie";
            this.Text = "Mapowania kategorii";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.w_mapowanie_Load);
        }

        private void w_mapowanie_Load(object sender, EventArgs e)
        {
            try
            {
                using (var db = new emow2s(ConnStr))
                {
                    var mapy = (from m in db.kategorie_mapa
                                join k in db.kategorie on m.km_Kategoria equals k.kat_Id
                                where k.kat_Sklep == IdUstawienia
                                select new { k.kat_SklepId, k.kat_Nazwa, m.kat_GrupaSubiekt, m.km_Cecha }).ToList();
                    var wSklepie = lCategories.GroupBy(c => c.Id).ToDictionary(g => g.Key, g => g.First());
                    dGVmapowania.DataSource = mapy.Select(m => new Mapowanie()
                    {
                        KategoriaSklep = m.kat_SklepId,
                        Nazwa = m.kat_Nazwa,
                        Path = m.kat_SklepId.HasValue && wSklepie.ContainsKey(m.kat_SklepId.Value) ? wSklepie[m.kat_SklepId.Value].Path : string.Empty,
                        Grupa = m.kat_GrupaSubiekt,
                        Cecha = m.km_Cecha,
                        WSklepie = m.kat_SklepId.HasValue && wSklepie.ContainsKey(m.kat_SklepId.Value)
                    }).ToList();
                    if (dGVmapowania.Columns.Contains("Grupa"))
                    {
                        dGVmapowania.Columns["Grupa"].HeaderText = CzyKatAsortyment ? "Asortyment" : "Grupa";
                    }
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("w_mapowanie: " + ex.Message, EventLogEntryType.Error);
            }
        }
    }
}
