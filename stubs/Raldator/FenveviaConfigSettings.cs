// Stand-in for the maker's settings store (Raldator.LibUtils): a file of plain "key=value" lines.
// Every read goes to the file and every set writes it at once, so all the instances that open the
// same file agree. A key set to "" is taken out, as a missing key reads as "".
using System;
using System.Collections.Generic;
using System.IO;

namespace Raldator.LibUtils
{
    public class FenveviaConfigSettings
    {
        public FenveviaConfigSettings(string _sFilename)
        {
            Filename = _sFilename;
        }

        public string Filename { get; private set; }

        public string this[string _sKey]
        {
            get
            {
                if (File.Exists(Filename))
                {
                    foreach (string sLine in File.ReadAllLines(Filename))
                    {
                        if (sLine.StartsWith(_sKey + "="))
                            return sLine.Substring(_sKey.Length + 1);
                    }
                }
                return "";
            }
            set
            {
                List<string> lstLines = new List<string>(File.Exists(Filename) ? File.ReadAllLines(Filename) : new string[0]);
                int i = lstLines.FindIndex(s => s.StartsWith(_sKey + "="));
                if (i >= 0)
                    lstLines.RemoveAt(i);
                else
                    i = lstLines.Count;
                if (!String.IsNullOrEmpty(value))
                    lstLines.Insert(i, _sKey + "=" + value);
                Utils.CreateDirectoryIfNotExists(Path.GetDirectoryName(Filename));
                File.WriteAllLines(Filename, lstLines.ToArray());
            }
        }
    }
}
