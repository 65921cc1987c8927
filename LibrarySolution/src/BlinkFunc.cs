using System;

namespace LibrarySolution
{
    /// <summary>
    /// Blinking on screen: the drawing panel steps a counter through 1 to 8 on every refresh
    /// tick, and a blinking item is shown only in the visible phases of its speed.
    /// </summary>
    public static class BlinkFunc
    {
        public static void Init()
        {

        }

        /// <summary>
        /// Fast toggles every tick, Normal every 2 ticks and Slow every 4 ticks; the first half of
        /// each period is visible. For example Normal shows ticks 1, 2, 5 and 6.
        /// </summary>
        public static bool BlinkCountCheck(int BlinkCnt, SetBlinkSpeed Speed)
        {
            int Period = 2;
            switch (Speed)
            {
                case SetBlinkSpeed.Slow: Period = 8; break;
                case SetBlinkSpeed.Normal: Period = 4; break;
                case SetBlinkSpeed.Fast: Period = 2; break;
            }
            return ((BlinkCnt - 1) % Period) < Period / 2;
        }

        /// <summary>
        /// True when the item is to be drawn on this tick: always without a blink setting or when
        /// blinking is off, else in the visible phases of its speed.
        /// </summary>
        public static bool BlinkCheck(int BlinkCnt, BlinkSetting Blink)
        {
            if (Blink == null || !Blink.UseBlink) return true;
            return BlinkCountCheck(BlinkCnt, Blink.BlinkSpeed);
        }

        public static bool BlinkCheck(int BlinkCnt, FillSetting Fill)
        {
            if (Fill == null) return true;
            return BlinkCheck(BlinkCnt, Fill.BlinkEffect);
        }

        public static bool BlinkCheck(int BlinkCnt, CharDisplay Char)
        {
            if (Char == null) return true;
            return BlinkCheck(BlinkCnt, Char.Blink);
        }

        public static bool BlinkCheck(int BlinkCnt, CharSetting Char)
        {
            if (Char == null) return true;
            return BlinkCheck(BlinkCnt, Char.Display);
        }

        public static bool BlinkCheck(int BlinkCnt, LineSetting Line)
        {
            if (Line == null) return true;
            return BlinkCheck(BlinkCnt, Line.Blink);
        }
    }
}
