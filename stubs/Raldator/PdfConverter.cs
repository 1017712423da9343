// Stand-in for the maker's document converter (Raldator.LibUtils): hands Word documents to
// LibreOffice, headless (Debian's libreoffice-writer-nogui).
using System;
using System.IO;

namespace Raldator.LibUtils
{
    public static class PdfConverter
    {
        /// <summary>
        /// Makes the PDF at _sPdfTarget and returns its path; throws when the conversion fails.
        /// </summary>
        public static string ConvertWordToPdf(string _sSource, string _sPdfTarget)
        {
            string sOutFolder = Path.Combine(Path.GetDirectoryName(_sPdfTarget), Path.GetFileNameWithoutExtension(_sPdfTarget));
            string sProfile = new Uri(Path.Combine(Path.GetDirectoryName(_sPdfTarget), "libreoffice-profile")).AbsoluteUri;
            Utils.RunTool("soffice", "-env:UserInstallation=" + sProfile, "--headless", "--convert-to", "pdf", "--outdir", sOutFolder, _sSource);
            string sPdf = Path.Combine(sOutFolder, Path.GetFileNameWithoutExtension(_sSource) + ".pdf");
            if (!File.Exists(sPdf))
                throw new InvalidOperationException(String.Format("'{0}' could not be converted to PDF", _sSource));
            File.Copy(sPdf, _sPdfTarget, true);
            Directory.Delete(sOutFolder, true);
            return _sPdfTarget;
        }
    }
}
