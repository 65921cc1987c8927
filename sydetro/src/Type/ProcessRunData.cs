/*
 * Launch request: file, arguments, duplicate prevention flag and window style.
 */
using System.Diagnostics;

namespace sydetro.Type
{
    public struct ProcessRunData
    {
        public string fileName;
        public string Arguments;
        public bool PreventDuplicate;
        public ProcessWindowStyle winStyle;
    }
}
