namespace sydetro.Type
{
    public enum MouseFlags
    {
        /// <summary>
        /// These are bit values that can be combined with OR; MOVE | ABSOLUTE gives 0x8001.
        /// </summary>
        LEFTDOWN = 0x0002,
        LEFTUP = 0x0004,
        /// <summary>
        /// LEFTCLICK is 0x0006, which holds the left down and up bits.
        /// </summary>
        LEFTCLICK = LEFTDOWN | LEFTUP,
        MIDDLEDOWN = 0x0020,
        MIDDLEUP = 0x0040,
        MOVE = 0x0001,
        ABSOLUTE = 0x8000,
        RIGHTDOWN = 0x0008,
        RIGHTUP = 0x0010,
        /// <summary>
        /// RIGHTCLICK is 0x0018, which holds the right down and up bits.
        /// </summary>
        RIGHTCLICK = RIGHTDOWN | RIGHTUP,
        MOUSE_WHEEL = 0x0800
    }
}
