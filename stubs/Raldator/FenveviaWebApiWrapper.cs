// Stand-in for the maker's client of the posting service's web API (Raldator.ClientLibUtils). The
// server cannot be had here: it stands as a data file on this machine that the "WebService URL"
// setting points at (a path or a file: URL), as stubs/installer/WebService.txt describes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Raldator.LibUtils;
using Raldator.ProductSettings;

namespace Raldator.ClientLibUtils
{
    public class FenveviaWebApiWrapper
    {
        private string m_sUsername;

        /// <summary>
        /// An empty _sUrl takes the "WebService URL" setting.
        /// </summary>
        public FenveviaWebApiWrapper(Feature _Feature, string _sUrl)
        {
            Url = _sUrl.NotEmpty() ? _sUrl : ClientUtils.OpenClientConfigSettings(_Feature, false)["WebService URL"];
        }

        public string Url { get; private set; }

        public DbaseUtils.ClientOptionFlags ClientOptions { get; private set; }

        /// <summary>
        /// Reads the client options; throws when the URL does not lead to the server's data. Every
        /// call asks the server, so there is nothing to reload.
        /// </summary>
        public void GetSystemOptions(bool _bReload)
        {
            List<string[]> lstOptions = Read("ClientOptions");
            if (lstOptions.Count == 0)
                throw new WebException(String.Format("'{0}' is not the web service", Url));
            string sOptions = lstOptions[0][0];
            ClientOptions = sOptions.IsEmpty() ? 0 : (DbaseUtils.ClientOptionFlags)Enum.Parse(typeof(DbaseUtils.ClientOptionFlags), sOptions);
        }

        /// <summary>
        /// Throws, with the server's message, for an unknown user or a wrong password.
        /// </summary>
        public void Login(string _sUsername, string _sPassword)
        {
            m_sUsername = null;
            foreach (string[] aUser in Read("User"))
            {
                if (aUser[0] != _sUsername)
                    continue;
                if (aUser[1] != _sPassword)
                    throw new WebException(String.Format("Login failed: wrong password for user '{0}'", _sUsername));
                m_sUsername = _sUsername;
                return;
            }
            throw new WebException(String.Format("Login failed: unknown user '{0}'", _sUsername));
        }

        /// <summary>
        /// The logged-in user's templates, in the server's order.
        /// </summary>
        public List<FenveviaClientTemplateInfo> GetTemplates()
        {
            List<FenveviaClientTemplateInfo> lstTemplates = new List<FenveviaClientTemplateInfo>();
            foreach (string[] a in Read("Template"))
            {
                if (a[0] == m_sUsername)
                    lstTemplates.Add(new FenveviaClientTemplateInfo(a[1], a[2], a[3].jsParseInt(), a[4], a[5], a[6], a[7], a[8], a[9]));
            }
            return lstTemplates;
        }

        /// <summary>
        /// The '|'-separated fields of each "_sKey=" line of the server's data.
        /// </summary>
        private List<string[]> Read(string _sKey)
        {
            Uri uri;
            string sPath = Uri.TryCreate(Url, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : Url;
            if (sPath.IsEmpty() || !File.Exists(sPath))
                throw new WebException(String.Format("The web service at '{0}' cannot be reached", Url));
            List<string[]> lstValues = new List<string[]>();
            foreach (string sLine in File.ReadAllLines(sPath))
            {
                if (sLine.StartsWith(_sKey + "="))
                    lstValues.Add(sLine.Substring(_sKey.Length + 1).Split('|'));
            }
            return lstValues;
        }
    }
}
