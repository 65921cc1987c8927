/*
 * User roles numbered 0 to 2; Normal is 0, so an unset field reads as Normal.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum UserTypes
    {
        [ProtoEnum]
        Normal = 0,
        [ProtoEnum]
        Admin = 1,
        [ProtoEnum]
        SE = 2,
    }
}
