// Stand-in for the maker's letter reader (Raldator.LibUtils): reads a PDF letter's first page
// and renders its preview with Debian's poppler-utils (pdfinfo, pdftoppm).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Raldator.LibUtils
{
    using ProductSettings = Raldator.ClientLibUtils.ProductSettings;

    public enum FenveviaPaperOrientation { Portrait, Landscape }

    public class FenveviaPaper
    {
        public FenveviaPaperOrientation Orientation { get; set; }
        /// <summary>The page's size in points, as shown (after its rotation).</summary>
        internal float Width { get; set; }
        internal float Height { get; set; }
    }

    public class FenveviaClientLetterInfo
    {
        private readonly string m_sFile;

        public FenveviaClientLetterInfo(string _sFile)
        {
            m_sFile = _sFile;
        }

        public FenveviaPaper Paper { get; private set; }

        /// <summary>
        /// The PNG for that page, in _sFolder or else in UserDataFolder's tmp folder.
        /// </summary>
        public string GetPreviewImageFileName(string _sFolder, int _iPage, bool _bThumbnail, bool _bColour)
        {
            string sFolder = _sFolder ?? Path.Combine(ProductSettings.UserDataFolder, "tmp");
            return Path.Combine(sFolder, String.Format("{0}_p{1}{2}{3}.png", Path.GetFileNameWithoutExtension(m_sFile), _iPage,
                                                       _bThumbnail ? "_thumb" : "", _bColour ? "" : "_grey"));
        }

        /// <summary>
        /// Reads page 1's size into Paper. Only page 1 is read, and no caller passes a password.
        /// </summary>
        public void LoadFromPdfFile(bool _bAllPages, string _sPassword)
        {
            string sInfo = Utils.RunTool("pdfinfo", "-f", "1", "-l", "1", m_sFile);
            Match mSize = Regex.Match(sInfo, @"Page\s+1 size:\s+([\d.]+) x ([\d.]+)");
            Match mRot = Regex.Match(sInfo, @"Page\s+1 rot:\s+(\d+)");
            if (!mSize.Success)
                throw new InvalidDataException(String.Format("'{0}' has no first page", m_sFile));
            float fWidth = Single.Parse(mSize.Groups[1].Value, CultureInfo.InvariantCulture);
            float fHeight = Single.Parse(mSize.Groups[2].Value, CultureInfo.InvariantCulture);
            bool bTurned = mRot.Success && Int32.Parse(mRot.Groups[1].Value) % 180 == 90;
            Paper = new FenveviaPaper();
            Paper.Width = bTurned ? fHeight : fWidth;
            Paper.Height = bTurned ? fWidth : fHeight;
            Paper.Orientation = Paper.Width > Paper.Height ? FenveviaPaperOrientation.Landscape : FenveviaPaperOrientation.Portrait;
        }

        /// <summary>
        /// Renders the page to GetPreviewImageFileName's PNG: 150 dpi, or 36 for a thumbnail,
        /// in grey unless _bColour. pdftoppm renders the page at its own size, so the paper
        /// read before is not needed.
        /// </summary>
        public void CreatePreviewImageFile(string _sFolder, int _iPage, bool _bThumbnail, bool _bColour, FenveviaPaper _Paper)
        {
            string sPng = GetPreviewImageFileName(_sFolder, _iPage, _bThumbnail, _bColour);
            Utils.CreateDirectoryIfNotExists(Path.GetDirectoryName(sPng));
            List<string> lstArgs = new List<string> { "-png", "-singlefile", "-f", _iPage.ToString(), "-l", _iPage.ToString(), "-r", _bThumbnail ? "36" : "150" };
            if (!_bColour)
                lstArgs.Add("-gray");
            lstArgs.Add(m_sFile);
            lstArgs.Add(Path.ChangeExtension(sPng, null));
            Utils.RunTool("pdftoppm", lstArgs.ToArray());
        }
    }
}
