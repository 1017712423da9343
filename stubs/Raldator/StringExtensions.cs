// Stand-in for the maker's string extensions (Raldator.LibUtils).
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Raldator.LibUtils
{
    public static class StringExtensions
    {
        /// <summary>
        /// Equal, ignoring case.
        /// </summary>
        public static bool Is(this string _s, string _sOther)
        {
            return String.Equals(_s, _sOther, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsEmpty(this string _s)
        {
            return String.IsNullOrEmpty(_s);
        }

        public static bool NotEmpty(this string _s)
        {
            return !String.IsNullOrEmpty(_s);
        }

        /// <summary>
        /// Contains, ignoring case.
        /// </summary>
        public static bool Has(this string _s, string _sPart)
        {
            return _s != null && _sPart != null && _s.IndexOf(_sPart, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Reads "left,top,width,height"; anything else gives an empty Rectangle.
        /// </summary>
        public static Rectangle MakeRectangle(this string _s)
        {
            string[] a = (_s ?? "").Split(',');
            int[] aValues = new int[4];
            if (a.Length != 4)
                return Rectangle.Empty;
            for (int i = 0; i < 4; i++)
            {
                if (!Int32.TryParse(a[i].Trim(), out aValues[i]))
                    return Rectangle.Empty;
            }
            return new Rectangle(aValues[0], aValues[1], aValues[2], aValues[3]);
        }

        /// <summary>
        /// As JavaScript's parseInt: leading spaces, an optional sign and digits; 0 where there are
        /// none.
        /// </summary>
        public static int jsParseInt(this string _s)
        {
            int iValue;
            Match m = Regex.Match(_s ?? "", @"^\s*([+-]?\d+)");
            return m.Success && Int32.TryParse(m.Groups[1].Value, out iValue) ? iValue : 0;
        }
    }
}
