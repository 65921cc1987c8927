/*
 * Describes one image used by a project: its stored and original file names, a key, a fill mode,
 * pixel width and height, file size, a conversion colour type and two further text identifiers.
 * Each is serialized under a fixed protobuf field number from 1 to 11. Every property follows the
 * same pattern: an equal assignment does nothing, and a different one is offered to
 * ChangeObjectDetail. If accepted, it is reported to SetChanged with old and new values before the
 * field is overwritten. InitProperty returns every field to its initial value and clears the
 * change record, and the constructor sets the structure's identifying metadata.
 */
using System;
using sydetro.Type;
using System.ComponentModel;
using System.Windows.Forms;

using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class BitmapData : HwCommStruct
    {   
        /// <summary>
        /// 해당 프로젝트의 이미지 파일명 입니다. ex) 000001.jpg , 000001.png 등으로 표시..
        /// </summary>
        /// 
        string _ImageFileName = "";
        /// <summary>
        /// Defaults to an empty string, while ImageInfo, RealImageFileName and BeforeImageInfo
        /// default to null. InitProperty keeps the same split, so code reading these names has to
        /// handle both null and empty.
        /// </summary>
        [Category("")]
		[Description("해당 프로젝트의 이미지 파일명 입니다. ex) 000001.jpg , 000001.png 등으로 표시..")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public string ImageFileName
		{
			get { return _ImageFileName; }
			set
			{
				// String != compares content, so assigning an equal string is ignored and records
				// nothing. Null and "" count as different values, so switching between them is
				// recorded as a change.
				if (_ImageFileName != value)
				{
					if (ChangeObjectDetail(_ImageFileName, value)) SetChanged("ImageFileName", _ImageFileName, value);
					_ImageFileName = value;
				}
			}
		}
        /// <summary>
        /// 이미지 키 정보 입니다.
        /// </summary>
        /// 
        uint _ImageKey = 0;
        /// <summary>
        /// An unsigned 32-bit key, so 0 is both its initial value and the lowest value it can hold.
        /// </summary>
        [Category("")]
		[Description("이미지 키 정보 입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public uint ImageKey
		{
			get { return _ImageKey; }
			set
			{
				if (_ImageKey != value)
				{
					if (ChangeObjectDetail(_ImageKey, value)) SetChanged("ImageKey", _ImageKey, value);
					_ImageKey = value;
				}
			}
		}
        /// <summary>
        /// 이미지 정보가 나타내는 채우기 형식
        /// </summary>
        /// 
        FillMode _ImageType = FillMode.None;
        [Category("")]
		[Description("이미지 정보가 나타내는 채우기 형식")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public FillMode ImageType
		{
			get { return _ImageType; }
			set
			{
				if (_ImageType != value)
				{
					if (ChangeObjectDetail(_ImageType, value)) SetChanged("ImageType", _ImageType, value);
					_ImageType = value;
				}
			}
		}
        /// <summary>
        /// 이미지 정보 - 고유키
        /// </summary>
        /// 
        string _ImageInfo = null;
        [Category("")]
		[Description("이미지 정보 - 고유키")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public string ImageInfo
		{
			get { return _ImageInfo; }
			set
			{
				if (_ImageInfo != value)
				{
					if (ChangeObjectDetail(_ImageInfo, value)) SetChanged("ImageInfo", _ImageInfo, value);
					_ImageInfo = value;
				}
			}
		}
        /// <summary>
        /// 사용자가 선택한 이미지 파일의 최초 이름입니다.
        /// </summary>
        /// 
        string _RealImageFileName = null;
        [Category("")]
		[Description("사용자가 선택한 이미지 파일의 최초 이름입니다.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public string RealImageFileName
		{
			get { return _RealImageFileName; }
			set
			{
				if (_RealImageFileName != value)
				{
					if (ChangeObjectDetail(_RealImageFileName, value)) SetChanged("RealImageFileName", _RealImageFileName, value);
					_RealImageFileName = value;
				}
			}
		}
        /// <summary>
        /// 이미지 가로 사이즈 정보
        /// </summary>
        /// 
        int _ImageWidth = 0;
        [Category("")]
		[Description("이미지 가로 사이즈 정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public int ImageWidth
		{
			get { return _ImageWidth; }
			set
			{
				if (_ImageWidth != value)
				{
					if (ChangeObjectDetail(_ImageWidth, value)) SetChanged("ImageWidth", _ImageWidth, value);
					_ImageWidth = value;
				}
			}
		}
        /// <summary>
        /// 이미지 세로 사이즈 정보
        /// </summary>
        /// 
        int _ImageHeight = 0;
        [Category("")]
		[Description("이미지 세로 사이즈 정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public int ImageHeight
		{
			get { return _ImageHeight; }
			set
			{
				if (_ImageHeight != value)
				{
					if (ChangeObjectDetail(_ImageHeight, value)) SetChanged("ImageHeight", _ImageHeight, value);
					_ImageHeight = value;
				}
			}
		}
        /// <summary>
        /// Unsigned 64-bit, so the size can never be negative; it starts at 0 and InitProperty
        /// resets it to 0.
        /// </summary>
        ulong _ImageFileSize = 0;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public ulong ImageFileSize
		{
			get { return _ImageFileSize; }
			set
			{
				if (_ImageFileSize != value)
				{
					if (ChangeObjectDetail(_ImageFileSize, value)) SetChanged("ImageFileSize", _ImageFileSize, value);
					_ImageFileSize = value;
				}
			}
		}
        /// <summary>
        /// 이미지 라이브러리 이용시 이미지 변환 타입을 저장함.
        /// </summary>
        /// 
        ImageColor _ImageSaveType = ImageColor.MONO;
        [Category("")]
		[Description("이미지 라이브러리 이용시 이미지 변환 타입을 저장함.")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public ImageColor ImageSaveType
		{
			get { return _ImageSaveType; }
			set
			{
				if (_ImageSaveType != value)
				{
					if (ChangeObjectDetail(_ImageSaveType, value)) SetChanged("ImageSaveType", _ImageSaveType, value);
					_ImageSaveType = value;
				}
			}
		}
        /// <summary>
        /// Starts as null and is reset to null, unlike ImageHashKey below, which starts and resets
        /// to an empty string.
        /// </summary>
        string _BeforeImageInfo = null;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public string BeforeImageInfo
		{
			get { return _BeforeImageInfo; }
			set
			{
				if (_BeforeImageInfo != value)
				{
					if (ChangeObjectDetail(_BeforeImageInfo, value)) SetChanged("BeforeImageInfo", _BeforeImageInfo, value);
					_BeforeImageInfo = value;
				}
			}
		}
        string _ImageHashKey = "";
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public string ImageHashKey
		{
			get { return _ImageHashKey; }
			set
			{
				if (_ImageHashKey != value)
				{
					if (ChangeObjectDetail(_ImageHashKey, value)) SetChanged("ImageHashKey", _ImageHashKey, value);
					_ImageHashKey = value;
				}
			}
		}

        public override void InitProperty()
        {
			// These values repeat the field initializers. A default changed in one place needs the
			// same change in the other to keep a new object and a reset object in the same state.
			_ImageFileName = "";
			_ImageKey = 0;
			_ImageType = FillMode.None;
			_ImageInfo = null;
			_RealImageFileName = null;
			_ImageWidth = 0;
			_ImageHeight = 0;
			_ImageFileSize = 0;
			_ImageSaveType = ImageColor.MONO;
			_BeforeImageInfo = null;
			_ImageHashKey = "";
			// Comes after every field is reset, so the object ends in its default state with an
			// empty change record.
			ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Uses typeof(BitmapData) rather than GetType(), so the property set looked up is this
            // class's even when called on a subclass instance.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitmapData));
        }

        public BitmapData()
        {
            // StructID differs across the structures in these files (43363 to 43366), and Version
            // is 1 here against 2 in BitmapFontDisplay.
            StructID = 43365;
            ProductID = "SmartDesigner";
            StructVariable = "BitmapData";
            StructName = "ProjectData - 이미지 데이터";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.UseRealSystemDataDBAutomation;
            TableName = "";
            UseHistory = false;
        }
    }
}
