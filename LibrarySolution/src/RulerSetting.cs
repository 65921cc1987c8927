/*
 * Stores the drawing settings of a ruler: tick counts, spacing and length rates, a middle-line
 * flag, line color, thickness and direction, ruler kind and start position. Unlike the other
 * structures shown, it derives from GraphicsCommStruct and sets Mode to Editing_WPFMode in its
 * constructor. All numeric settings are unsigned, so none can go below zero. The color is not
 * serialized directly; a private Int32 property carries it as an ARGB value under tag 7. Setters
 * follow the same compare, ChangeObjectDetail, SetChanged, store sequence, and InitProperty puts
 * every field back to its initializer value.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

namespace LibrarySolution
{
    /// <summary>
    /// 눈금자 설정 정보
    /// </summary>
    [System.Serializable()]
    [ProtoBuf.ProtoContract()]
    public class RulerSetting : GraphicsCommStruct
    {
        public RulerSetting() : base()
        {
            this.StructID = 43422;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "RulerSetting";
            this.StructName = "눈금자 설정";
            this.StructDescription = "";

            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.NONE;
            this.TableName = "";
            this.UseHistory = false;
            // Mode is the only setting this constructor adds beyond the identity and storage
            // fields set by the HwCommStruct-based structures shown.
            this.Mode = GraphicsCommMode.Editing_WPFMode;
        }

        /// <summary>
        /// LargeNum and SmallNum default to 10 and 2. Being UInt32, they cannot hold a negative
        /// value, and 0 is accepted without any check here.
        /// </summary>
        private System.UInt32 _LargeNum = 10;
		[ProtoBuf.ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.UInt32 LargeNum
        {
            get { return _LargeNum; }
            set
            {
                if (!Object.Equals(_LargeNum, value))
                {
                    if (ChangeObjectDetail(_LargeNum, value))
                        SetChanged("LargeNum", _LargeNum, value);
                    _LargeNum = value;
                }
            }
        }

        private System.UInt32 _SmallNum = 2;
		[ProtoBuf.ProtoMember(2, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.UInt32 SmallNum
        {
            get { return _SmallNum; }
            set
            {
                if (!Object.Equals(_SmallNum, value))
                {
                    if (ChangeObjectDetail(_SmallNum, value))
                        SetChanged("SmallNum", _SmallNum, value);
                    _SmallNum = value;
                }
            }
        }

        /// <summary>
        /// SpaceRate and LengthRate both default to 100, while SmallLengthRate defaults to 50, half
        /// of LengthRate. No code here keeps these fields in any proportion when one of them
        /// changes.
        /// </summary>
        private System.UInt32 _SpaceRate = 100;
		[ProtoBuf.ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.UInt32 SpaceRate
        {
            get { return _SpaceRate; }
            set
            {
                if (!Object.Equals(_SpaceRate, value))
                {
                    if (ChangeObjectDetail(_SpaceRate, value))
                        SetChanged("SpaceRate", _SpaceRate, value);
                    _SpaceRate = value;
                }
            }
        }

        private System.UInt32 _LengthRate = 100;
		[ProtoBuf.ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.UInt32 LengthRate
        {
            get { return _LengthRate; }
            set
            {
                if (!Object.Equals(_LengthRate, value))
                {
                    if (ChangeObjectDetail(_LengthRate, value))
                        SetChanged("LengthRate", _LengthRate, value);
                    _LengthRate = value;
                }
            }
        }

        private System.UInt32 _SmallLengthRate = 50;
		[ProtoBuf.ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.UInt32 SmallLengthRate
        {
            get { return _SmallLengthRate; }
            set
            {
                if (!Object.Equals(_SmallLengthRate, value))
                {
                    if (ChangeObjectDetail(_SmallLengthRate, value))
                        SetChanged("SmallLengthRate", _SmallLengthRate, value);
                    _SmallLengthRate = value;
                }
            }
        }

        private System.Boolean _isMiddleLine = false;
		[ProtoBuf.ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Boolean isMiddleLine
        {
            get { return _isMiddleLine; }
            set
            {
                if (!Object.Equals(_isMiddleLine, value))
                {
                    if (ChangeObjectDetail(_isMiddleLine, value))
                        SetChanged("isMiddleLine", _isMiddleLine, value);
                    _isMiddleLine = value;
                }
            }
        }

        /// <summary>
        /// This property has no ProtoMember; System.Drawing.Color reaches protobuf-net through
        /// LineColorSerialized below.
        /// </summary>
        private System.Drawing.Color _LineColor = System.Drawing.Color.Black;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.Drawing.Color LineColor
        {
            get { return _LineColor; }
            set
            {
                // Uses Color's != operator. Color equality also compares whether a color is named,
                // so Color.Black and a Color.FromArgb with the same ARGB value count as different
                // and pass this check.
                if (_LineColor != value)
                {
                    if (ChangeObjectDetail(_LineColor, value))
                        SetChanged("LineColor", _LineColor, value);
                    _LineColor = value;
                }
            }
        }
		/// <summary>
		/// Private, yet read and written by protobuf-net under tag 7. Black is stored as ARGB
		/// 0xFF000000, which as an Int32 is -16777216. On reading, that number goes back through
		/// FromArgb and then through the LineColor setter, so the usual change reporting runs.
		/// </summary>
		[ProtoBuf.ProtoMember(7, IsRequired = true)]
        private System.Int32 LineColorSerialized
        {
            get { return this.LineColor.ToArgb(); }
            set { this.LineColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// Thickness defaults to 1; 0 is a valid UInt32 and the setter does not reject it.
        /// </summary>
        private System.UInt32 _LineThickness = 1;
		[ProtoBuf.ProtoMember(8, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public System.UInt32 LineThickness
        {
            get { return _LineThickness; }
            set
            {
                if (!Object.Equals(_LineThickness, value))
                {
                    if (ChangeObjectDetail(_LineThickness, value))
                        SetChanged("LineThickness", _LineThickness, value);
                    _LineThickness = value;
                }
            }
        }

        /// <summary>
        /// The enum defaults MarkingDirection.BoarderIn, RulerType.Recttangle and
        /// RullerPosition.Top are repeated in InitProperty and must be changed in both places
        /// together.
        /// </summary>
        private LibrarySolution.MarkingDirection _LineDirection = LibrarySolution.MarkingDirection.BoarderIn;
		[ProtoBuf.ProtoMember(9, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.MarkingDirection LineDirection
        {
            get { return _LineDirection; }
            set
            {
                if (!Object.Equals(_LineDirection, value))
                {
                    if (ChangeObjectDetail(_LineDirection, value))
                        SetChanged("LineDirection", _LineDirection, value);
                    _LineDirection = value;
                }
            }
        }

        private LibrarySolution.RulerType _RulerKinds = LibrarySolution.RulerType.Recttangle;
		[ProtoBuf.ProtoMember(10, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.RulerType RulerKinds
        {
            get { return _RulerKinds; }
            set
            {
                if (!Object.Equals(_RulerKinds, value))
                {
                    if (ChangeObjectDetail(_RulerKinds, value))
                        SetChanged("RulerKinds", _RulerKinds, value);
                    _RulerKinds = value;
                }
            }
        }

        private LibrarySolution.RullerPosition _StartPosition = LibrarySolution.RullerPosition.Top;
		[ProtoBuf.ProtoMember(11, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LibrarySolution.RullerPosition StartPosition
        {
            get { return _StartPosition; }
            set
            {
                if (!Object.Equals(_StartPosition, value))
                {
                    if (ChangeObjectDetail(_StartPosition, value))
                        SetChanged("StartPosition", _StartPosition, value);
                    _StartPosition = value;
                }
            }
        }


        public override void InitProperty()
        {
            _LargeNum = 10;
            _SmallNum = 2;
            _SpaceRate = 100;
            _LengthRate = 100;
            _SmallLengthRate = 50;
            _isMiddleLine = false;
            // Restores the named Color.Black, as the initializer does, so a reset object compares
            // equal under == to a new one.
            _LineColor = System.Drawing.Color.Black;
            _LineThickness = 1;
            _LineDirection = LibrarySolution.MarkingDirection.BoarderIn;
            _RulerKinds = LibrarySolution.RulerType.Recttangle;
            _StartPosition = LibrarySolution.RullerPosition.Top;
            // ClearChanged runs only after all eleven fields are back to their defaults.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof(RulerSetting) ties the metadata lookup to this class, through the same
            // COMMCODEINFO call the HwCommStruct-based structures use.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RulerSetting));
        }

    }
}
