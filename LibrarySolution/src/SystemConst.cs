/*
 * Named integer constants held as enum members; five of them share the value 1000 and compare
 * equal, while MaxMachineName alone is 32.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum SystemConst
    {
        [ProtoEnum]
        MAXAniStartEnd = 1000,
        [ProtoEnum]
        MAXAniPauseResume = 1000,
        [ProtoEnum]
        MAXMoveAni = 1000,
        [ProtoEnum]
        MaxMachineName = 32,
        [ProtoEnum]
        MaxGraphicsLayer = 1000,
        [ProtoEnum]
        MAXRatationAni = 1000,

    }
}
