/*
 * Flags input kinds; INPUT_MOUSE is 0, so HasFlag(INPUT_MOUSE) is always true.
 */
using System;

namespace sydetro.Type
{
    [Flags]
    public enum InputType
    {
        INPUT_MOUSE = 0,
        INPUT_KEYBOARD = 1,
        INPUT_HARDWARE = 2,
        Keyboard = INPUT_KEYBOARD
    }
}
