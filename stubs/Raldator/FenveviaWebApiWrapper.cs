// Stand-in for the maker's client of the posting service's web API (Raldator.ClientLibUtils).
using System;
using System.Collections.Generic;
using Raldator.ProductSettings;

namespace Raldator.ClientLibUtils
{
    public class FenveviaWebApiWrapper
    {
        public FenveviaWebApiWrapper(Feature _Feature, string _sUrl)
        {
        }

        public string Url { get; private set; }

        public DbaseUtils.ClientOptionFlags ClientOptions { get; private set; }

        public void GetSystemOptions(bool _bRefresh)
        {
            throw new NotImplementedException();
        }

        public void Login(string _sUsername, string _sPassword)
        {
            throw new NotImplementedException();
        }

        public List<FenveviaClientTemplateInfo> GetTemplates()
        {
            throw new NotImplementedException();
        }
    }
}
