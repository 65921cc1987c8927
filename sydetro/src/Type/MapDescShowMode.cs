/*
 * Serializable display rules for a map description; unset means ClickOpen.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum MapDescShowMode
    {
        ClickOpen = 0,
        ShowAndSwitch = 1,
        AlwaysShow = 2,
        HideAndSwitch = 3
    }
}
