/*
 * Describes one communication code: the code sent, the codes accepted in reply, the data direction
 * (SWtoHW by default) and the Type of the class tied to it.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public class CommCodeData
    {
        public int SendCommCode;
        public int[] ReceiveCommCode = null;
        public CommDataDir Direction = CommDataDir.SWtoHW;
        public System.Type CommClass = null;

        public CommCodeData()
        {
        }

        public CommCodeData(int _SendCommCode, int[] _ReceiveCommCode, CommDataDir _Direction, System.Type _CommClass)
        {
            SendCommCode = _SendCommCode;
            ReceiveCommCode = _ReceiveCommCode;
            Direction = _Direction;
            CommClass = _CommClass;
        }
    }
}
