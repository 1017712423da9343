// Stand-in for the maker's input box (Raldator.ClientLibUtils).
using System;
using System.Windows.Forms;

namespace Raldator.ClientLibUtils
{
    public static class FenveviaInputBox
    {
        public static DialogResult Show(string _sPrompt, string _sTitle, ref string _sValue)
        {
            throw new NotImplementedException();
        }

        public static DialogResult Show(string _sPrompt, string _sTitle, string _sPrompt2, ref string _sValue, ref string _sValue2)
        {
            throw new NotImplementedException();
        }
    }
}
