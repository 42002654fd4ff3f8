using System.Windows.Forms;

namespace ixraLio.formatki
{
    public partial class ftp_katalog
    {
        private bool helpSubiekt;

        /// <summary>
        /// When set, F1 on the window opens the program's help file (help.chm), as ins_baza does.
        /// </summary>
        public bool HelpSubiekt
        {
            get { return helpSubiekt; }
            set
            {
                helpSubiekt = value;
                if (helpSubiekt)
                {
                    HelpProvider help = new HelpProvider();
                    help.HelpNamespace = "help.chm";
                    help.SetHelpNavigator(this, HelpNavigator.TableOfContents);
                }
            }
        }
    }
}
