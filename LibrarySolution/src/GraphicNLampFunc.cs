using System;

namespace LibrarySolution
{
    /// <summary>
    /// The N-state lamp reads its state as a number made of device bits (2 to 4 devices: Device1
    /// to Device4), and holds one condition (the bit each device must show) per device.
    /// </summary>
    public static class GraphicNLampFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// The number of devices the lamp reads, as the copy check counts them: 3-4 states use two
        /// devices, 5-8 three and 9-16 four; other state counts use none.
        /// </summary>
        public static int GetDeviceCnt(GraphicNLamp Data)
        {
            if (Data.StateCount >= 3 && Data.StateCount <= 4) return 2;
            if (Data.StateCount >= 5 && Data.StateCount <= 8) return 3;
            if (Data.StateCount >= 9 && Data.StateCount <= 16) return 4;
            return 0;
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
