// Stand-in for the maker's database helpers (Raldator): the client options that the posting
// service gives, each hiding one of the manager's panels.
using System;

namespace Raldator
{
    public static class DbaseUtils
    {
        [Flags]
        public enum ClientOptionFlags
        {
            HIDE_COLLATE_POST_OPTS = 1,
            HIDE_COLLATE_SPLIT = 2,
            HIDE_COLLATE_MERGE = 4,
            HIDE_COLLATE_XML = 8,
            HIDE_COLLATE_NOTIFY = 16
        }
    }
}
