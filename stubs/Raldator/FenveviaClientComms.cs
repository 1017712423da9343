// Stand-in for the maker's channel to the Drop Folder Service (Raldator.ClientLibUtils), a Windows
// service reached over WCF that cannot run here. What the service would answer is read from files
// in CommonDataFolder: ServiceStatus.txt, an "index~title~status" line for each configuration
// (status "0" is good), and ServiceMessages.txt, "level~date~text" lines added as they come.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace Raldator.ClientLibUtils
{
    public class FenveviaClientComms
    {
        /// <summary>How many message lines each messages file has given so far.</summary>
        private static readonly Dictionary<string, int> s_MessagesReturned = new Dictionary<string, int>();

        /// <summary>
        /// Every configuration's status line, as the service gives them now.
        /// </summary>
        public string[] GetMonitorStatuses()
        {
            return Read(Path.Combine(ProductSettings.CommonDataFolder, "ServiceStatus.txt"));
        }

        /// <summary>
        /// The message lines not returned before, so each message shows once.
        /// </summary>
        public string[] GetMessages()
        {
            string sFile = Path.Combine(ProductSettings.CommonDataFolder, "ServiceMessages.txt");
            string[] aLines = Read(sFile);
            int iReturned;
            s_MessagesReturned.TryGetValue(sFile, out iReturned);
            // A file shorter than before was started again by the service.
            if (iReturned > aLines.Length)
                iReturned = 0;
            s_MessagesReturned[sFile] = aLines.Length;
            string[] aNew = new string[aLines.Length - iReturned];
            Array.Copy(aLines, iReturned, aNew, 0, aNew.Length);
            return aNew;
        }

        /// <summary>
        /// The file's lines; without the file the service is not listening.
        /// </summary>
        private static string[] Read(string _sFile)
        {
            if (!File.Exists(_sFile))
                throw new EndpointNotFoundException(String.Format("There was no endpoint listening at {0} that could accept the message.", _sFile));
            return Array.FindAll(File.ReadAllLines(_sFile), s => s.Length > 0);
        }
    }
}
