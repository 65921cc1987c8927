/*
 * Declares a PLC reference structure that sets its identity values but has no properties of its
 * own, so InitProperty only calls ClearChanged and MakeProperty reads the property metadata for
 * this type.
 */
using System;
using sydetro.Type;
using sydetro.Base;
using ProtoBuf;

namespace LibrarySolution
{
	/// <summary>
	/// PLC 프로젝트 - 
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class ReferencePLC : HwCommStruct
	{

        public ReferencePLC()
        {
            this.StructID = 43486;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ReferencePLC";
            this.StructName = "PLC 참조파일 관련";
            this.StructDescription = "PLC 참조 정보 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Duplex;
            this.TableName = "";
            this.UseHistory = false;
        }
        
        
        

		public override void InitProperty()
		{
			ClearChanged();
		}
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ReferencePLC));
        }
    }
}
