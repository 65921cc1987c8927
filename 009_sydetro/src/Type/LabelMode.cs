using System;

namespace sydetro.Type
{
    /// <summary>
    /// Starts at 1, so a default 0 matches no member.
    /// </summary>
    [Serializable()]
    public enum LabelMode
    {
        BgLabel = 1,
        Bullet = 2
    }
}
