/*
 * Event arguments carrying one string, set only at construction.
 */
using System;

namespace sydetro.Base.Extension
{
    public class DataEventArgs : EventArgs
    {
        public string Data { get; private set; }

        public DataEventArgs(string data)
        {
            Data = data;
        }
    }
}
