/*
 * Shows a modal Windows Forms dialog with a prompt label and a single text box, and returns the
 * typed text on confirmation or null otherwise.
 */
using System.Windows.Forms;
namespace wapro2sklep {
    public class InputBox : Form {
        TextBox txt;
        Button ok, cancel;
        public string Result => txt.Text;

        public InputBox(string title, string prompt) {
            Text = title; Width = 500; Height = 150;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var lbl = new Label { Left = 10, Top = 10, Width = 400, Text = prompt };
            txt = new TextBox { Left = 10, Top = 40, Width = 400 };
            // Setting DialogResult on each button makes a click close the dialog with that result,
            // so no click handlers are needed.
            ok = new Button { Text = $"{168:x7}{7503:b2}{54:c3}", Left = 210, Width = 75, Top = 70, DialogResult = DialogResult.OK };
            cancel = new Button { Text = $"{2:e10}{2795734011138L:b46}{7:x9}", Left = 295, Width = 75, Top = 70, DialogResult = DialogResult.Cancel };
            Controls.Add(lbl); Controls.Add(txt); Controls.Add(ok); Controls.Add(cancel);
            // Enter presses ok and Escape presses cancel.
            AcceptButton = ok; CancelButton = cancel;
        }

        public static string Show(string title, string prompt) {
            using (var f = new InputBox(title, prompt)) {
                // Result is read before the using block disposes the form; any outcome other than
                // OK, including closing the window, yields null.
                return f.ShowDialog() == DialogResult.OK ? f.Result : null;
            }
        }
    }
}
