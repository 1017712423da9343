// Stand-in for the maker's letter template description (Raldator.ClientLibUtils), as the web API
// gives it.
using System;
using Raldator.LibUtils;

namespace Raldator.ClientLibUtils
{
    public class FenveviaClientTemplateInfo
    {
        private readonly string m_sName;
        private readonly string m_sDetails;

        /// <summary>
        /// _sAddressArea is "left,top,width,height" in mm; _sRestrictions is a bit mask of the post
        /// options that the template refuses: 1 first class, 2 colour, 4 simplex.
        /// </summary>
        public FenveviaClientTemplateInfo(string _sName, string _sId, int _iPages, string _sDescription, string _sStationery,
                                          string _sInserts, string _sAddressArea, string _sCopies, string _sRestrictions)
        {
            int iRestrictions = _sRestrictions.jsParseInt();
            m_sName = _sName;
            AllowFirstClass = (iRestrictions & 1) == 0;
            AllowColour = (iRestrictions & 2) == 0;
            AllowSimplex = (iRestrictions & 4) == 0;
            m_sDetails = String.Format("{0} (template {1}): {2}\nPages: {3}, copies: {4}\nStationery: {5}\nInserts: {6}\nAddress area: {7}\nFirst class: {8}, colour: {9}, simplex: {10}",
                                       _sName, _sId, _sDescription, _iPages, _sCopies, _sStationery, _sInserts, _sAddressArea,
                                       YesNo(AllowFirstClass), YesNo(AllowColour), YesNo(AllowSimplex));
        }

        public bool AllowFirstClass { get; private set; }
        public bool AllowColour { get; private set; }
        public bool AllowSimplex { get; private set; }

        public string GetDetails()
        {
            return m_sDetails;
        }

        public override string ToString()
        {
            return m_sName;
        }

        private static string YesNo(bool _b)
        {
            return _b ? "allowed" : "not allowed";
        }
    }
}
