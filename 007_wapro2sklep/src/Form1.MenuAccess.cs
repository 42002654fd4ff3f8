using System.Windows.Forms;
using wapro2sklep.model;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Matches a stored menu entry against the top-level menu item whose name hashes to SK
        /// (MakeMenu).
        /// </summary>
        private sealed class cc
        {
            public string SK;

            public bool zb(ViewModelAppMenuCheck entry)
            {
                return entry.Id == SK;
            }
        }

        /// <summary>
        /// Matches a stored menu entry against the drop-down item whose name hashes to SK2
        /// (MakeMenu).
        /// </summary>
        private sealed class cd
        {
            public string SK2;

            public bool zc(ViewModelAppMenuCheck entry)
            {
                return entry.Id == SK2;
            }
        }
    }
}
