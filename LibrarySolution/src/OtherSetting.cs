/*
 * Declares the empty protobuf contract registered as struct 370 for the project's other settings.
 * It has no fields of its own, so InitProperty only clears change tracking. MakeProperty loads
 * this type's property metadata from COMMCODEINFO.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class OtherSetting : HwCommStruct
    {
        public OtherSetting()
        {
            StructID = 370;
            ProductID = "SmartDesigner";
            StructVariable = "OtherSetting";
            StructName = "ProjectData - 기타설정";
            StructDescription = "[공통설정]-[프로젝트 설정]-[기타설정]";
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
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(OtherSetting));
        }





    }
}
