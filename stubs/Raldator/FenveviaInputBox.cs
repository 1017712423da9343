// Stand-in for the maker's input box (Raldator.ClientLibUtils): a modal dialog with a prompt and a
// text box (or two), OK and Cancel. The values change only on OK.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Raldator.ClientLibUtils
{
    public static class FenveviaInputBox
    {
        public static DialogResult Show(string _sPrompt, string _sTitle, ref string _sValue)
        {
            string[] aValues = { _sValue };
            DialogResult res = ShowDialog(_sTitle, new string[] { _sPrompt }, aValues);
            _sValue = aValues[0];
            return res;
        }

        public static DialogResult Show(string _sPrompt, string _sTitle, string _sPrompt2, ref string _sValue, ref string _sValue2)
        {
            string[] aValues = { _sValue, _sValue2 };
            DialogResult res = ShowDialog(_sTitle, new string[] { _sPrompt, _sPrompt2 }, aValues);
            _sValue = aValues[0];
            _sValue2 = aValues[1];
            return res;
        }

        private static DialogResult ShowDialog(string _sTitle, string[] _aPrompts, string[] _aValues)
        {
            using (Form frm = new Form())
            {
                frm.Text = _sTitle;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.MinimizeBox = frm.MaximizeBox = false;
                frm.ShowInTaskbar = false;
                frm.ClientSize = new Size(380, 50 * _aPrompts.Length + 50);
                TextBox[] aBoxes = new TextBox[_aPrompts.Length];
                for (int i = 0; i < _aPrompts.Length; i++)
                {
                    frm.Controls.Add(new Label { Text = _aPrompts[i], AutoSize = true, Location = new Point(10, 10 + 50 * i) });
                    aBoxes[i] = new TextBox { Text = _aValues[i], Location = new Point(10, 30 + 50 * i), Width = 360 };
                    frm.Controls.Add(aBoxes[i]);
                }
                Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(210, frm.ClientSize.Height - 35) };
                Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(295, frm.ClientSize.Height - 35) };
                frm.Controls.Add(btnOk);
                frm.Controls.Add(btnCancel);
                frm.AcceptButton = btnOk;
                frm.CancelButton = btnCancel;
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    for (int i = 0; i < aBoxes.Length; i++)
                        _aValues[i] = aBoxes[i].Text;
                }
                return res;
            }
        }
    }
}
