/*
 * Describes how an element of a connected device address is formatted and bounded. It holds a
 * value named jinso, the minimum address step, an element length, zero-fill and simple-display
 * flags, lower and upper bound lists, and a stored Value. Setters share the pattern of skipping
 * equal assignments and reporting accepted changes to SetChanged before storing. InitProperty
 * replaces both bound lists with fresh empty lists whose PropertiChange handlers report in-place
 * edits, then clears the change record. The Value getter differs from the others by routing
 * through COMMDEFINE.GetPropertyValue instead of returning the field.
 */
using System;
using sydetro.Type;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class PlcElementInfo : HwCommStruct
    {   
        /// <summary>
        /// 실제 진수 값 (ex. 2진수 : 2, 10진수 : 10)
        /// </summary>
        /// 
        byte _jinso = 10;
        /// <summary>
        /// As a byte it holds 0 to 255; 10 is both the initializer and the reset value in
        /// InitProperty.
        /// </summary>
        [Category("")]
		[Description("실제 진수 값 (ex. 2진수 : 2, 10진수 : 10)")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public byte jinso
		{
			get { return _jinso; }
			set
			{
				if (_jinso != value)
				{
					if (ChangeObjectDetail(_jinso, value)) SetChanged("jinso", _jinso, value);
					_jinso = value;
				}
			}
		}
        /// <summary>
        /// 디바이스 주소값 최소 증가 단위
        /// </summary>
        /// 
        byte _increaseRate = 1;
        [Category("")]
		[Description("디바이스 주소값 최소 증가 단위")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public byte increaseRate
		{
			get { return _increaseRate; }
			set
			{
				if (_increaseRate != value)
				{
					if (ChangeObjectDetail(_increaseRate, value)) SetChanged("increaseRate", _increaseRate, value);
					_increaseRate = value;
				}
			}
		}
        /// <summary>
        /// Starts at 1 and is reset to 1, the same as increaseRate; a byte caps it at 255.
        /// </summary>
        byte _elementLength = 1;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public byte elementLength
		{
			get { return _elementLength; }
			set
			{
				if (_elementLength != value)
				{
					if (ChangeObjectDetail(_elementLength, value)) SetChanged("elementLength", _elementLength, value);
					_elementLength = value;
				}
			}
		}
        /// <summary>
        /// false일 경우 자리수 만큼 '_'로 채워진다.
        /// </summary>
        /// 
        bool _bUseZeroFill = false;
        [Category("")]
		[Description("false일 경우 자리수 만큼 '_'로 채워진다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public bool bUseZeroFill
		{
			get { return _bUseZeroFill; }
			set
			{
				if (_bUseZeroFill != value)
				{
					if (ChangeObjectDetail(_bUseZeroFill, value)) SetChanged("bUseZeroFill", _bUseZeroFill, value);
					_bUseZeroFill = value;
				}
			}
		}
        bool _bUseSimple = false;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public bool bUseSimple
		{
			get { return _bUseSimple; }
			set
			{
				if (_bUseSimple != value)
				{
					if (ChangeObjectDetail(_bUseSimple, value)) SetChanged("bUseSimple", _bUseSimple, value);
					_bUseSimple = value;
				}
			}
		}
        /// <summary>
        /// 각 엘리멘트 최대/최소값 구조체 배열
        /// </summary>
        /// 
        HwCommList<uint> _pElementRangeMin = null;
        /// <summary>
        /// The minimum and maximum bounds are kept in two separate lists, each with its own change
        /// handler, so editing both lists records a change for each.
        /// </summary>
        [Category("")]
		[Description("각 엘리멘트 최대/최소값 구조체 배열")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public HwCommList<uint> pElementRangeMin
		{
			get { return _pElementRangeMin; }
			set
			{
				if (_pElementRangeMin != value)
				{
					if (ChangeObjectDetail(_pElementRangeMin, value)) SetChanged("pElementRangeMin", _pElementRangeMin, value);
					_pElementRangeMin = value;
				}
			}
		}
        /// <summary>
        /// 각 엘리멘트 최대/최소값 구조체 배열
        /// </summary>
        /// 
        HwCommList<uint> _pElementRangeMax = null;
        [Category("")]
		[Description("각 엘리멘트 최대/최소값 구조체 배열")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public HwCommList<uint> pElementRangeMax
		{
			get { return _pElementRangeMax; }
			set
			{
				if (_pElementRangeMax != value)
				{
					if (ChangeObjectDetail(_pElementRangeMax, value)) SetChanged("pElementRangeMax", _pElementRangeMax, value);
					_pElementRangeMax = value;
				}
			}
		}
        /// <summary>
        /// 실제값을 가지고 있습니다. SW 전용으로 사용합니다.
        /// </summary>
        /// 
        int _Value = 0;
        [Category("")]
		[Description("실제값을 가지고 있습니다. SW 전용으로 사용합니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public int Value
		{
			// Reading passes the property descriptor from GetProperty("Value", false) and the
			// stored _Value to COMMDEFINE.GetPropertyValue, then casts the result to int. The
			// value read back may therefore come from that call rather than the field. The setter
			// still compares against _Value, not against the getter's result.
			get { return (int)COMMDEFINE.GetPropertyValue(this, GetProperty("Value", false), _Value); }
			set
			{
				if (_Value != value)
				{
					if (ChangeObjectDetail(_Value, value)) SetChanged("Value", _Value, value);
					_Value = value;
				}
			}
		}

        public override void InitProperty()
        {
			_jinso = 10;
			_increaseRate = 1;
			_elementLength = 1;
			_bUseZeroFill = false;
			_bUseSimple = false;
			// Fresh empty lists owned by this object replace any earlier ones. The handlers pass
			// the same list as old and new because only its contents changed.
			_pElementRangeMin = new HwCommList<uint>(this); 
			_pElementRangeMin.PropertiChange = (ex) => { 
      			SetChanged("pElementRangeMin", _pElementRangeMin, _pElementRangeMin); 
       		};
			_pElementRangeMax = new HwCommList<uint>(this); 
			_pElementRangeMax.PropertiChange = (ex) => { 
      			SetChanged("pElementRangeMax", _pElementRangeMax, _pElementRangeMax); 
       		};
			_Value = 0;
			// Last step, so the reset leaves no recorded changes behind.
			ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(PlcElementInfo));
        }

        public PlcElementInfo()
        {
            // Identifying metadata; StructID 43363 is distinct from the other structures in these
            // files.
            StructID = 43363;
            ProductID = "SmartDesigner";
            StructVariable = "PlcElementInfo";
            StructName = "접속기기 엘리먼트 정보 구조체";
            StructDescription = "진수, 증가치, 자릿수, 표시옵션, 엘리먼트 범위(최대/최소)";
            Version = 1;
            UseDBAutomation = HwDBAutomation.UseRealSystemDataDBAutomation;
            TableName = "";
            UseHistory = false;
        }
    }
}
