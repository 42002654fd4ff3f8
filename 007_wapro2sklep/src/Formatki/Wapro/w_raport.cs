using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro
{
    /// <summary>
    /// The report w_statusy shows after sending statuses: one row per document (id, number, the
    /// message, whether it was sent and received), read from lReport when the window loads.
    /// </summary>
    public class w_raport : RadForm
    {
        public class Report
        {
            public int Id { get; set; }
            public string Number { get; set; }
            public string Message { get; set; }
            public bool Send { get; set; }
            public bool Receive { get; set; }
        }

        public List<Report> lReport { get; set; } = new List<Report>();

        private readonly RadGridView dGVRaport = new RadGridView();

        public w_raport()
        {
            Text = "Raport";
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            dGVRaport.Dock = DockStyle.Fill;
            dGVRaport.ReadOnly = true;
            Controls.Add(dGVRaport);
            Load += (s, e) => dGVRaport.DataSource = lReport;
        }
    }
}
