/*
 * Extends the Windows Forms menu item to carry integer identifiers and text values, adding no
 * behavior of its own.
 */
using System.Windows.Forms;

namespace ixraLio.formatki.ListaPlikow
{
    public class tsmi: ToolStripMenuItem
    {
        /// <summary>
        /// Plain auto-properties with no checks; each stays zero or null until set.
        /// </summary>
        public int idAssembly { get; set; }
        public int idPlik { get; set; }
        public int idDyst { get; set; }
        public string dystNazwa { get; set; }
        public string plikNazwa { get; set; }
        public string link { get; set; }
        public string emoMetoda { get; set; }
        public string emoMetoda2 { get; set; }
        
        public string emoAssembly { get; set; }
    }
}
