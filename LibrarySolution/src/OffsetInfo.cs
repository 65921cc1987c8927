/*
 * Declares the empty protobuf contract registered as struct 140 for project offset information. It
 * has no fields of its own, so InitProperty only clears change tracking. MakeProperty loads this
 * type's property metadata from COMMCODEINFO.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class OffsetInfo : HwCommStruct
    {
        public OffsetInfo()
        {
            StructID = 140;
            ProductID = "SmartDesigner";
            StructVariable = "OffsetInfo";
            StructName = "ProjectData - Offset 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NOT_USE;
            TableName = "";
            UseHistory = false;
        }

        public override void InitProperty()
        {
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(OffsetInfo));
        }





    }
}
