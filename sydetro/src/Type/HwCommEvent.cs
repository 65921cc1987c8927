/*
 * ForcedThread picks where work runs, with AutoSelect (0) as the default. GetPacketResult reports
 * a packet together with truncation, error and skip sizes.
 */
using System;


namespace sydetro.Type {
    public enum ForcedThread {
        AutoSelect = 0,
        ForecedInThread = 1,
        ForcedInMain = 2
    }

    public struct GetPacketResult {
        public byte[] Packet;
        public bool isPacketTruncated;
        public int TruncatedSize;
        public bool Error;
        public string ErrorMessage;
        public int SkipSize;
    }
}
