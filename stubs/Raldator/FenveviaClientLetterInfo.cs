// Stand-in for the maker's letter reader (Raldator.LibUtils).
using System;

namespace Raldator.LibUtils
{
    public enum FenveviaPaperOrientation { Portrait, Landscape }

    public class FenveviaPaper
    {
        public FenveviaPaperOrientation Orientation { get; set; }
    }

    public class FenveviaClientLetterInfo
    {
        public FenveviaClientLetterInfo(string _sFile)
        {
        }

        public FenveviaPaper Paper { get; private set; }

        public string GetPreviewImageFileName(string _sFolder, int _iPage, bool _bThumbnail, bool _bColour)
        {
            throw new NotImplementedException();
        }

        public void LoadFromPdfFile(bool _bAllPages, string _sPassword)
        {
            throw new NotImplementedException();
        }

        public void CreatePreviewImageFile(string _sFolder, int _iPage, bool _bThumbnail, bool _bColour, FenveviaPaper _Paper)
        {
            throw new NotImplementedException();
        }
    }
}
