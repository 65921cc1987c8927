/*
 * Describes how a shape is filled: a FillMode plus resource and parts-library keys, a solid color,
 * gradient points and colors, a pattern, three layout modes, a mask, a blink effect, base-shape
 * colors and type, and a transparency flag. The System.Drawing.Color values are not protobuf
 * members themselves. Private int properties carry each color's ARGB value under its own tag and
 * write it back through the public setter on load. Every public setter skips equal values,
 * consults ChangeObjectDetail, logs with SetChanged and stores. InitProperty restores the
 * defaults, creates a fresh gradient-point list wired to report its own edits, and then clears
 * tracking.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using ProtoBuf;
#pragma warning disable 1591
namespace LibrarySolution
{
    [System.Serializable()]
    [ProtoContract]
    public class FillSetting : sydetro.Type.HwCommStruct
    {
	#region 변수자동생성
	/// <summary>
	/// FillMode.None is the default both here and in InitProperty.
	/// </summary>
	FillMode _FillMode = FillMode.None;	
	uint _ResourceKey = 0;	
	uint _PartLibraryKey = 0;
    	Color _SolidColor = Color.Black;
        /// <summary>
        /// Protobuf tag 4 carries SolidColor as its 32-bit ARGB int. For example, Color.Black gives
        /// ToArgb() = -16777216 (0xFF000000), and reading that back yields
        /// Color.FromArgb(-16777216).
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        private int SolidColorSerialized
        {
            get { return SolidColor.ToArgb(); }
            // The value is assigned through SolidColor rather than _SolidColor, so loading runs
            // the change path. A color built by FromArgb compares unequal to the named Color.Black
            // even with the same ARGB, so a loaded black still counts as a change.
            set { SolidColor = Color.FromArgb(value); }
        }
    	/// <summary>
    	/// Null until InitProperty replaces it with a list built with this object, so reading
    	/// GridentPoints before then gives null.
    	/// </summary>
    	sydetro.Type.HwCommList<double> _GridentPoints = null;	
	Color[] _GridentColors = null;
        [ProtoMember(6, IsRequired = true)]
        private int[] GridentColorsSerialized
        {
            get
            {
                // A null array is passed on as null, and an empty array becomes an empty int
                // array.
                if (GridentColors == null) return null;
                int[] nRet = new int[GridentColors.Length];
                // Each color becomes its ARGB int, so {Black, White} becomes {-16777216, -1}.
                // Color names and known-color identity are not kept.
                for (int i = 0; i < GridentColors.Length; i++) nRet[i] = GridentColors[i].ToArgb();
                return nRet;
            }

            set
            {
                // A null incoming value leaves the current GridentColors untouched instead of
                // clearing it.
                if (value == null) return ;
                // A new array is built and assigned through the public setter. Because it is a
                // different reference from the old array, the setter always takes the change path.
                GridentColors = new Color[value.Length];
                for (int i = 0; i < value.Length; i++) GridentColors[i] = Color.FromArgb(value[i]);
            }
        }
    	PatternSetting _Pattern = null;	
	ImageLayoutMode _VectorLayout = ImageLayoutMode.Fill;	
	ImageLayoutMode _ImageLayout = ImageLayoutMode.Fill;	
	ImageLayoutMode _DefalutLibLayout = ImageLayoutMode.Fill;	
	MaskSetting _Mask = null;	
	BlinkSetting _BlinkEffect = null;	
        /// <summary>
        /// Tags 13, 14 and 16 use the same ARGB int conversion as SolidColor, for
        /// BaseShapeFrameColor, BaseShapeFlateColor and ImageTransColor respectively.
        /// </summary>
        Color _BaseShapeFrameColor = Color.Black;
        [ProtoMember(13, IsRequired = true)]
        private int BaseShapeFrameColorSerialized
        {
            get { return BaseShapeFrameColor.ToArgb(); }
            set { BaseShapeFrameColor = Color.FromArgb(value); }
        }
        Color _BaseShapeFlateColor = Color.Black;
        [ProtoMember(14, IsRequired = true)]
        private int BaseShapeFlateColorSerialized
        {
            get { return BaseShapeFlateColor.ToArgb(); }
            set { BaseShapeFlateColor = Color.FromArgb(value); }
        }
	/// <summary>
	/// BaseShapes.None here, and false for _Transparent below, match the values InitProperty
	/// restores.
	/// </summary>
	BaseShapes _BaseShapeType = BaseShapes.None;
        Color _ImageTransColor = Color.Black;
        [ProtoMember(16, IsRequired = true)]
        private int ImageTransColorSerialized
        {
            get { return ImageTransColor.ToArgb(); }
            set { ImageTransColor = Color.FromArgb(value); }
        }
	bool _Transparent = false;
        #endregion 

        #region 생성자

        public FillSetting()	
	{		
		this.StructID = 43401;		
		this.ProductID = "SmartDesigner";		
		this.StructVariable = "FillSetting";		
		this.StructName = "주요 공통 블록 - 채우기 설정";		
		this.StructDescription = "";		
		this.Version = 14;	
	}

        #endregion 

        #region 사용자 속성 정의

        /// <summary>
        /// Tags 1 to 17 are each member's wire identity, with 4, 6, 13, 14 and 16 taken by the
        /// private color carriers. A new member needs an unused tag, and existing tags must not
        /// move.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
	public FillMode FillMode
	{		        
              get 
	      {             
	          return _FillMode;          
              }          
              set         
	      {             
	          if (_FillMode != value)
	          {
	              if (ChangeObjectDetail(_FillMode,value)) SetChanged("FillMode", _FillMode,value);
	              _FillMode = value;
	          }             
              }      
	}	

        [Category(""), Description("채우기 종류 - 이미지, 벡터이미지, 이미지애니메이션, 이미지라이브러리, 파츠 라이브러리 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
	public uint ResourceKey
	{		        
              get 
	      {             
	          return _ResourceKey;          
              }          
              set         
	      {             
	          if (_ResourceKey != value)
	          {
	              if (ChangeObjectDetail(_ResourceKey,value)) SetChanged("ResourceKey", _ResourceKey,value);
	              _ResourceKey = value;
	          }             
              }      
	}	

        [Category(""), Description("채우기 종류 - 파츠 라이브러리 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
	public uint PartLibraryKey
	{		        
              get 
	      {             
	          return _PartLibraryKey;          
              }          
              set         
	      {             
	          if (_PartLibraryKey != value)
	          {
	              if (ChangeObjectDetail(_PartLibraryKey,value)) SetChanged("PartLibraryKey", _PartLibraryKey,value);
	              _PartLibraryKey = value;
	          }             
              }      
	}	

        /// <summary>
        /// There is no ProtoMember here; SolidColor is saved only through SolidColorSerialized.
        /// </summary>
        [Category(""), Description("채우기 종류 - 단색 일 경우에만 사용"), Localizable(true), Browsable(true)]
        public Color SolidColor
        {
            get
            {
                return _SolidColor;
            }
            set
            {
                // Color equality compares more than ARGB, so Color.Red and Color.FromArgb(255,
                // 255, 0, 0) count as different, and setting one over the other is logged as a
                // change.
                if (_SolidColor != value)
                {
                    if (ChangeObjectDetail(_SolidColor, value)) SetChanged("SolidColor", _SolidColor, value);
                    _SolidColor = value;
                }
            }
        }
 
        [Category(""), Description("채우기 종류 - 그라데이션 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
	public sydetro.Type.HwCommList<double> GridentPoints
	{		        
              get 
	      {             
	          return _GridentPoints;          
              }          
              set         
	      {             
	          // Only replacing the list object reaches this check. Adding or removing items on the
	          // same list is logged only through a PropertiChange callback such as the one
	          // InitProperty attaches, and this setter attaches none to a list assigned here.
	          if (_GridentPoints != value)
	          {
	              if (ChangeObjectDetail(_GridentPoints,value)) SetChanged("GridentPoints", _GridentPoints,value);
	              _GridentPoints = value;
	          }             
              }      
	}	

        /// <summary>
        /// The color array is held separately from GridentPoints, and nothing in this class keeps
        /// their lengths equal.
        /// </summary>
        [Category(""), Description("채우기 종류 - 그라데이션 일 경우에만 사용"), Localizable(true), Browsable(true)]
        public Color[] GridentColors
        {
            get
            {
                return _GridentColors;
            }
            set
            {
                // Only array references are compared, so editing an element in place neither
                // passes this check nor records a change. Assign a new array to have the edit
                // logged.
                if (_GridentColors != value)
                {
                    if (ChangeObjectDetail(_GridentColors, value)) SetChanged("GridentColors", _GridentColors, value);
                    _GridentColors = value;
                }
            }
        }
 
        [Category(""), Description("채우기 종류 - 패턴 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
	public PatternSetting Pattern
	{		        
              get 
	      {             
	          return _Pattern;          
              }          
              set         
	      {             
	          if (_Pattern != value)
	          {
	              if (ChangeObjectDetail(_Pattern,value)) SetChanged("Pattern", _Pattern,value);
	              _Pattern = value;
	          }             
              }      
	}	

        [Category(""), Description("채우기 종류 - 벡터이미지 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
	public ImageLayoutMode VectorLayout
	{		        
              get 
	      {             
	          return _VectorLayout;          
              }          
              set         
	      {             
	          if (_VectorLayout != value)
	          {
	              if (ChangeObjectDetail(_VectorLayout,value)) SetChanged("VectorLayout", _VectorLayout,value);
	              _VectorLayout = value;
	          }             
              }      
	}	

        [Category(""), Description("채우기 종류 - 이미지 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
	public ImageLayoutMode ImageLayout
	{		        
              get 
	      {             
	          return _ImageLayout;          
              }          
              set         
	      {             
	          if (_ImageLayout != value)
	          {
	              if (ChangeObjectDetail(_ImageLayout,value)) SetChanged("ImageLayout", _ImageLayout,value);
	              _ImageLayout = value;
	          }             
              }      
	}	

        [Category(""), Description("채우기 종류 - 이미지 라이브러리 일 경우에만 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
	public ImageLayoutMode DefalutLibLayout
	{		        
              get 
	      {             
	          return _DefalutLibLayout;          
              }          
              set         
	      {             
	          if (_DefalutLibLayout != value)
	          {
	              if (ChangeObjectDetail(_DefalutLibLayout,value)) SetChanged("DefalutLibLayout", _DefalutLibLayout,value);
	              _DefalutLibLayout = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
	public MaskSetting Mask
	{		        
              get 
	      {             
	          return _Mask;          
              }          
              set         
	      {             
	          if (_Mask != value)
	          {
	              if (ChangeObjectDetail(_Mask,value)) SetChanged("Mask", _Mask,value);
	              _Mask = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
	public BlinkSetting BlinkEffect
	{		        
              get 
	      {             
	          return _BlinkEffect;          
              }          
              set         
	      {             
	          if (_BlinkEffect != value)
	          {
	              if (ChangeObjectDetail(_BlinkEffect,value)) SetChanged("BlinkEffect", _BlinkEffect,value);
	              _BlinkEffect = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        public Color BaseShapeFrameColor
        {
            get
            {
                return _BaseShapeFrameColor;
            }
            set
            {
                if (_BaseShapeFrameColor != value)
                {
                    if (ChangeObjectDetail(_BaseShapeFrameColor, value)) SetChanged("BaseShapeFrameColor", _BaseShapeFrameColor, value);
                    _BaseShapeFrameColor = value;
                }
            }
        }
 
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        public Color BaseShapeFlateColor
        {
            get
            {
                return _BaseShapeFlateColor;
            }
            set
            {
                if (_BaseShapeFlateColor != value)
                {
                    if (ChangeObjectDetail(_BaseShapeFlateColor, value)) SetChanged("BaseShapeFlateColor", _BaseShapeFlateColor, value);
                    _BaseShapeFlateColor = value;
                }
            }
        }
 
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
	public BaseShapes BaseShapeType
	{		        
              get 
	      {             
	          return _BaseShapeType;          
              }          
              set         
	      {             
	          if (_BaseShapeType != value)
	          {
	              if (ChangeObjectDetail(_BaseShapeType,value)) SetChanged("BaseShapeType", _BaseShapeType,value);
	              _BaseShapeType = value;
	          }             
              }      
	}	

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        public Color ImageTransColor
        {
            get
            {
                return _ImageTransColor;
            }
            set
            {
                if (_ImageTransColor != value)
                {
                    if (ChangeObjectDetail(_ImageTransColor, value)) SetChanged("ImageTransColor", _ImageTransColor, value);
                    _ImageTransColor = value;
                }
            }
        }
 
        /// <summary>
        /// Stored separately from ImageTransColor, and setting either one leaves the other
        /// unchanged.
        /// </summary>
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
	public bool Transparent
	{		        
              get 
	      {             
	          return _Transparent;          
              }          
              set         
	      {             
	          if (_Transparent != value)
	          {
	              if (ChangeObjectDetail(_Transparent,value)) SetChanged("Transparent", _Transparent,value);
	              _Transparent = value;
	          }             
              }      
	}	

        #endregion 
        public override void InitProperty()	
	{
	        #region 변수초기화
		_FillMode = FillMode.None;		
		_ResourceKey = 0;		
		_PartLibraryKey = 0;		
		_SolidColor = Color.Black;		
		// Each reset creates a new list, replacing any list that callers may still hold, and
		// passes this object to the list's constructor.
		_GridentPoints = new sydetro.Type.HwCommList<double>(this);		
		// When the list's items change, its reference stays the same, so the setter's != test
		// cannot see the edit. This callback instead calls SetChanged with the same list as both
		// the old and the new value.
		_GridentPoints.PropertiChange = (ex)=>{SetChanged("GridentPoints",_GridentPoints, _GridentPoints);};		
		// Unlike GridentPoints, the color array is reset to null, so GridentColorsSerialized
		// yields null until colors are assigned.
		_GridentColors = null;		
		_Pattern = null;		
		_VectorLayout = ImageLayoutMode.Fill;		
		_ImageLayout = ImageLayoutMode.Fill;		
		_DefalutLibLayout = ImageLayoutMode.Fill;		
		_Mask = null;		
		_BlinkEffect = null;		
		_BaseShapeFrameColor = Color.Black;		
		_BaseShapeFlateColor = Color.Black;		
		_BaseShapeType = BaseShapes.None;		
		_ImageTransColor = Color.Black;		
		_Transparent = false;         
                // ClearChanged runs after every field, including the new list and its callback, so
                // the reset leaves no pending change from the steps above.
                ClearChanged();
                #endregion 
	}	
        #region 외부 속성 관련 사항

        protected override void MakeProperty()
        {
            // typeof(FillSetting) ties the metadata to this class, so a copy of the class must
            // update it.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(FillSetting));
        }
        
        #endregion 

    }
}
#pragma warning restore 1591
