/*
 * Holds the editable, serializable settings of a point-move graphic object: layer and common
 * settings, a control type, an address, a speed, a reverse flag, an image-change mode and update
 * time, a list of doubles, a control device, a state count, and X and Y minimum and maximum
 * values. Every setter follows the same steps: ignore an equal value, let ChangeObjectDetail
 * decide whether SetChanged records the old and new values, then store the value. InitProperty
 * restores the field defaults, creates the owned MovePointsDelete list with a change hook, and
 * clears the change record. MakeProperty reflects this type's properties into AllProperty, and
 * protobuf tags 1 to 15 fix the wire order.
 */
using System;
using System.ComponentModel;

using ProtoBuf;
using sydetro.Type;
using sydetro.Base;

namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class GraphicPointMove : GraphicsCommStruct
	{
		#region Property="GraphicLayer"
		private GraphicsLayer _GraphicLayer = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public GraphicsLayer GraphicLayer
		{
			get { return _GraphicLayer; }
			set
			{
				// The comparison is by reference, so only a different instance is handled as a
				// change; editing the layer object in place never passes through this setter.
				if (!ReferenceEquals(_GraphicLayer, value))
				{
					if (ChangeObjectDetail(_GraphicLayer, value))
						SetChanged("GraphicLayer", _GraphicLayer, value);

					_GraphicLayer = value;
				}
			}
		}
		#endregion

		#region Property="Common"
		private CommonSetting _Common = null;

		/// <summary>
		/// 오브젝트의 공통설정
		/// </summary>
		[Category("")]
		[Description("확장설정 - 보안,인터락,옵셋,스크립트")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public CommonSetting Common
		{
			get { return _Common; }
			set
			{
				if (!ReferenceEquals(_Common, value))
				{
					// The field is assigned whether or not ChangeObjectDetail allows the change to
					// be recorded.
					if (ChangeObjectDetail(_Common, value))
						SetChanged("Common", _Common, value);

					_Common = value;
				}
			}
		}
		#endregion

		#region Property="ControlType"
		/// <summary>
		/// Both this initializer and InitProperty set XY, so the object reads the same default
		/// before and after InitProperty.
		/// </summary>
		private PointMoveControlType _ControlType = PointMoveControlType.XY;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public PointMoveControlType ControlType
		{
			get { return _ControlType; }
			set
			{
				if (_ControlType != value)
				{
					if (ChangeObjectDetail(_ControlType, value))
						SetChanged("ControlType", _ControlType, value);

					_ControlType = value;
				}
			}
		}
		#endregion

		#region Property="AddressDelete"
		private AddressData _AddressDelete = null;

		/// <summary>
		/// 주소 정보.
		/// </summary>
		[Category("")]
		[Description("제어 종류 - 주소에 의한 제어")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public AddressData AddressDelete
		{
			get { return _AddressDelete; }
			set
			{
				if (!ReferenceEquals(_AddressDelete, value))
				{
					if (ChangeObjectDetail(_AddressDelete, value))
						SetChanged("AddressDelete", _AddressDelete, value);

					_AddressDelete = value;
				}
			}
		}
		#endregion

		#region Property="MoveSpeedDelete"
		/// <summary>
		/// The default here and in InitProperty is 1, not 0.
		/// </summary>
		private int _MoveSpeedDelete = 1;

		[Category("")]
		[Description("제어 종류 - 시간에 의한 제어")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public int MoveSpeedDelete
		{
			get { return _MoveSpeedDelete; }
			set
			{
				if (_MoveSpeedDelete != value)
				{
					if (ChangeObjectDetail(_MoveSpeedDelete, value))
						SetChanged("MoveSpeedDelete", _MoveSpeedDelete, value);

					_MoveSpeedDelete = value;
				}
			}
		}
		#endregion

		#region Property="isReverseDelete"
		private bool _isReverseDelete = false;

		[Category("")]
		[Description("제어 종류 - 시간에 의한 제어")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public bool isReverseDelete
		{
			get { return _isReverseDelete; }
			set
			{
				if (_isReverseDelete != value)
				{
					if (ChangeObjectDetail(_isReverseDelete, value))
						SetChanged("isReverseDelete", _isReverseDelete, value);

					_isReverseDelete = value;
				}
			}
		}
		#endregion

		#region Property="ImageChangeTypeDelete"
		private PointMoveImageChangeType _ImageChangeTypeDelete = PointMoveImageChangeType.LocalChange;

		[Category("")]
		[Description("제어 종류 - 시간에 의한 제어")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public PointMoveImageChangeType ImageChangeTypeDelete
		{
			get { return _ImageChangeTypeDelete; }
			set
			{
				if (_ImageChangeTypeDelete != value)
				{
					if (ChangeObjectDetail(_ImageChangeTypeDelete, value))
						SetChanged("ImageChangeTypeDelete", _ImageChangeTypeDelete, value);

					_ImageChangeTypeDelete = value;
				}
			}
		}
		#endregion

		#region Property="ImageUpdateTimeDelete"
		private float _ImageUpdateTimeDelete = 0;

		[Category("")]
		[Description("제어 종류 - 시간에 의한 제어")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public float ImageUpdateTimeDelete
		{
			get { return _ImageUpdateTimeDelete; }
			set
			{
				// Floats are compared with !=, so equal values are skipped, but NaN never equals
				// itself, so assigning NaN again always counts as a change.
				if (_ImageUpdateTimeDelete != value)
				{
					if (ChangeObjectDetail(_ImageUpdateTimeDelete, value))
						SetChanged("ImageUpdateTimeDelete", _ImageUpdateTimeDelete, value);

					_ImageUpdateTimeDelete = value;
				}
			}
		}
		#endregion

		#region Property="MovePointsDelete"
		private HwCommList<double> _MovePointsDelete = null;

		/// <summary>
		/// (X,Y) 좌표 정보.
		/// </summary>
		[Category("")]
		[Description("(X,Y) 좌표 정보.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public HwCommList<double> MovePointsDelete
		{
			get { return _MovePointsDelete; }
			set
			{
				// Replacing the list through this setter attaches no PropertiChange handler; only
				// the list created in InitProperty reports in-place edits.
				if (!ReferenceEquals(_MovePointsDelete, value))
				{
					if (ChangeObjectDetail(_MovePointsDelete, value))
						SetChanged("MovePointsDelete", _MovePointsDelete, value);

					_MovePointsDelete = value;
				}
			}
		}
		#endregion

		#region Property="ControlDevice"
		private AddressExtend _ControlDevice = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public AddressExtend ControlDevice
		{
			get { return _ControlDevice; }
			set
			{
				if (!ReferenceEquals(_ControlDevice, value))
				{
					if (ChangeObjectDetail(_ControlDevice, value))
						SetChanged("ControlDevice", _ControlDevice, value);

					_ControlDevice = value;
				}
			}
		}
		#endregion

		#region Property="StateCounter"
		/// <summary>
		/// As a byte, this value is limited to 0 through 255; its default is 1.
		/// </summary>
		private byte _StateCounter = 1;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public byte StateCounter
		{
			get { return _StateCounter; }
			set
			{
				if (_StateCounter != value)
				{
					if (ChangeObjectDetail(_StateCounter, value))
						SetChanged("StateCounter", _StateCounter, value);

					_StateCounter = value;
				}
			}
		}
		#endregion

		#region Property="XMin"
		/// <summary>
		/// The four bounds are separate NumberData references, null by default and after
		/// InitProperty, and nothing here checks that a minimum lies below its maximum.
		/// </summary>
		private NumberData _XMin = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public NumberData XMin
		{
			get { return _XMin; }
			set
			{
				// Like the other bounds, this one is compared by reference, so two distinct
				// NumberData instances with equal contents still count as different.
				if (!ReferenceEquals(_XMin, value))
				{
					if (ChangeObjectDetail(_XMin, value))
						SetChanged("XMin", _XMin, value);

					_XMin = value;
				}
			}
		}
		#endregion

		#region Property="XMax"
		private NumberData _XMax = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public NumberData XMax
		{
			get { return _XMax; }
			set
			{
				if (!ReferenceEquals(_XMax, value))
				{
					if (ChangeObjectDetail(_XMax, value))
						SetChanged("XMax", _XMax, value);

					_XMax = value;
				}
			}
		}
		#endregion

		#region Property="YMin"
		private NumberData _YMin = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(14, IsRequired = true)]
		public NumberData YMin
		{
			get { return _YMin; }
			set
			{
				if (!ReferenceEquals(_YMin, value))
				{
					if (ChangeObjectDetail(_YMin, value))
						SetChanged("YMin", _YMin, value);

					_YMin = value;
				}
			}
		}
		#endregion

		#region Property="YMax"
		private NumberData _YMax = null;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(15, IsRequired = true)]
		public NumberData YMax
		{
			get { return _YMax; }
			set
			{
				if (!ReferenceEquals(_YMax, value))
				{
					if (ChangeObjectDetail(_YMax, value))
						SetChanged("YMax", _YMax, value);

					_YMax = value;
				}
			}
		}
		#endregion

		public GraphicPointMove()
		{
			// Assigns the base-class identity and metadata; StructID and Version are constants,
			// and nothing in this class reads them.
			StructID = 43317;
			ProductID = "SmartDesigner";
			StructVariable = "GraphicPointMove";
			StructName = "오브젝트 - 좌표이동";
			StructDescription = "";
			Version = 9;
			UseDBAutomation = HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
			Mode = GraphicsCommMode.Editing_WPFMode;
		}

		/// <summary>
		/// The fields are written directly, so no change records are made, and ClearChanged then
		/// marks the resulting defaults as the unchanged state.
		/// </summary>
		public override void InitProperty()
		{
			_GraphicLayer = null;
			_Common = null;
			_ControlType = PointMoveControlType.XY;
			_AddressDelete = null;
			_MoveSpeedDelete = 1;
			_isReverseDelete = false;
			_ImageChangeTypeDelete = PointMoveImageChangeType.LocalChange;
			_ImageUpdateTimeDelete = 0;
			// Each call creates a new list owned by this object. Its PropertiChange hook passes
			// the same list as old and new value, because the reference stays the same while the
			// contents change.
			_MovePointsDelete = new HwCommList<double>(this);
			_MovePointsDelete.PropertiChange = ex =>
			{
				SetChanged("MovePointsDelete", _MovePointsDelete, _MovePointsDelete);
			};
			_ControlDevice = null;
			_StateCounter = 1;
			_XMin = null;
			_XMax = null;
			_YMin = null;
			_YMax = null;
			ClearChanged();
		}

		protected override void MakeProperty()
		{
			// Reflects the properties of GraphicPointMove itself, not of the runtime type.
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicPointMove));
		}
	}
}
