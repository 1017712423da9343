// Stand-in for the maker's client helpers (Raldator.ClientLibUtils): the client settings file,
// the tool tips and the flat buttons.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Raldator.LibUtils;
using Raldator.ProductSettings;

namespace Raldator.ClientLibUtils
{
    public static class ClientUtils
    {
        public const string VERSION_NUMBER = "1.0.0";

        /// <summary>
        /// Every feature (the manager, the web API, the service) opens the same settings file in
        /// CommonDataFolder. The file is read at every access, so there is nothing to reload.
        /// </summary>
        public static FenveviaConfigSettings OpenClientConfigSettings(Feature _Feature, bool _bReload)
        {
            return new FenveviaConfigSettings(Path.Combine(ProductSettings.CommonDataFolder, "ClientSettings.cfg"));
        }

        /// <summary>
        /// Reads "controlName=tip" lines from the file beside the exe and sets each control's tip.
        /// </summary>
        public static void SetFormToolTips(Form _Form, string _sFile)
        {
            string sPath = Path.Combine(Path.GetDirectoryName(_Form.GetType().Assembly.Location), _sFile);
            if (!File.Exists(sPath))
                return;
            ToolTip tt = new ToolTip();
            foreach (string sLine in File.ReadAllLines(sPath))
            {
                int i = sLine.IndexOf('=');
                if (i <= 0)
                    continue;
                foreach (Control c in _Form.Controls.Find(sLine.Substring(0, i).Trim(), true))
                    tt.SetToolTip(c, sLine.Substring(i + 1).Trim());
            }
        }

        public static void StyleFlatFormButton(Button _Button)
        {
            _Button.FlatStyle = FlatStyle.Flat;
            _Button.FlatAppearance.BorderSize = 0;
            _Button.ForeColor = Color.White;
            EnableFormButton(_Button, _Button.Enabled);
        }

        /// <summary>
        /// Enables the button in the theme colour, or disables it greyed.
        /// </summary>
        public static void EnableFormButton(Button _Button, bool _bEnable)
        {
            _Button.Enabled = _bEnable;
            _Button.BackColor = _bEnable ? ProductSettings.ThemeColour : Color.Silver;
        }

        /// <summary>
        /// A PDF by the name's extension.
        /// </summary>
        public static bool IsPdfDoc(string _sFile)
        {
            return Path.GetExtension(_sFile).Is(".pdf");
        }

        /// <summary>
        /// A Word document (.doc, .docx or .rtf) by the name's extension.
        /// </summary>
        public static bool IsWordDoc(string _sFile)
        {
            string sExt = Path.GetExtension(_sFile);
            return sExt.Is(".doc") || sExt.Is(".docx") || sExt.Is(".rtf");
        }
    }
}
