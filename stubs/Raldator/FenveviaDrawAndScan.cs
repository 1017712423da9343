// Stand-in for the maker's area picker (Raldator.LibUtils).
using System;
using System.Windows.Forms;

namespace Raldator.LibUtils
{
    public class FenveviaDrawAndScan
    {
        public FenveviaDrawAndScan(string _sPdfFile, PictureBox _PictureBox)
        {
        }

        public string ScannedText { get; private set; }

        public void Start()
        {
            throw new NotImplementedException();
        }

        public void Stop()
        {
            throw new NotImplementedException();
        }

        public string GetCoordinatesText()
        {
            throw new NotImplementedException();
        }
    }
}
