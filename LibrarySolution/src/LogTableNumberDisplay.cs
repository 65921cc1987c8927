/*
 * Pairs a byte log index with a NumberExpressionType that holds the number display format of a
 * logging table. Both setters ignore equal values, let ChangeObjectDetail decide whether
 * SetChanged records a change and always store a new value. InitProperty resets the index to 0 and
 * the format to null, then calls ClearChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class LogTableNumberDisplay : HwCommStruct
	{
		#region ==================== 멤버 정의 ====================
		
		/// <summary>
		/// A Byte, so the index is limited to 0 to 255.
		/// </summary>
		private Byte _LogIndex = 0;
		private NumberExpressionType _NumberDisplay = null;
		#endregion

		#region ==================== contructor/destructor ====================
		
		public LogTableNumberDisplay() : base ()
		{
			// 43297 is the lowest of the IDs used by the structs here.
			this.StructID = 43297;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LogTableNumberDisplay";
			this.StructName = "오브젝트 - 로깅 테이블 - 표시형태 정보";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Old;
			this.TableName = "";
			this.UseHistory = false;
		}
		#endregion
		#region ==================== 속성 정의 ====================
		
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public Byte LogIndex
		{
			get
			{
    			return _LogIndex;
			}
			set
			{
    			if (_LogIndex != value)
    			{
    				if (ChangeObjectDetail(_LogIndex, value))
    				{
  						SetChanged("LogIndex", _LogIndex, value);
					}
    				_LogIndex = value;
    			}
			} 
		}
		
		[Category("")]
		[Description("숫자 표시형태, 숫자 개수, 소수점이하 개수, 0으로 채우기 사용여부")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public NumberExpressionType NumberDisplay
		{
			get
			{
    			return _NumberDisplay;
			}
			set
			{
    			// The new value is stored even when ChangeObjectDetail returns false.
    			if (_NumberDisplay != value)
    			{
    				if (ChangeObjectDetail(_NumberDisplay, value))
    				{
  						SetChanged("NumberDisplay", _NumberDisplay, value);
					}
    				_NumberDisplay = value;
    			}
			} 
		}
		#endregion

		#region ==================== method ====================
		
 		public override void InitProperty()
		{
			_LogIndex = 0;
			// After a reset there is no number format, so readers must handle null.
			_NumberDisplay = null;
			ClearChanged();
		}
		#endregion
		#region ==================== COMMCODEINFO ====================
		
    	protected override void MakeProperty()
    	{
    		AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LogTableNumberDisplay));
    	}
    	#endregion
	}
}
