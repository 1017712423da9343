// Stand-in for the maker's general helpers (Raldator.LibUtils).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Raldator.LibUtils
{
    using ProductSettings = Raldator.ClientLibUtils.ProductSettings;

    public static class Utils
    {
        public static void CreateDirectoryIfNotExists(string _sFolder)
        {
            if (!Directory.Exists(_sFolder))
                Directory.CreateDirectory(_sFolder);
        }

        /// <summary>
        /// A new file name, ending in _sExt, in UserDataFolder's tmp folder.
        /// </summary>
        public static string GetLocalTempFileName(string _sExt)
        {
            return Path.Combine(Path.Combine(ProductSettings.UserDataFolder, "tmp"), Guid.NewGuid().ToString("N") + _sExt);
        }

        /// <summary>
        /// Runs a tool (poppler's, LibreOffice) and gives its output; throws when it fails.
        /// </summary>
        internal static string RunTool(string _sTool, params string[] _aArgs)
        {
            ProcessStartInfo psi = new ProcessStartInfo(_sTool, "\"" + String.Join("\" \"", _aArgs) + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                Task<string> tError = p.StandardError.ReadToEndAsync();
                string sOutput = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(String.Format("{0} failed: {1}", _sTool, tError.Result.Trim()));
                return sOutput;
            }
        }
    }
}
