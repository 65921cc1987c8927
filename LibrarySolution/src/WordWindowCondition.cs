/*
 * Two word window modes: Direct at 2, aliased only by MonitoringCondition, and StateCondition at
 * 1, aliased by every other name including Always and Script.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WordWindowCondition
    {
        [ProtoEnum]
        StateCondition = 1,
        [ProtoEnum]
        Direct = 2,
        [ProtoEnum]
        Always = StateCondition,
        [ProtoEnum]
        DIVA = StateCondition,
        [ProtoEnum]
        DeviceValue = StateCondition,
        [ProtoEnum]
        MonitoringCondition = Direct,
        [ProtoEnum]
        Number = StateCondition,
        [ProtoEnum]
        ScreenIDLogic = StateCondition,
        [ProtoEnum]
        Script = StateCondition
    }
}
