/*
 * Groups three lists of ReferenceStruct entries, named as base, UI and other PLC references, so
 * they serialize as one structure. Each list setter checks ChangeObjectDetail, records a
 * replacement through SetChanged and then stores the list. InitProperty creates three new lists,
 * gives each a PropertiChange callback that reports edits under its own property name, and then
 * calls ClearChanged.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// PLC 참조파일들을 취합하여 부속으로 개발 진행
    /// </summary>
    [ProtoContract]
	[Serializable]
    public class RefPLCComSetting : HwCommStruct
    {
		/// <summary>
		/// All three lists stay null until InitProperty runs, because neither the field
		/// initializers nor the constructor create them.
		/// </summary>
		private HwCommList<ReferenceStruct>	_PLCBaseReference		= null;
		private HwCommList<ReferenceStruct>	_PLCUIReference		= null;
		private HwCommList<ReferenceStruct>	_PLCOtherReference		= null;
        public RefPLCComSetting()
        {
            this.StructID = 43487;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "RefPLCComSetting";
            this.StructName = "PLC 참조 파일 정보 입니다.";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Duplex;
            this.TableName = "";
            this.UseHistory = false;
        }


		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public HwCommList<ReferenceStruct> PLCBaseReference
		{
			get
			{
				return _PLCBaseReference;
			}
			set
			{
				// A list assigned through this setter is recorded as a change but gets no
				// PropertiChange callback; only the lists built in InitProperty have one.
				if(_PLCBaseReference != value)
				{
					if(ChangeObjectDetail(_PLCBaseReference, value))	SetChanged("PLCBaseReference", _PLCBaseReference, value);
					_PLCBaseReference = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public HwCommList<ReferenceStruct> PLCUIReference
		{
			get
			{
				return _PLCUIReference;
			}
			set
			{
				if(_PLCUIReference != value)
				{
					if(ChangeObjectDetail(_PLCUIReference, value))	SetChanged("PLCUIReference", _PLCUIReference, value);
					_PLCUIReference = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public HwCommList<ReferenceStruct> PLCOtherReference
		{
			get
			{
				return _PLCOtherReference;
			}
			set
			{
				if(_PLCOtherReference != value)
				{
					if(ChangeObjectDetail(_PLCOtherReference, value))	SetChanged("PLCOtherReference", _PLCOtherReference, value);
					_PLCOtherReference = value;
				}
			}
		}
		
		

		public override void InitProperty()
		{
			// The three blocks differ only in field and name, and each callback must name its own
			// list so that an edit is reported against the right property.
			_PLCBaseReference = new HwCommList<ReferenceStruct>(this);
			_PLCBaseReference.PropertiChange = (Action<object>)((ex) => {
				SetChanged("PLCBaseReference", _PLCBaseReference, _PLCBaseReference);
			});
			_PLCUIReference = new HwCommList<ReferenceStruct>(this);
			_PLCUIReference.PropertiChange = (Action<object>)((ex) => {
				SetChanged("PLCUIReference", _PLCUIReference, _PLCUIReference);
			});
			_PLCOtherReference = new HwCommList<ReferenceStruct>(this);
			_PLCOtherReference.PropertiChange = (Action<object>)((ex) => {
				SetChanged("PLCOtherReference", _PLCOtherReference, _PLCOtherReference);
			});
			ClearChanged();
		}
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RefPLCComSetting));
        }
    }
}
