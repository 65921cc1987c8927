using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordWindowCondition
    {
        [ProtoEnum]
        StateCondition = 1,
        [ProtoEnum]
        Direct = 2,
        [ProtoEnum]
        Always = 3,
        [ProtoEnum]
        DIVA = 4,
        [ProtoEnum]
        DeviceValue = 5,
        [ProtoEnum]
        MonitoringCondition = 6,
        [ProtoEnum]
        Number = 7,
        [ProtoEnum]
        ScreenIDLogic = 8,
        [ProtoEnum]
        Script = 9
    }
}
