using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep
{
    /// <summary>
    /// The marketplace accounts of a shop (table MarketPlaces): name, kind and whether it is active.
    /// TypesMarketPlace lists the kinds of marketplace the program knows.
    /// </summary>
    public class fMarketPlace : RadForm
    {
        /// <summary>
        /// A kind of marketplace: its number (MarketPlace.TypeMarketPlace), name and the addresses
        /// of its service and of its test service.
        /// </summary>
        public class TypeMarketPlace
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Url { get; set; }
            public string SandBox { get; set; }
        }

        /// <summary>
        /// The kinds in the order of the menu pictures (Form1.GetImageMarketPlace). The service
        /// addresses are not in the program: a connection window asks for them.
        /// </summary>
        public static readonly List<TypeMarketPlace> TypesMarketPlace = new List<TypeMarketPlace>
        {
            new TypeMarketPlace { Id = 1, Name = "Ceneo", Url = string.Empty, SandBox = string.Empty },
            new TypeMarketPlace { Id = 2, Name = "Erli", Url = string.Empty, SandBox = string.Empty },
            new TypeMarketPlace { Id = 3, Name = "Empik", Url = string.Empty, SandBox = string.Empty },
            new TypeMarketPlace { Id = 4, Name = "BRW", Url = string.Empty, SandBox = string.Empty },
            new TypeMarketPlace { Id = 5, Name = "Hebe", Url = string.Empty, SandBox = string.Empty },
        };

        private readonly string connStrEmo;
        private readonly int idUstawienia;
        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public fMarketPlace(string connStrEmo, int idUstawienia)
        {
            this.connStrEmo = connStrEmo;
            this.idUstawienia = idUstawienia;
            Text = "Konto";
            Size = new System.Drawing.Size(700, 400);
            Controls.Add(grid);
            Load += (sender, e) => Zaladuj();
        }

        private void Zaladuj()
        {
            try
            {
                using (var db = new emow2s(connStrEmo))
                {
                    grid.DataSource = db.MarketPlaces.Where(m => m.Settings == idUstawienia)
                        .Select(m => new { m.Id, m.Name, m.TypeMarketPlace, m.Active })
                        .ToList()
                        .Select(m => new { m.Id, m.Name, Typ = TypesMarketPlace.Where(t => t.Id == m.TypeMarketPlace).Select(t => t.Name).FirstOrDefault(), m.Active })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry(Text + ": " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
