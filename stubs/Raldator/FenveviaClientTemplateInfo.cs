// Stand-in for the maker's letter template description (Raldator.ClientLibUtils).
using System;

namespace Raldator.ClientLibUtils
{
    public class FenveviaClientTemplateInfo
    {
        public FenveviaClientTemplateInfo(string _sName, string _sId, int _iPages, string _sDescription, string _sStationery,
                                          string _sInserts, string _sAddressArea, string _sCopies, string _sRestrictions)
        {
            throw new NotImplementedException();
        }

        public bool AllowFirstClass { get; private set; }
        public bool AllowColour { get; private set; }
        public bool AllowSimplex { get; private set; }

        public string GetDetails()
        {
            throw new NotImplementedException();
        }
    }
}
