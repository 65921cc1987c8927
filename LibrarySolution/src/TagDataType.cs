/*
 * Tag categories where many names are aliases: Default, Base and BaseTag are 1; System and STATIC
 * are 2; NewAdd, CUSTUM and User are 3. FixedTag, GROUP, GROUPITEM and TAGITEM take their 1-based
 * list positions 7, 8, 9 and 11.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TagDataType
    {
        [ProtoEnum]
        Default = 1,
        [ProtoEnum]
        System = 2,
        [ProtoEnum]
        NewAdd = 3,
        [ProtoEnum]
        Base = Default,
        [ProtoEnum]
        BaseTag = Default,
        [ProtoEnum]
        CUSTUM = NewAdd,
        [ProtoEnum]
        FixedTag = 7,
        [ProtoEnum]
        GROUP = 8,
        [ProtoEnum]
        GROUPITEM = 9,
        [ProtoEnum]
        STATIC = System,
        [ProtoEnum]
        TAGITEM = 11,
        [ProtoEnum]
        User = NewAdd
    }
}
