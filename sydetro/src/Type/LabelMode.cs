/*
 * Serializable label styles numbered 1 to 12 and stored by number, so zero matches no member.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum LabelMode
    {
        BgLabel = 1,
        Bullet = 2,
        Center = 3,
        FullColorBrush = 4,
        Image = 5,
        ImageBullet = 6,
        Label = 7,
        LabelNotVisible = 8,
        Normal = 9,
        Title = 10,
        굵은14R = 11,
        FnBullet = 12
    }
}
