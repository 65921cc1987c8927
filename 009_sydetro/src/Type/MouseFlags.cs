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
        /// LEFTCLICK is 0x0203, which holds the MOVE bit as well as the left down and up bits.
        /// </summary>
        LEFTCLICK = 0x0203,
        MIDDLEDOWN = 0x0020,
        MIDDLEUP = 0x0040,
        MOVE = 0x0001,
        ABSOLUTE = 0x8000,
        RIGHTDOWN = 0x0008,
        RIGHTUP = 0x0010,
        /// <summary>
        /// RIGHTCLICK is 0x0206, which holds the LEFTUP bit as well as the right down bit.
        /// </summary>
        RIGHTCLICK = 0x0206,
        MOUSE_WHEEL = 0x0800
    }
}
