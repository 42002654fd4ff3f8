using System.Drawing;
using System.Windows.Forms;

namespace wapro2sklep
{
    /// <summary>
    /// A message with a caption and two answer buttons (texts given), returning Yes or No.
    /// </summary>
    public class dlgLoadFromProduct : Form
    {
        public dlgLoadFromProduct(string message, string caption, string yesText, string noText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 170);
            var label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(436, 110) };
            var yes = new Button { Text = yesText, DialogResult = DialogResult.Yes, Location = new Point(280, 132), Size = new Size(80, 26) };
            var no = new Button { Text = noText, DialogResult = DialogResult.No, Location = new Point(368, 132), Size = new Size(80, 26) };
            Controls.Add(label);
            Controls.Add(yes);
            Controls.Add(no);
            AcceptButton = yes;
            CancelButton = no;
        }
    }
}
