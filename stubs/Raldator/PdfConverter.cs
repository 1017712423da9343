// Stand-in for the maker's document converter (Raldator.LibUtils).
using System;

namespace Raldator.LibUtils
{
    public static class PdfConverter
    {
        public static string ConvertWordToPdf(string _sSource, string _sPdfTarget)
        {
            throw new NotImplementedException();
        }
    }
}
