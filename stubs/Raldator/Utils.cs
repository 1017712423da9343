// Stand-in for the maker's general helpers (Raldator.LibUtils).
using System;
using System.IO;

namespace Raldator.LibUtils
{
    public static class Utils
    {
        public static void CreateDirectoryIfNotExists(string _sFolder)
        {
            if (!Directory.Exists(_sFolder))
                Directory.CreateDirectory(_sFolder);
        }

        public static string GetLocalTempFileName(string _sExt)
        {
            throw new NotImplementedException();
        }
    }
}
