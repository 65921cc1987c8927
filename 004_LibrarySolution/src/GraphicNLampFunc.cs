using System;

namespace LibrarySolution
{
    /// <summary>
    /// The N-state lamp reads one device per state (2 to 4: Device1 to Device4), and holds one
    /// condition (the bit each device must show) per device.
    /// </summary>
    public static class GraphicNLampFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// The number of devices the lamp reads: its StateCount held to 0..4.
        /// </summary>
        public static int GetDeviceCnt(GraphicNLamp Data)
        {
            return Math.Max(0, Math.Min(4, Data.StateCount));
        }

        /// <summary>
        /// Brings the condition list to DeviceCnt entries: existing conditions are kept in order,
        /// missing ones are added new, and those past DeviceCnt are dropped.
        /// </summary>
        public static void TransStateCounter(ref GraphicNLamp Data, int DeviceCnt)
        {
            while (Data.Condition.Count > DeviceCnt)
                Data.Condition.RemoveAt(Data.Condition.Count - 1);
            while (Data.Condition.Count < DeviceCnt)
                Data.Condition.Add(new NLampCondtion());
        }
    }
}
