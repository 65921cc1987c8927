/*
 * Records a pool root folder, a manage directory and the Process associated with them.
 */
using System;
using System.Diagnostics;

namespace sydetro.Type
{
    public class PollerThreadInfo
    {
        public string poolRoot;
        public string manageDir;
        public Process process;
    }
}
