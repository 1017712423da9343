// Stand-in for the maker's channel to the Drop Folder Service (Raldator.ClientLibUtils).
using System;

namespace Raldator.ClientLibUtils
{
    public class FenveviaClientComms
    {
        public string[] GetMonitorStatuses()
        {
            throw new NotImplementedException();
        }

        public string[] GetMessages()
        {
            throw new NotImplementedException();
        }
    }
}
